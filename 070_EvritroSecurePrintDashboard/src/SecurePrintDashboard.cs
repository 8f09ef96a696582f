/*
 * Typed HTTP client for a secure-print dashboard service, built on a shared client base that
 * receives fixed service details and supplies the Flurl client and health probes. Each query
 * appends path segments under "state" and returns deserialized JSON, a raw string or a parsed
 * boolean.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Flurl;
using Flurl.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Diagnostics.HealthChecks;
using Microsoft.Extensions.Logging;

using Evritro.Bases.Client;
using Evritro.SecurePrintDashboard;

namespace Evritro.SecurePrintDashboard
{
    public class SecurePrintDashboard : ClientBase, ISecurePrintDashboard
    {

        /// <summary>
        /// Configuration and logger may be omitted and are passed to the base as null.
        /// </summary>
        public SecurePrintDashboard(IFlurlClient client, IConfiguration configuration = null, ILogger<SecurePrintDashboard> logger = null)
            : base(new ServiceDetails("secure-print-dashboard", "SecurePrintDashboard", "http://secure-print-dashboard/secure-print-dashboard"),
                  client, configuration, logger)
        { }


        public Task<StateResponse> GetStateAsync()
        {
            return Client.Request("state", "health")
                        .GetJsonAsync<StateResponse>();
        }



        public Task<string> GetEnvironmentSecurePrintFailoverModeAsync()
        {
            return Client.Request("state", "environmentSecurePrintFailoverMode")
                            .GetStringAsync();
        }


        public async Task<bool> GetUseSecurePrintFailoverAsync(Guid customerId)
        {
            IFlurlResponse response = await Client.Request("state", "useSecurePrintFailover")
                                        .SetQueryParams(new
                                        {
                                            customerId
                                        },
                                        NullValueHandling.Remove)
                                        .GetAsync();

            // A non-success status yields false without reading the body.
            if (!response.ResponseMessage.IsSuccessStatusCode) return false;

            // TryParse leaves result false on unparseable text, so "True" gives true but "yes" or
            // an empty body give false.
            bool.TryParse(await response.ResponseMessage.Content.ReadAsStringAsync(), out bool result);

            return result;
        }



        /// <summary>
        /// Explicit interface members forward to the base class's health checks.
        /// </summary>
        Task<HealthStatus> IHealth.GetHealthLiveAsync()
        {
            return base.GetHealthLiveAsync();
        }

        Task<HealthStatus> IHealth.GetHealthReadyAsync()
        {
            return base.GetHealthReadyAsync();
        }

    }
}
