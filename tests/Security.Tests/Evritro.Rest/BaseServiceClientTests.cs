using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Evritro.Rest;
using Security.Tests.IdentityModel;
using Xunit;

namespace Security.Tests.Rest
{
    public class BaseServiceClientTests
    {
        private class Client : BaseServiceClient<Client>
        {
            public Client(Uri baseUri, ServiceClientCredentials credentials) : base(baseUri, credentials)
            {
            }
        }

        private class Storage : IAccessTokenStorage
        {
            public AccessToken Token { get; set; }
        }

        private class Settings
        {
            public string Name { get; set; }
        }

        [Fact]
        public async Task Calls_carry_the_stored_token_and_a_failed_status_throws_with_status_and_body()
        {
            using (var server = new LoopbackIdentityServer(r => r.Path.EndsWith("/settings/1")
                ? (200, "{\"Name\":\"one\"}")
                : (404, "{\"Code\":\"not_found\",\"Message\":\"no settings\"}")))
            {
                var credentials = new AccessTokenCredentials(new AccessTokenProvider(new Storage { Token = new AccessToken { AccessToken = "at-1" } }));
                var client = new Client(new Uri(server.Authority), credentials);

                var ok = await client.GetAsyncResponse<Settings>("Get", server.Authority + "/settings/1");
                Assert.Equal("one", ok.Body.Name);
                Assert.Equal("Bearer at-1", server.Requests.First().Headers["Authorization"]);

                var e = await Assert.ThrowsAsync<HttpErrorResponseException>(() => client.GetAsyncResponse<Settings>("Get", server.Authority + "/settings/2"));
                Assert.Equal(HttpStatusCode.NotFound, e.Response.StatusCode);
                Assert.Equal("no settings", e.Body.Message);
                Assert.Contains("NotFound", e.Message);
            }
        }

        [Fact]
        public async Task The_health_check_of_a_base_address_ending_in_a_slash_reaches_its_route()
        {
            using (var server = new LoopbackIdentityServer(r => r.Path == "/login/health-check" ? (200, "") : (404, "")))
            {
                var credentials = new AccessTokenCredentials(new AccessTokenProvider(new Storage { Token = new AccessToken { AccessToken = "at-1" } }));

                await new Client(new Uri(server.Authority + "/"), credentials).HealthCheck(credentials);
            }
        }
    }
}
