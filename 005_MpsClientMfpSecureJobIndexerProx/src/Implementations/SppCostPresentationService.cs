/*
 * Fetches the display text for a job cost from the data service. It gets a service token for the
 * given customer, calls the cost-presentation endpoint, and decodes the JSON body into a plain
 * string. Any failure is logged and rethrown to the caller.
 */
using System;
using System.Threading.Tasks;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Newtonsoft.Json;
using Evritro.Mps.SecurePullPrint.iMFP;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Implementations
{
    public class SppCostPresentationService : ISppCostPresentationService
    {
        private readonly IServiceClientTokenProvider _serviceClientTokenProvider;
        private readonly IiMFPDataServiceClient _dataServiceClient;

        private readonly ILogProvider _logger;

        public SppCostPresentationService(
            IServiceClientTokenProvider serviceClientTokenProvider,
            IiMFPDataServiceClient dataClientService,
            ILogProvider logger)
        {
            _serviceClientTokenProvider = serviceClientTokenProvider ?? throw new ArgumentNullException(nameof(serviceClientTokenProvider));
            _dataServiceClient = dataClientService ?? throw new ArgumentNullException(nameof(dataClientService));
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        }

        /// <summary>
        /// The token is requested per call for the supplied customer. A token failure is caught and
        /// rethrown the same way as a service failure.
        /// </summary>
        public async Task<string> GetCostPresentationAsync(Guid customerId, double cost)
        {
            try
            {
                var token = await _serviceClientTokenProvider.GetTokenAsync(customerId);
                _logger.Runtime.LogVerbose(Vendor.Unknown, $"[SppCostPresentationService.GetCostPresentationAsync] API Call: -> GET");
                var response = await _dataServiceClient.GetJobCostPresentationAsync(token, cost);
                // A null body is replaced by the JSON literal for an empty string, so the decode
                // below returns an empty string instead of receiving null.
                if (response == null)
                    response = "\"\"";
                _logger.Runtime.LogVerbose(Vendor.Unknown, $"[SppCostPresentationService.GetCostPresentationAsync] API Call: <- GET");

                // The body is itself a JSON string, so a quoted body such as "abc" decodes to abc
                // without the quotes.
                return JsonConvert.DeserializeObject<string>(response);
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Unknown, ex, $"Exception caught in SppCostPresentationService while calling GetJobCostPresentationAsync");
                // A bare throw keeps the original stack trace after the error is logged.
                throw;
            }
        }
    }
}
