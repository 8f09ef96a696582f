using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using Evritro.Rest;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Evritro.MpsClientMfpLibCommons.SecureJobIndexerProxy.Interface
{
    /// <summary>
    /// Every call needs an AccessToken. GetJobsAsync caps the number of results with limit, while
    /// GetAllJobsAsync takes no cap. The release calls take a vendor string. The transact calls
    /// return no result, so their failures can only surface as exceptions.
    /// </summary>
    public interface ISppJobsService
    {
        public Task DeleteJobByIdAsync(AccessToken token, Guid jobGuid, CancellationToken cancellationToken = default);
        public Task<JobDelete> DeleteJobsAsync(AccessToken token, DeleteJobsRequest deleteJobsRequest, CancellationToken cancellationToken = default);

        public Task<Job> GetJobByIdAsync(AccessToken token, Guid jobGuid, CancellationToken cancellationToken = default);
        public Task<PagedQueryResponse<Job>> GetJobsAsync(AccessToken token, Guid assetId, int limit, CancellationToken cancellationToken = default);
        public Task<PagedQueryResponse<Job>> GetAllJobsAsync(AccessToken token, Guid assetId, CancellationToken cancellationToken = default);

        public Task<JobRelease> ReleaseAllJobsAsync(AccessToken token, ReleaseAllJobsRequest request, string vendor, CancellationToken cancellationToken = default);
        public Task<JobRelease> ReleaseJobsAsync(AccessToken token, ReleaseJobsRequest request, string vendor, CancellationToken cancellationToken = default);

        public Task TransactCopyJobAsync(AccessToken token, CopyTransaction request, CancellationToken cancellationToken = default);
        public Task TransactFaxJobAsync(AccessToken token, FaxTransaction request, CancellationToken cancellationToken = default);
        public Task TransactScanJobAsync(AccessToken token, ScanTransaction request, CancellationToken cancellationToken = default);
    }
}
