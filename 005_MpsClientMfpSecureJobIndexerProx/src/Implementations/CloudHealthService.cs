/*
 * Answers health and failover questions by querying a secure print dashboard obtained once from a
 * provider at construction. When no dashboard was supplied, each query logs a configuration
 * message and returns false. Dashboard errors are logged and lean toward failover: the failover
 * checks return true, while the health check returns false. The per-customer failover check
 * consults the environment-wide mode first and asks for the customer's own setting only when the
 * environment is not forced.
 */
namespace Mps.Client.Mfp.SecureJobIndexerProxy.Implementations
{
    using System;
    using System.Threading.Tasks;
    using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
    using Evritro.SecurePrintDashboard;
    using Constants = ElteLix.Mps.Client.Mfp.Constants;
    using ILogProvider = ElteLix.Mps.Client.Mfp.Interfaces.ILogProvider;

    public class CloudHealthService : ICloudHealthService
    {
        private readonly ILogProvider _logger;
        private readonly ISecurePrintDashboard _securePrintDashboard;

        public CloudHealthService(ILogProvider logger, ISecurePrintDashboardProvider securePrintDashboardProvider)
        {
            _logger = logger;
            // The null checks in each method below treat a null dashboard as an endpoint that was
            // not provided.
            _securePrintDashboard = securePrintDashboardProvider.Get();
        }

        public async Task<bool> UseSecurePrintFailoverForCustomer(Guid customerId)
        {
            var methodName = $"{nameof(CloudHealthService)}.{nameof(UseSecurePrintFailoverForCustomer)}";
            if (_securePrintDashboard == null)
            {
                LogConfigurationError(methodName);
                return false;
            }

            try
            {
                // Environment-wide failover short-circuits the per-customer lookup.
                // UseSecurePrintFailoverForEnvironment catches its own errors and returns true, so
                // a dashboard error there also ends here with true.
                if (await UseSecurePrintFailoverForEnvironment())
                {
                    return true;
                }

                return await _securePrintDashboard.GetUseSecurePrintFailoverAsync(customerId);
            }
            catch (Exception ex)
            {
                LogDashboardError(methodName, ex);

                // If the customer's setting cannot be fetched, the result is to fail over rather
                // than keep using the dashboard's normal path.
                return true;
            }
        }

        public async Task<bool> IsHealthy()
        {
            var methodName = $"{nameof(CloudHealthService)}.{nameof(IsHealthy)}";
            if (_securePrintDashboard == null)
            {
                LogConfigurationError(methodName);
                return false;
            }

            try
            {
                var response = await _securePrintDashboard.GetStateAsync();

                // The health flag of the state response is returned directly.
                return response.IsHealthy ? true : false;
            }
            catch (Exception ex)
            {
                LogDashboardError(methodName, ex);

                // An unreachable dashboard is reported unhealthy.
                return false;
            }
        }

        public async Task<bool> UseSecurePrintFailoverForEnvironment()
        {
            var methodName = $"{nameof(CloudHealthService)}.{nameof(UseSecurePrintFailoverForEnvironment)}";
            if (_securePrintDashboard == null)
            {
                LogConfigurationError(methodName);
                return false;
            }

            try
            {
                var response = await _securePrintDashboard.GetEnvironmentSecurePrintFailoverModeAsync();

                // Only the exact value Forced turns environment failover on. Other responses turn
                // it off.
                return DecodeDashboardResult(response);
            }
            catch (Exception ex)
            {
                LogDashboardError(methodName, ex);

                return true;
            }
        }

        private bool DecodeDashboardResult(string dashboardResponse)
        {
            // A null or empty response means no forced mode.
            if (string.IsNullOrEmpty(dashboardResponse))
            {
                return false;
            }

            // Quotes are stripped because the value may arrive as a JSON string. For example,
            // "Forced" with quotes and Forced without both give true. Any other text, including
            // forced in lower case, gives false.
            return dashboardResponse.Replace("\"", "") == "Forced" ? true : false;
        }

        private void LogConfigurationError(string methodName)
        {
            _logger.Runtime.Log(Constants.Vendor.SELLAVEX, $"[{methodName}] Tried to check health state of secure print dashboard, but endpoint was not provided.");
        }

        private void LogDashboardError(string methodName, Exception e)
        {
            _logger.Runtime.LogError(Constants.Vendor.SELLAVEX, e, $"[{methodName}] Error getting state from secure print dashboard.");
        }
    }
}
