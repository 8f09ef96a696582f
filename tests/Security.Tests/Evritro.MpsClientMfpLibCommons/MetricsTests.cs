using System.Net;
using System.Net.Sockets;
using System.Text;
using Evritro.MpsClientMfpLibCommons.Commons.Implementation;
using Evritro.MpsClientMfpLibCommons.Commons.Interface;
using Microsoft.Extensions.Logging.Abstractions;
using Xunit;

namespace Security.Tests.LibCommons
{
    public class MetricsTests
    {
        private class Environment : IMetricsEnvironment
        {
            public bool EnableMetrics => true;
            public string StatsdServerName { get; set; }
            public int StatsdStatsdPort { get; set; }
            public string StatsdPrefix { get; set; }
        }

        [Fact]
        public void Counters_and_histograms_reach_the_configured_statsd_endpoint_as_prefixed_service_stats()
        {
            using (var agent = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                agent.Client.ReceiveTimeout = 5000;
                var port = ((IPEndPoint)agent.Client.LocalEndPoint).Port;
                var metrics = new Metrics(NullLogger<Metrics>.Instance,
                    new Environment { StatsdServerName = "127.0.0.1", StatsdStatsdPort = port, StatsdPrefix = "site" });

                metrics.Counter("MpsClientMfpHost", "JobTransactionSuccess", 1, tags: new[] { "vendor:hp" });
                metrics.Histogram("MpsClientMfpHost", "JobTransactionTimeMillis", 250);

                var from = new IPEndPoint(IPAddress.Any, 0);
                Assert.Equal("site.MpsClientMfpHost.JobTransactionSuccess:1|c|#vendor:hp", Encoding.UTF8.GetString(agent.Receive(ref from)));
                Assert.Equal("site.MpsClientMfpHost.JobTransactionTimeMillis:250|h", Encoding.UTF8.GetString(agent.Receive(ref from)));
            }
        }
    }
}
