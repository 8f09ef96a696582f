using System;
using System.Collections.Concurrent;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Threading.Tasks;
using Evritro.DataProtection;
using Evritro.IdentityModel.Models;
using Evritro.Net.Http.Authentication.MfpCustomerKey;
using Evritro.Rest;
using Mps.Client.Mfp.SecureJobIndexerProxy.Implementations;
using Mps.Client.Mfp.Service.Commons.Utilities.Implementation;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Security.Tests.SecureJobIndexerProxy
{
    public class OnSiteClientCredentialServiceTests
    {
        /// <summary>
        /// Hands the signer an in-memory key for this test only; no key file is read or written,
        /// and the registration gate (LoadRegistration) is not involved.
        /// </summary>
        private sealed class InMemoryKeyReader : IProtectedReader<MfpCustomerKey>
        {
            private readonly MfpCustomerKey _key;

            public InMemoryKeyReader(MfpCustomerKey key) => _key = key;

            public Task<MfpCustomerKey> Read() => Task.FromResult(_key);
        }

        /// <summary>
        /// Identity service registration endpoint: it accepts only requests signed for the customer
        /// and answers with a client id and secret made for the requested client name.
        /// </summary>
        private static LoopbackServer IdentityService(Guid customerId, ConcurrentQueue<JObject> registrations, bool refuse = false)
        {
            return new LoopbackServer((request, body) =>
            {
                if (request.HttpMethod != "POST" || request.Url.AbsolutePath != "/login/client/registration")
                {
                    return (404, "");
                }
                var header = AuthenticationHeaderValue.Parse(request.Headers["Authorization"]);
                var signed = new AuthenticationParameters(header);
                if (signed.Scheme != "CK_RSA" || signed.Credentials != customerId.ToString() || string.IsNullOrEmpty(signed.Signature))
                {
                    return (401, "{\"error\":\"invalid_client\"}");
                }
                var registration = JObject.Parse(body);
                registrations.Enqueue(registration);
                if (refuse)
                {
                    return (400, "{\"error\":\"invalid_client_metadata\",\"error_description\":\"refused\"}");
                }
                var clientId = "site-" + ((string)registration["client_name"]).GetHashCode().ToString("x");
                return (201, new JObject { ["client_id"] = clientId, ["client_secret"] = "secret-for-" + clientId }.ToString());
            });
        }

        private static readonly Lazy<string> SigningKeyXml = new Lazy<string>(() =>
        {
            using (var rsa = new RSACryptoServiceProvider(1024))
            {
                return rsa.ToXmlString(true);
            }
        });

        private static OnSiteClientCredentialService Service(string identityUri, Guid customerId, CredentialStorage storage)
        {
            var key = new MfpCustomerKey { CustomerId = customerId.ToString(), ClientId = Guid.NewGuid().ToString(), PrivateRsaKey = SigningKeyXml.Value };
            return new OnSiteClientCredentialService(
                new TestSppEnvironment { IdentityServiceUri = identityUri },
                new FixedCustomerIdProvider(customerId),
                storage,
                new InMemoryKeyReader(key),
                response => new ClientCredentials(response),
                new HttpClientHandler());
        }

        [Fact]
        public async Task The_site_registers_its_client_with_a_signed_request_and_keeps_what_comes_back()
        {
            var customerId = Guid.NewGuid();
            var registrations = new ConcurrentQueue<JObject>();
            var storage = new CredentialStorage();
            storage.Purge();
            try
            {
                using (var identity = IdentityService(customerId, registrations))
                {
                    var credentials = await Service(identity.BaseAddress, customerId, storage).ClientCredentials;

                    Assert.StartsWith("site-", credentials.ClientId);
                    Assert.Equal("secret-for-" + credentials.ClientId, credentials.ClientSecret);
                    var sent = Assert.Single(registrations);
                    Assert.Equal("MFP client - " + customerId.ToString("D"), (string)sent["client_name"]);
                    Assert.Contains("password", sent["grant_types"].ToObject<string[]>());

                    var stored = storage.Fetch();
                    Assert.Equal(credentials.ClientId, stored.ClientId);
                    Assert.Equal(credentials.ClientSecret, stored.ClientSecret);

                    // A later start finds the stored client and registers no new one.
                    var again = await Service(identity.BaseAddress, customerId, storage).ClientCredentials;
                    Assert.Equal(credentials.ClientId, again.ClientId);
                    Assert.Single(registrations);
                }
            }
            finally
            {
                storage.Purge();
            }
        }

        [Fact]
        public async Task A_refused_registration_gives_no_credentials_and_stores_nothing()
        {
            var customerId = Guid.NewGuid();
            var storage = new CredentialStorage();
            storage.Purge();
            try
            {
                using (var identity = IdentityService(customerId, new ConcurrentQueue<JObject>(), refuse: true))
                {
                    var service = Service(identity.BaseAddress, customerId, storage);

                    Assert.Null(await service.ClientCredentials);
                    Assert.Null(storage.Fetch());
                }
            }
            finally
            {
                storage.Purge();
            }
        }
    }
}
