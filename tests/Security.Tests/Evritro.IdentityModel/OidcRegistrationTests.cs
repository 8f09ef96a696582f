using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using Evritro.DataProtection;
using Evritro.IdentityModel;
using Evritro.IdentityModel.Client;
using Evritro.Net.Http.Authentication.MfpCustomerKey;
using Evritro.Net.Http.Canonicalization;
using Security.Tests.MfpCustomerKeySigning;
using Xunit;

namespace Security.Tests.IdentityModel
{
    /// <summary>
    /// Dynamic client registration, signed with the customer key, against an endpoint on 127.0.0.1
    /// that checks the signature the way the identity service does.
    /// </summary>
    public class OidcRegistrationTests
    {
        private class ReceivedMessage : IHttpMessage
        {
            private readonly LoopbackIdentityServer.Received _received;
            private readonly string _authority;

            public ReceivedMessage(LoopbackIdentityServer.Received received, string authority)
            {
                _received = received;
                _authority = authority;
            }

            public string Method => _received.Method;
            public Uri RequestUri => new Uri(new Uri(_authority), _received.Path + _received.Query);
            public IReadOnlyDictionary<string, string> Headers => _received.Headers;
            public Task<byte[]> ReadContentAsync() => Task.FromResult(Encoding.UTF8.GetBytes(_received.Body));
        }

        [Fact]
        public async Task Registration_is_signed_and_names_the_customer_and_an_error_answer_is_an_error()
        {
            var key = InMemoryKey.Shared;
            var validator = new KeyCacheHttpMessageValidator(new MfpCustomerKeyCache(key), new HttpMessageCanonicalizer());
            var customerId = Guid.NewGuid();
            var refuse = false;
            LoopbackIdentityServer server = null;
            server = new LoopbackIdentityServer(r =>
            {
                var valid = validator.ValidateAsync(new ReceivedMessage(r, server.Authority)).GetAwaiter().GetResult();
                if (!valid || refuse)
                {
                    return (400, "{\"error\":\"invalid_request\",\"error_description\":\"refused\"}");
                }

                return (201, "{\"client_id\":\"site-client\",\"client_secret\":\"site-secret\"}");
            });

            using (server)
            {
                var signer = ((IProtectedReader<MfpCustomerKey>)key).CreateOidcRegistrationClientRequestSigner();
                var client = new OidcRegistrationClient(server.Authority + "/client/registration", HttpClientFactory.CreatePipeline(new HttpClientHandler(), new[] { (DelegatingHandler)signer }));

                var response = await client.RegisterAsync(OidcRegistrationRequestCreator.MfpLocalRegistrationRequest(customerId));

                Assert.False(response.IsError, response.Error);
                Assert.Equal("site-client", response.ClientId);
                Assert.Equal("site-secret", response.ClientSecret);

                var sent = server.Requests.Single();
                Assert.Equal("POST", sent.Method);
                Assert.StartsWith("CK_RSA ", sent.Headers["Authorization"]);
                var body = JsonDocument.Parse(sent.Body).RootElement;
                Assert.Equal("MFP client - " + customerId, body.GetProperty("client_name").GetString());
                Assert.Contains("password", body.GetProperty("grant_types").EnumerateArray().Select(g => g.GetString()));
                var claim = body.GetProperty("client_claims").GetProperty("claims")[0];
                Assert.Equal("urn:mps:claim:customer-id", claim.GetProperty("type").GetString());
                Assert.Equal(customerId.ToString(), claim.GetProperty("value").GetString());

                refuse = true;
                var refused = await client.RegisterAsync(OidcRegistrationRequestCreator.MfpLocalRegistrationRequest(customerId));
                Assert.True(refused.IsError);
                Assert.Equal("invalid_request", refused.Error);
                Assert.Null(refused.ClientId);
            }
        }
    }
}
