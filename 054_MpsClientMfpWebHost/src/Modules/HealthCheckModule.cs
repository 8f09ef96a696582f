/*
 * Serves two health probes: a plain liveness check that answers 200 with a text response, and a
 * cloud check that reports its result only through the status code. The cloud check tries to read
 * customer and asset ids from the request through the header resolver. When both are present, it
 * opens a customer context and asks the cloud health service whether that customer should use
 * secure print failover; otherwise it asks the service for general health. A failover decision, an
 * unhealthy result and any exception all produce status 444, while a healthy or non-failover
 * result produces 200.
 */
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.WebHost.Interfaces;
using Nancy;
using Nancy.Responses;
using System;
using System.Threading.Tasks;
using ElteLix.Mps.Client.Mfp;
using Constants = ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.WebHost.Modules
{
    public class HealthCheckModule : NancyModule
    {
        readonly ILogProvider _logger;
        readonly ICustomerContextHelper _customerContextHelper;
        readonly INancyHeaderResolver _nancyHeaderResolver;
        readonly ICloudHealthService _cloudHealthService;

        public HealthCheckModule(
            ILogProvider logger,
            ICustomerContextHelper customerContextHelper,
            INancyHeaderResolver nancyHeaderResolver,
            ICloudHealthService cloudHealthService)
        {
            _customerContextHelper = customerContextHelper;
            _logger = logger;
            _nancyHeaderResolver = nancyHeaderResolver;
            _cloudHealthService = cloudHealthService;

            // Uses no services and does no I/O, so it answers 200 whenever the host is serving
            // requests.
            Get["/api/healthcheck"] = (parameters) =>
            {
                return new TextResponse(HttpStatusCode.OK);
            };

            Get["/api/healthcheck/cloud", true] = async (parameters, ct) =>
            {
                return await CloudCheck();
            };
        }

        private async Task<Response> CloudCheck()
        {
            #region Setup
            var methodName = "HealthCheckModule.CloudCheck";
            // new Guid() equals Guid.Empty, so ids that cannot be resolved stay empty and lead to
            // the general health branch below.
            var customerId = new Guid();
            var assetId = new Guid();
            try
            {
                // Both lookups share one try block. If the asset lookup throws after the customer
                // id was found, customerId keeps its value but assetId stays empty, so the request
                // still falls through to the general check. Resolver exceptions are logged only at
                // verbose level and are not rethrown.
                customerId = _nancyHeaderResolver.GetCustomerIdFromRequest(this.Request);
                assetId = _nancyHeaderResolver.GetAssetIdFromRequest(this.Request);
            }
            catch
            {
                _logger.Runtime.LogVerbose(Constants.Vendor.Unknown, $"[{methodName}] No customer or asset id found.");
            }
            #endregion

            try
            {
                if (customerId != Guid.Empty && assetId != Guid.Empty)
                {
                    // The using block disposes the customer context after the failover query has
                    // completed and the response has been built.
                    using (_customerContextHelper.BeginCustomerContext(customerId))
                    {
                        _logger.Runtime.LogVerbose(Constants.Vendor.Unknown, $"[{methodName}] called for customer {customerId} from asset {assetId}");
                        HttpStatusCode responseCode = 
                            await _cloudHealthService.UseSecurePrintFailoverForCustomer(customerId) ? (HttpStatusCode)444 : HttpStatusCode.OK;
                        return new Response() { StatusCode = responseCode };
                    }
                }
                else
                {
                    var healthcheckResponse = await _cloudHealthService.IsHealthy();
                    _logger.Runtime.LogVerbose(Constants.Vendor.Unknown, $"[{methodName}] called");
                    HttpStatusCode responseCode = healthcheckResponse ? HttpStatusCode.OK : (HttpStatusCode)444;
                    return new Response() { StatusCode = responseCode };
                }
            }
            catch (Exception e)
            {
                // Errors from either branch, including those raised inside the customer context,
                // map to the same 444 used for failover and unhealthy results.
                _logger.Runtime.LogError(Constants.Vendor.Unknown, e, $"[{methodName}] Error servicing health check request.");
                return new Response() { StatusCode = (HttpStatusCode)444 };
            }
        }
    }
}
