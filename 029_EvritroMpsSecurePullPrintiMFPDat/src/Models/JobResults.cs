using System;
using System.Collections.Generic;

namespace Evritro.Mps.SecurePullPrint.iMFP.DataService.Models
{
    public class JobDeleteEntry
    {
        public string Identifier { get; set; }

        public string Message { get; set; }

        public JobDeleteEntryStatus Status { get; set; }
    }

    public class JobDelete
    {
        public JobDeleteEntry[] Jobs { get; set; }
    }

    /// <summary>
    /// Aggregate result of a release. ReleasedJobs keeps the release order, and Progress gives the
    /// counts.
    /// </summary>
    public class JobRelease
    {
        public string Id { get; set; }

        public IList<JobReleaseEntry> Jobs { get; set; }

        public SecureJobReleaseStatusEnum Status { get; set; }

        public SecureJobReleaseProgress Progress { get; set; }

        public SecureJobReleaseMessage ErrorMessage { get; set; }

        /// <summary>
        /// A list of the Guids of the jobs that were released, in the order in which they
        /// were released.
        /// </summary>
        public Guid[] ReleasedJobs { get; set; }

        /// <summary>
        /// Credentials that may be used for downloading released jobs only.
        /// Receipients of these credentials are only authorized to connect to Evritro
        /// to download released document data; no other operations are authorized.
        /// </summary>
        public DownloadCredentials DownloadCredentials { get; set; }
    }

    public class JobReleaseEntry
    {
        public string Identifier { get; set; }

        public JobReleaseStatus ReleaseStatus { get; set; }

        public string Message { get; set; }

        /// <summary>
        ///     A URL to request a download of a released job.
        /// </summary>
        public string DownloadUrl { get; set; }

        public JobFinishingOptions Finishing { get; set; }
    }

    public class SentryJobRelease
    {
        public SentryJobReleaseStatusEnum Status { get; set; }

        public string Code { get; set; }

        public bool ClientPrintsCardRegistrationCode { get; set; }

        public int NumberOfJobs { get; set; }
    }

    public class DownloadCredentials
    {
        public string Username { get; set; }

        public string Password { get; set; }
    }
}
