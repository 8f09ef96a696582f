using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Evritro.SecurePrintDashboard;
using Flurl.Http;
using Microsoft.Extensions.Diagnostics.HealthChecks;
using Security.Tests.SecurePullPrintImfp;
using Xunit;

namespace Security.Tests.SecurePrintDashboard
{
    public class SecurePrintDashboardTests
    {
        private static (int, string) Answer(LoopbackServer.Received r)
        {
            switch (r.PathAndQuery.Split('?')[0])
            {
                case "/state/health": return (200, "{\"IsHealthy\":true}");
                case "/state/environmentSecurePrintFailoverMode": return (200, "\"Dynamic\"");
                case "/state/useSecurePrintFailover": return r.PathAndQuery.Contains("00000000-0000-0000-0000-000000000000") ? (503, "") : (200, " True ");
                case "/health/live": return (200, "Healthy");
                default: return (503, "Unhealthy");
            }
        }

        [Fact]
        public async Task State_calls_read_health_failover_mode_and_per_customer_failover()
        {
            var customer = Guid.NewGuid();
            using (var server = new LoopbackServer(Answer))
            {
                ISecurePrintDashboard dashboard = new global::Evritro.SecurePrintDashboard.SecurePrintDashboard(new FlurlClient(server.BaseUrl));

                Assert.True((await dashboard.GetStateAsync()).IsHealthy);
                Assert.Equal("\"Dynamic\"", await dashboard.GetEnvironmentSecurePrintFailoverModeAsync());
                Assert.True(await dashboard.GetUseSecurePrintFailoverAsync(customer));
                Assert.Equal($"/state/useSecurePrintFailover?customerId={customer}", server.Requests.Last().PathAndQuery);
            }
        }

        [Fact]
        public async Task Failover_answer_that_is_not_a_success_means_no_failover_and_health_follows_the_probe_status()
        {
            using (var server = new LoopbackServer(Answer))
            {
                var client = new FlurlClient(server.BaseUrl);
                client.Settings.AllowedHttpStatusRange = "*";
                ISecurePrintDashboard dashboard = new global::Evritro.SecurePrintDashboard.SecurePrintDashboard(client);

                Assert.False(await dashboard.GetUseSecurePrintFailoverAsync(Guid.Empty));
                Assert.Equal(HealthStatus.Healthy, await dashboard.GetHealthLiveAsync());
                Assert.Equal(HealthStatus.Unhealthy, await dashboard.GetHealthReadyAsync());
            }

            // With the default client the same answer surfaces as an exception, which the callers treat as "unreachable".
            using (var server = new LoopbackServer(Answer))
            {
                ISecurePrintDashboard dashboard = new global::Evritro.SecurePrintDashboard.SecurePrintDashboard(new FlurlClient(server.BaseUrl));
                await Assert.ThrowsAsync<FlurlHttpException>(() => dashboard.GetUseSecurePrintFailoverAsync(Guid.Empty));
            }
        }

        [Fact]
        public void Errors_use_the_service_name_as_context()
        {
            var error = Errors.EventSubscriptionFailed("rabbit", "refused");

            Assert.Equal(("secure-print-dashboard", "EventSubscriptionFailed", (HttpStatusCode?)HttpStatusCode.ServiceUnavailable),
                (error.ErrorContext, error.ErrorCode, error.HttpStatusCode));
            Assert.Equal("refused", error.Parameters.GetType().GetProperty("message").GetValue(error.Parameters));
        }
    }
}
