using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Evritro.Mps.SecureReleaseSettingsService;
using Evritro.Mps.SecureReleaseSettingsService.Interfaces;
using Flurl.Http;
using Microsoft.Extensions.Diagnostics.HealthChecks;
using Newtonsoft.Json.Linq;
using Security.Tests.SecurePullPrintImfp;
using Xunit;
using SettingsClient = Evritro.Mps.SecureReleaseSettingsService.SecureReleaseSettingsService;

namespace Security.Tests.SecureReleaseSettings
{
    public class SecureReleaseSettingsServiceTests
    {
        private static readonly Guid Customer = Guid.Parse("0c2f5e1a-7d3b-4b8e-9f61-2a4c6e8d0b13");
        private static readonly Guid Asset = Guid.Parse("9d8c7b6a-5f4e-4d3c-8b2a-1f0e9d8c7b6a");

        [Fact]
        public async Task Requests_carry_the_customer_route_optional_query_and_body()
        {
            var profile = Guid.NewGuid();
            using (var server = new LoopbackServer(r =>
                r.PathAndQuery.EndsWith("/EnablePullPrint") ? (200, "true")
                : r.Method == "PATCH" ? (200, $"{{\"Id\":\"{profile}\"}}")
                : (200, "{}")))
            {
                ISecureReleaseSettingsService service = new SettingsClient(new FlurlClient(server.BaseUrl));

                await service.GetSecureReleaseSettings(Customer, Asset);
                await service.GetSecureReleaseSettings(Customer);
                await service.UpdateMsupDocumentProxy(Customer, "http://proxy a/b");
                await service.DisableCardRegistration(Customer, true);
                await service.UpdateCloudSiteService(Customer, false);
                await service.GetNextSetAsync(Customer, 0, " tok+1 ");
                await service.UpdateAsync(Customer, profile, new UpdateDeviceProfileRequest());
                Assert.True(await service.GetEnablePullPrint(Customer));

                var r = server.Requests.ToArray();
                Assert.Equal($"/Customers/{Customer}/SecureReleaseSettings?assetId={Asset}", r[0].PathAndQuery);
                Assert.Equal($"/Customers/{Customer}/SecureReleaseSettings", r[1].PathAndQuery);
                Assert.Equal($"/Customers/{Customer}/UpdateMsupDocumentProxy/http%3a%2f%2fproxy+a%2fb", r[2].PathAndQuery);
                Assert.Equal(("POST", $"/Customers/{Customer}/SecureReleaseSettings/DisableCardRegistration/True", "null"), (r[3].Method, r[3].PathAndQuery, r[3].Body));
                Assert.Equal(("POST", $"/Customers/{Customer}/SecureReleaseSettings/CloudSiteService/False", ""), (r[4].Method, r[4].PathAndQuery, r[4].Body));
                Assert.Equal($"/customers/{Customer}/device-profiles?page-token=tok%2B1", r[5].PathAndQuery);
                Assert.Equal(("PATCH", $"/customers/{Customer}/device-profiles/{profile}"), (r[6].Method, r[6].PathAndQuery));
                Assert.Equal(JTokenType.Object, JToken.Parse(r[6].Body).Type);
            }
        }

        [Fact]
        public async Task Error_answers_throw_and_health_is_unhealthy()
        {
            using (var server = new LoopbackServer(r => r.PathAndQuery.EndsWith("/EnablePullPrint") ? (200, "\"true\"") : (404, "{}")))
            {
                ISecureReleaseSettingsService service = new SettingsClient(new FlurlClient(server.BaseUrl));

                await Assert.ThrowsAsync<FormatException>(() => service.GetEnablePullPrint(Customer));
                var notFound = await Assert.ThrowsAsync<FlurlHttpException>(() => service.GetSettings(Customer));
                Assert.Equal(404, notFound.StatusCode);
                Assert.Equal(HealthStatus.Unhealthy, await service.GetHealthLiveAsync());
            }
        }

        [Fact]
        public void Errors_carry_the_legacy_service_name_as_context()
        {
            var error = Errors.ProfileNotFound(Customer, Asset);

            Assert.Equal(("SecureReleaseSettingsService", "ProfileNotFound", (HttpStatusCode?)HttpStatusCode.NotFound),
                (error.ErrorContext, error.ErrorCode, error.HttpStatusCode));
        }
    }
}
