using System.Collections.Generic;
using System.IO;
using System.Resources;
using CynoLor;
using Xunit;

namespace Security.Tests.ResourceResolving
{
    public class ResourceResolverTests
    {
        private static ResourceSet Resources(params string[] pairs)
        {
            var stream = new MemoryStream();
            var writer = new ResourceWriter(stream);
            for (int i = 0; i < pairs.Length; i += 2) writer.AddResource(pairs[i], pairs[i + 1]);
            writer.Generate();
            stream.Position = 0;
            return new ResourceSet(stream);
        }

        private readonly ResourceResolver resolver = new ResourceResolver("en-US", new Dictionary<string, string> { { "fr", "fr-FR" } });

        [Fact]
        public void Brand_values_override_generic_ones_and_only_generic_keys_are_returned()
        {
            var set = Resources("Generic_Title", "Print", "Generic_Scan", "Scan", "Acme_Title", "Acme Print", "Acme_Only", "x");

            var result = resolver.GetResourcesAsDictionary(set, "Generic_", "Acme_");

            Assert.Equal(2, result.Count);
            Assert.Equal("Acme Print", result["Title"]);
            Assert.Equal("Scan", result["Scan"]);
            Assert.Contains("\"Title\":\"Acme Print\"", resolver.GetResourcesAsString(set, "Generic_", "Acme_"));
        }

        [Fact]
        public void Resource_string_falls_back_from_brand_to_generic_to_the_key()
        {
            var set = Resources("Generic_Title", "Print", "Acme_Title", "", "Acme_Scan", "Acme Scan");

            Assert.Equal("Print", resolver.GetResourceString(set, "Title", "Generic_", "Acme_"));
            Assert.Equal("Acme Scan", resolver.GetResourceString(set, "Scan", "Generic_", "Acme_"));
            Assert.Equal("Missing", resolver.GetResourceString(set, "Missing", "Generic_", "Acme_"));
            Assert.Throws<System.ArgumentException>(() => resolver.GetKeySubstring("Title", "Generic_"));
        }

        [Fact]
        public void Culture_is_mapped_from_its_language_or_falls_back_to_the_default()
        {
            Assert.Equal("fr-FR", resolver.SanitizeCulture("fr").Name);
            Assert.Equal("de-DE", resolver.SanitizeCulture("de").Name);
            Assert.Equal("en-GB", resolver.SanitizeCulture("en-GB").Name);
            Assert.Equal("en-US", resolver.SanitizeCulture(null).Name);
        }
    }
}
