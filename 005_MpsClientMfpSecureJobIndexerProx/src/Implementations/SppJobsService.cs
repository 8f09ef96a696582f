using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Evritro.Mps.SecurePullPrint.iMFP;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using Evritro.Rest;
using AccessToken = Evritro.Rest.AccessToken;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Implementations
{
    /// <summary>
    /// Thin wrapper over the iMFP data service that logs each call and unwraps the access token
    /// string. Cancellation tokens are accepted but never forwarded.
    /// </summary>
    public class SppJobsService : ISppJobsService
    {
        private readonly ICustomerIdResolver _customerIdResolver;
        private readonly ISppSettingsService _sppSettingsService;
        private readonly IiMFPDataServiceClient _dataServiceClient;
        private readonly ISecurePullPrintEnvironment _securePullPrintEnvironment;
        private readonly ILogProvider _logger;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="customerIdResolver"></param>
        /// <param name="sppSettingsService"></param>
        /// <param name="dataClientService"></param>
        /// <param name="securePullPrintEnvironment"></param>
        /// <param name="logProvider"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public SppJobsService(ICustomerIdResolver customerIdResolver,
                              ISppSettingsService sppSettingsService,
                              IiMFPDataServiceClient dataClientService,
                              ISecurePullPrintEnvironment securePullPrintEnvironment,
                              ILogProvider logProvider)
        {
            // Every dependency is required; a null one fails at construction instead of at first
            // use.
            _customerIdResolver = customerIdResolver ??
                                  throw new ArgumentNullException(nameof(customerIdResolver));
            _sppSettingsService = sppSettingsService ??
                                  throw new ArgumentNullException(nameof(sppSettingsService));
            _dataServiceClient = dataClientService ?? throw new ArgumentNullException(nameof(dataClientService));
            _securePullPrintEnvironment = securePullPrintEnvironment ??
                                          throw new ArgumentNullException(nameof(securePullPrintEnvironment));
            _logger = logProvider ??
                                          throw new ArgumentNullException(nameof(logProvider));
        }

        public Task DeleteJobByIdAsync(AccessToken token, Guid jobGuid, CancellationToken cancellationToken = default)
        {
            _logger.Runtime.LogVerbose(Vendor.Mps, "[SppJobsService.DeleteJobByIdAsync] API Call: -> DELETE");
            // The task is returned without being awaited, so the "<-" log line marks only that the
            // call started, not that it finished. Errors surface when the caller awaits the task.
            // The same pattern holds in the other non-async methods of this class.
            var result = _dataServiceClient.DeleteJobByIdAsync(token.AccessToken, jobGuid);
            _logger.Runtime.LogVerbose(Vendor.Mps, "[SppJobsService.DeleteJobByIdAsync] API Call: <- DELETE");
            return result;
        }

        public Task<JobDelete> DeleteJobsAsync(AccessToken token, DeleteJobsRequest deleteJobsRequest, CancellationToken cancellationToken = default)
        {
            _logger.Runtime.LogVerbose(Vendor.Mps, "[SppJobsService.DeleteJobsAsync] API Call: -> DELETE");
            var result = _dataServiceClient.DeleteJobsAsync(token.AccessToken, deleteJobsRequest);
            _logger.Runtime.LogVerbose(Vendor.Mps, "[SppJobsService.DeleteJobsAsync] API Call: <- DELETE");
            return result;
        }

        public Task<Job> GetJobByIdAsync(AccessToken token, Guid jobGuid, CancellationToken cancellationToken = default)
        {
            _logger.Runtime.LogVerbose(Vendor.Mps, "[SppJobsService.GetJobByIdAsync] API Call: -> GET");
            var result = _dataServiceClient.GetJobByIdAsync(token.AccessToken, jobGuid);
            _logger.Runtime.LogVerbose(Vendor.Mps, "[SppJobsService.GetJobByIdAsync] API Call: <- GET");
            return result;
        }

        /// <summary>
        /// Retrieves jobs for a specified device by the device's SPP asset identifier.
        /// </summary>
        /// <param name="token">An IdentityModel.AccessToken to be used in the request.</param>
        /// <param name="assetId">An SPP asset identifier to use to limit the reported jobs to those relevant to a specific device.</param>
        /// <param name="limit">Limit the number of records returned in the response.</param>
        /// <returns>A paged list of jobs restricted the given asset.</returns>
        public async Task<PagedQueryResponse<Job>> GetJobsAsync(AccessToken token, Guid assetId, int limit,
            CancellationToken cancellationToken = default)
        {
            // The cancellation token is not passed on; the fetch runs to completion even if
            // cancellation is requested.
            return await CheckFinishingOptionsInJobList(token.AccessToken, assetId, limit);
        }

        /// <summary>
        /// Get print jobs for a device. Returns all available as this is one call, but is broken out for readability.
        /// </summary>
        /// <param name="token">identity token</param>
        /// <param name="assetId">id of device.  This is an MDS asset ID.</param>
        public async Task<PagedQueryResponse<Job>> GetAllJobsAsync(AccessToken token, Guid assetId,
            CancellationToken cancellationToken = default)
        {
            // A limit of 0 is passed on to the data service as the request for every available
            // job, rather than a page of zero.
            return await GetJobsAsync(token, assetId, 0, cancellationToken);
        }

        /// <summary>
        /// Releases all jobs for a device
        /// </summary>
        /// <param name="token">An IdentityModel.AccessToken to be used in the request.</param>
        /// <param name="request">A ReleaseAllJobsRequest to be used for the request, containing a device asset ID and the id of the requesting user.</param>
        /// <returns>Job release report.</returns>
        public async Task<JobRelease> ReleaseAllJobsAsync(AccessToken token, ReleaseAllJobsRequest request,
            string vendor, CancellationToken cancellationToken = default)
        {
            // The customer is resolved from the asset first because the pull-print setting is
            // looked up per customer, vendor and asset.
            Guid customerId = await _customerIdResolver.CustomerIdFromAssetIdAsync(request.AssetId);
            // IsDownload is overwritten on the caller's request object from the stored setting, so
            // any value the caller set is ignored.
            request.IsDownload =
                await _sppSettingsService.GetPullPrintEnabledAsync(customerId, vendor, request.AssetId);
            _logger.Runtime.LogVerbose(Vendor.Mps, "[SppJobsService.ReleaseAllJobsAsync] API Call: -> POST");
            // This call is awaited, so here the "<-" log line does follow completion, and it is
            // skipped if the call throws.
            var result = await _dataServiceClient.ReleaseAllJobsAsync(token.AccessToken, request);
            _logger.Runtime.LogVerbose(Vendor.Mps, "[SppJobsService.ReleaseAllJobsAsync] API Call: <- POST");
            return result;
        }

        /// <summary>
        /// Releases the given list of jobs.
        /// </summary>
        /// <param name="token">An IdentityModel.AccessToken to be used in the request.</param>
        /// <param name="request">A ReleaseJobsRequest to be used for the request, containing a list of print jobs to release and the id of the requesting user.</param>
        /// <returns>Job release report.</returns>
        public async Task<JobRelease> ReleaseJobsAsync(AccessToken token, ReleaseJobsRequest request, string vendor,
            CancellationToken cancellationToken = default)
        {
            // Same order as ReleaseAllJobsAsync: resolve the customer, then stamp IsDownload from
            // settings before posting.
            Guid customerId = await _customerIdResolver.CustomerIdFromAssetIdAsync(request.AssetId);
            request.IsDownload =
                await _sppSettingsService.GetPullPrintEnabledAsync(customerId, vendor, request.AssetId);
            _logger.Runtime.LogVerbose(Vendor.Mps, "[SppJobsService.ReleaseJobsAsync] API Call: -> POST");
            var result = await _dataServiceClient.ReleaseJobsAsync(token.AccessToken, request);
            _logger.Runtime.LogVerbose(Vendor.Mps, "[SppJobsService.ReleaseJobsAsync] API Call: <- POST");
            return result;
        }

        public async Task<SecureJobReleaseStatus> ReleaseJobsStatusAsync(AccessToken token, Guid jobReleaseId,
            CancellationToken cancellationToken = default)
        {
            _logger.Runtime.LogVerbose(Vendor.Mps, "[SppJobsService.ReleaseJobsStatusAsync] API Call: -> GET");
            var result = await _dataServiceClient.ReleaseJobsStatusAsync(token.AccessToken, jobReleaseId);
            _logger.Runtime.LogVerbose(Vendor.Mps, "[SppJobsService.ReleaseJobsStatusAsync] API Call: <- GET");
            return result;
        }

        /// <summary>
        /// Transact a copy job
        /// </summary>
        /// <returns>Transaction status.</returns>
        public Task TransactCopyJobAsync(AccessToken token, CopyTransaction request, CancellationToken cancellationToken = default)
        {
            _logger.Runtime.LogVerbose(Vendor.Mps, "[SppJobsService.TransactCopyJobAsync] API Call: -> POST");
            // Copy, fax and scan transactions are posted unchanged; this class adds no defaults or
            // checks to them.
            var result = _dataServiceClient.CreateCopyTransactionAsync(token.AccessToken, request);
            _logger.Runtime.LogVerbose(Vendor.Mps, "[SppJobsService.TransactCopyJobAsync] API Call: <- POST");
            return result;
        }

        /// <summary>
        /// Transact a fax job
        /// </summary>
        /// <returns>Transaction status.</returns>
        public Task TransactFaxJobAsync(AccessToken token, FaxTransaction request, CancellationToken cancellationToken = default)
        {
            _logger.Runtime.LogVerbose(Vendor.Mps, "[SppJobsService.TransactFaxJobAsync] API Call: -> POST");
            var result = _dataServiceClient.CreateFaxTransactionAsync(token.AccessToken, request);
            _logger.Runtime.LogVerbose(Vendor.Mps, "[SppJobsService.TransactFaxJobAsync] API Call: <- POST");
            return result;
        }

        /// <summary>
        /// Transact a scan job
        /// </summary>
        /// <returns>Transaction status.</returns>
        public Task TransactScanJobAsync(AccessToken token, ScanTransaction request, CancellationToken cancellationToken = default)
        {
            _logger.Runtime.LogVerbose(Vendor.Mps, "[SppJobsService.TransactScanJobAsync] API Call: -> POST");
            var result = _dataServiceClient.CreateScanTransactionAsync(token.AccessToken, request);
            _logger.Runtime.LogVerbose(Vendor.Mps, "[SppJobsService.TransactScanJobAsync] API Call: <- POST");
            return result;
        }

        /// <summary>
        /// Fetches the device's jobs and fills in default finishing (one copy, long-edge duplex,
        /// colour) for any job that arrived without submitted options. The defaults are applied
        /// only when cloud authentication is off; with it on, jobs are returned exactly as the
        /// service sent them.
        /// </summary>
        private async Task<PagedQueryResponse<Job>> CheckFinishingOptionsInJobList(string token, Guid assetId,
            int limit)
        {
            _logger.Runtime.LogVerbose(Vendor.Mps, "[SppJobsService.CheckFinishingOptionsInJobList] API Call: -> GET");
            var jobResponse = await _dataServiceClient.GetJobsAsync(token, assetId, limit);

            _logger.Runtime.LogVerbose(Vendor.Mps, "[SppJobsService.CheckFinishingOptionsInJobList] API Call: <- GET");
            // A null response is passed straight back to the caller without any defaulting, so
            // callers must handle null themselves.
            if (jobResponse != null)
            {
                // get a copy just in case things are modified while we are iterating the list
                var jobList = new List<Job>(jobResponse.Items);
                // The loop walks a copy of the list, but the Job objects are shared, so setting
                // SubmittedOptions here changes the items in the response that is returned.
                foreach (var item in jobList)
                {
                    // Jobs that already carry options are never overwritten, so a user's own
                    // settings always win over the defaults.
                    if (item.SubmittedOptions == null && !_securePullPrintEnvironment.UseCloudAuthentication)
                    {
                        var jobFinishingOptions = new JobFinishingOptions()
                        {
                            Copies = 1,
                            Duplex = "LongEdge",
                            Mono = false
                        };

                        item.SubmittedOptions = new JobSubmittedOptions
                        {
                            Finishing = jobFinishingOptions
                        };
                    }
                }
            }

            return jobResponse;
        }
    }
}
