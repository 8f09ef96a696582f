using System;
using System.Threading.Tasks;
using Flurl.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Diagnostics.HealthChecks;
using Microsoft.Extensions.Logging;

namespace Evritro.Bases.Client
{
    /// <summary>
    /// Base of the service clients: holds the Flurl client the calls are made on and answers the
    /// service's liveness and readiness probes.
    /// </summary>
    public abstract class ClientBase
    {
        /// <summary>
        /// A client without a base URL gets the one configured under "{ConfigKey}:BaseUrl", else the
        /// service's default.
        /// </summary>
        protected ClientBase(ServiceDetails serviceDetails, IFlurlClient client, IConfiguration configuration = null, ILogger logger = null)
        {
            ServiceDetails = serviceDetails ?? throw new ArgumentNullException(nameof(serviceDetails));
            Client = client ?? throw new ArgumentNullException(nameof(client));
            Logger = logger;

            if (string.IsNullOrEmpty(Client.BaseUrl))
            {
                Client.BaseUrl = configuration?[$"{serviceDetails.ConfigKey}:BaseUrl"] ?? serviceDetails.BaseUrl;
            }
        }

        public ServiceDetails ServiceDetails { get; }

        protected IFlurlClient Client { get; }

        protected ILogger Logger { get; }

        public Task<HealthStatus> GetHealthLiveAsync()
        {
            return GetHealthAsync("live");
        }

        public Task<HealthStatus> GetHealthReadyAsync()
        {
            return GetHealthAsync("ready");
        }

        /// <summary>
        /// Healthy when "health/{probe}" answers with a success status; any other status or a
        /// failed call is Unhealthy.
        /// </summary>
        private async Task<HealthStatus> GetHealthAsync(string probe)
        {
            try
            {
                IFlurlResponse response = await Client.Request("health", probe).AllowAnyHttpStatus().GetAsync();
                if (response.ResponseMessage.IsSuccessStatusCode)
                {
                    return HealthStatus.Healthy;
                }

                Logger?.LogWarning("{Service} health/{Probe} answered {StatusCode}", ServiceDetails.ServiceName, probe, response.StatusCode);
            }
            catch (Exception exception)
            {
                Logger?.LogWarning(exception, "{Service} health/{Probe} failed", ServiceDetails.ServiceName, probe);
            }

            return HealthStatus.Unhealthy;
        }
    }
}
