/*
 * Forwards secure pull-print job operations to the iMFP data service client. Each call passes
 * along the raw access token string taken from the caller's AccessToken. Most methods are direct
 * pass-throughs for reading, deleting and recording copy, fax and scan transactions. The two
 * release methods do more before forwarding. They resolve the customer id from the request's asset
 * id through the injected resolver, which may be an on-site or in-cloud one. They then ask the
 * settings service whether pull print is enabled for that customer and vendor, and write that
 * answer into the request's IsDownload flag. The data client therefore always receives a request
 * whose download flag matches the current settings.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Evritro.Mps.SecurePullPrint.iMFP;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using Evritro.MpsClientMfpLibCommons.Commons.Interface;
using Evritro.MpsClientMfpLibCommons.SecureJobIndexerProxy.Interface;
using Evritro.Rest;

namespace Evritro.MpsClientMfpLibCommons.SecureJobIndexerProxy.Implementation
{
    public class SppJobsService : ISppJobsService
    {
        private readonly ICustomerIdResolver _customerIdResolver;
        private readonly ISppSettingsService _sppSettingsService;
        private readonly IiMFPDataServiceClient _dataServiceClient;

        public SppJobsService(
            ICustomerIdResolver customerIdResolver,
            ISppSettingsService sppSettingsService,
            IiMFPDataServiceClient dataClientService)
        {
            _customerIdResolver = customerIdResolver ?? throw new ArgumentNullException(nameof(customerIdResolver));
            _sppSettingsService = sppSettingsService ?? throw new ArgumentNullException(nameof(sppSettingsService));
            _dataServiceClient = dataClientService ?? throw new ArgumentNullException(nameof(dataClientService));
        }

        /// <summary>
        /// Passes only the token's AccessToken string, which is the pattern used by every method
        /// here. A null token fails right here, before any call to the data service.
        /// </summary>
        public Task DeleteJobByIdAsync(AccessToken token, Guid jobGuid, CancellationToken cancellationToken = default)
        {
            var accessToken = token.AccessToken;
            return _dataServiceClient.DeleteJobByIdAsync(accessToken, jobGuid);
        }

        public Task<JobDelete> DeleteJobsAsync(
            AccessToken token,
            DeleteJobsRequest deleteJobsRequest,
            CancellationToken cancellationToken = default)
        {
            var accessToken = token.AccessToken;
            return _dataServiceClient.DeleteJobsAsync(accessToken, deleteJobsRequest);
        }

        public Task<Job> GetJobByIdAsync(
            AccessToken token,
            Guid jobGuid,
            CancellationToken cancellationToken = default)
        {
            var accessToken = token.AccessToken;
            return _dataServiceClient.GetJobByIdAsync(accessToken, jobGuid);
        }

        /// <summary>
        /// The limit goes straight to the data client with no checks. Paging and meaning of the
        /// value are left to that client.
        /// </summary>
        public async Task<PagedQueryResponse<Job>> GetJobsAsync(
            AccessToken token,
            Guid assetId,
            int limit,
            CancellationToken cancellationToken = default)
        {
            var accessToken = token.AccessToken;
            return await _dataServiceClient.GetJobsAsync(accessToken, assetId, limit);
        }

        public async Task<PagedQueryResponse<Job>> GetAllJobsAsync(
            AccessToken token,
            Guid assetId,
            CancellationToken cancellationToken = default)
        {
            // Uses GetJobsAsync with a limit of 0. How a zero limit is treated is decided by the
            // data service client.
            return await GetJobsAsync(token, assetId, 0, cancellationToken);
        }

        /// <summary>
        /// This changes the caller's request object. IsDownload is overwritten with the current
        /// pull-print setting, so any value the caller set is replaced.
        /// </summary>
        public async Task<JobRelease> ReleaseAllJobsAsync(
            AccessToken token,
            ReleaseAllJobsRequest request,
            string vendor,
            CancellationToken cancellationToken = default)
        {
            var accessToken = token.AccessToken;
            // The customer id must come first because the pull-print setting is looked up per
            // customer, not per asset.
            var customerId = await _customerIdResolver.CustomerIdFromAssetIdAsync(request.AssetId);
            // The flag is set before the request is sent, so the data service sees the value for
            // this customer and vendor.
            request.IsDownload = await _sppSettingsService.GetPullPrintEnabledAsync(customerId, vendor);
            return await _dataServiceClient.ReleaseAllJobsAsync(accessToken, request);
        }

        /// <summary>
        /// This follows the same order as ReleaseAllJobsAsync: resolve the customer from AssetId,
        /// overwrite IsDownload from the settings service, then send. Only the request type and the
        /// data client method differ.
        /// </summary>
        public async Task<JobRelease> ReleaseJobsAsync(
            AccessToken token,
            ReleaseJobsRequest request,
            string vendor,
            CancellationToken cancellationToken = default)
        {
            var accessToken = token.AccessToken;
            var customerId = await _customerIdResolver.CustomerIdFromAssetIdAsync(request.AssetId);
            request.IsDownload = await _sppSettingsService.GetPullPrintEnabledAsync(customerId, vendor);
            return await _dataServiceClient.ReleaseJobsAsync(accessToken, request);
        }

        public Task TransactCopyJobAsync(
            AccessToken token,
            CopyTransaction request,
            CancellationToken cancellationToken = default)
        {
            var accessToken = token.AccessToken;
            return _dataServiceClient.CreateCopyTransactionAsync(accessToken, request);
        }

        public Task TransactFaxJobAsync(
            AccessToken token,
            FaxTransaction request,
            CancellationToken cancellationToken = default)
        {
            var accessToken = token.AccessToken;
            return _dataServiceClient.CreateFaxTransactionAsync(accessToken, request);
        }

        public Task TransactScanJobAsync(
            AccessToken token,
            ScanTransaction request,
            CancellationToken cancellationToken = default)
        {
            var accessToken = token.AccessToken;
            return _dataServiceClient.CreateScanTransactionAsync(accessToken, request);
        }
    }
}
