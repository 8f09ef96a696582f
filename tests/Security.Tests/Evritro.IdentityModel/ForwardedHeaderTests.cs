using System;
using System.Linq;
using Evritro.IdentityModel;
using Evritro.IdentityModel.Extensions;
using Evritro.IdentityModel.ForwardedHeader;
using Xunit;

namespace Security.Tests.IdentityModel
{
    public class ForwardedHeaderTests
    {
        [Fact]
        public void Limit_keeps_the_right_most_forwarders_nearest_first()
        {
            var forwarded = new Forwarded("for=a, for=\"b\", for=c;proto=https", new ForwardedOptions { ForwardLimit = 2 });

            Assert.Equal(new[] { "c", "\"b\"" }, forwarded.Select(f => f.For).ToArray());
            Assert.Equal("https", forwarded.First().Proto);
            Assert.Empty(new Forwarded("for=a", new ForwardedOptions { ForwardLimit = 0 }));
        }

        [Theory]
        [InlineData("for=a b")]
        [InlineData("for=a;for=b")]
        [InlineData("for=")]
        public void Malformed_or_duplicate_pairs_are_refused(string header)
        {
            Assert.Throws<FormatException>(() => new Forwarded(header, new ForwardedOptions()));
        }

        [Fact]
        public void ForwardedFor_names_the_mfp_and_nothing_for_a_blank_value()
        {
            var client = new MfpAuthenticationClient(new MfpAuthenticationClientOptions(false), null, null, null);

            var forwarded = client.ForwardedFor("asset-1");
            var forwarder = Assert.Single(forwarded);
            Assert.Equal("asset-1", forwarder.For);
            Assert.Equal("mfp", forwarder.GetFowarderType());
            Assert.Null(client.ForwardedFor(" "));
            Assert.Throws<ArgumentNullException>(() => ((MfpAuthenticationClient)null).ForwardedFor("asset-1"));
        }
    }
}
