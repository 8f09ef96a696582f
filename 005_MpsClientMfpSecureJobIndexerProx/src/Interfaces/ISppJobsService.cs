/*
 * Declares secure-job calls made with an AccessToken: listing, fetching, deleting and releasing
 * held jobs, polling release status, and recording copy, fax and scan transactions. Every method
 * accepts an optional cancellation token.
 */
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using Evritro.Rest;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces
{
    public interface ISppJobsService
    {
        Task DeleteJobByIdAsync(AccessToken token, Guid jobGuid, CancellationToken cancellationToken = default);

        Task<JobDelete?> DeleteJobsAsync(AccessToken token, DeleteJobsRequest deleteJobsRequest, CancellationToken cancellationToken = default);

        Task<Job?> GetJobByIdAsync(AccessToken token, Guid jobGuid, CancellationToken cancellationToken = default);

        /// <summary>
        /// GetJobsAsync takes a limit and GetAllJobsAsync does not; both declare nullable paged
        /// results.
        /// </summary>
        Task<PagedQueryResponse<Job>?> GetJobsAsync(AccessToken token, Guid assetId, int limit, CancellationToken cancellationToken = default);

        Task<PagedQueryResponse<Job>?> GetAllJobsAsync(AccessToken token, Guid assetId, CancellationToken cancellationToken = default);

        /// <summary>
        /// The vendor is a non-nullable string here but nullable in ReleaseJobsAsync.
        /// </summary>
        Task<JobRelease?> ReleaseAllJobsAsync(AccessToken token, ReleaseAllJobsRequest request, string vendor, CancellationToken cancellationToken = default);

        Task<JobRelease?> ReleaseJobsAsync(AccessToken token, ReleaseJobsRequest request, string? vendor, CancellationToken cancellationToken = default);

        /// <summary>
        /// Looks up release progress by a job-release id rather than by a job id.
        /// </summary>
        Task<SecureJobReleaseStatus?> ReleaseJobsStatusAsync(AccessToken accessToken, Guid jobReleaseId, CancellationToken cancellationToken = default);

        Task TransactCopyJobAsync(AccessToken token, CopyTransaction request, CancellationToken cancellationToken = default);

        Task TransactFaxJobAsync(AccessToken token, FaxTransaction request, CancellationToken cancellationToken = default);

        Task TransactScanJobAsync(AccessToken token, ScanTransaction request, CancellationToken cancellationToken = default);
    }
}
