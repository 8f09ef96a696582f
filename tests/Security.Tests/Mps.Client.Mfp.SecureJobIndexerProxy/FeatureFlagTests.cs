using System;
using System.IO;
using System.IO.Abstractions;
using System.Threading.Tasks;
using Mps.Client.Mfp.SecureJobIndexerProxy.Implementations;
using OpenFeature;
using Xunit;

namespace Security.Tests.SecureJobIndexerProxy
{
    public class LocalFeatureFlagProviderTests
    {
        [Fact]
        public async Task Flags_come_from_the_local_file_and_unreadable_values_fall_back_to_the_default()
        {
            var appData = Path.Combine(Path.GetTempPath(), "sjip-" + Guid.NewGuid().ToString("N"));
            // The provider reads "<appdata>/Configuration/featureflags.json" (the platform's separator).
            var file = Path.Combine(appData, "Configuration", "featureflags.json");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, "{ \"scan-to-fax\": \"true\", \"retries\": \"7\", \"theme\": \"blue\", \"beta\": \"yes\" }");
            try
            {
                var client = new FeatureClient(new LocalFeatureFlagProvider(new TestLogProvider(), new FileSystem(), new TestConfigurationReader(appData)));

                Assert.True(await client.GetBooleanValue("scan-to-fax", false));
                Assert.Equal(7, await client.GetIntegerValue("retries", 1));
                Assert.Equal("blue", await client.GetStringValue("theme", "default"));
                Assert.False(await client.GetBooleanValue("beta", false));
                Assert.Equal("default", await client.GetStringValue("missing", "default"));
            }
            finally
            {
                Directory.Delete(appData, true);
            }
        }

        [Fact]
        public async Task Without_a_flag_file_every_flag_is_its_default()
        {
            var client = new FeatureClient(new LocalFeatureFlagProvider(new TestLogProvider(), new FileSystem(), new TestConfigurationReader(Path.GetTempPath() + Guid.NewGuid())));

            Assert.True(await client.GetBooleanValue("scan-to-fax", true));
            Assert.Equal(3, await client.GetIntegerValue("retries", 3));
        }
    }
}
