using System.Collections.Generic;

namespace Evritro.Mps.SecurePullPrint.iMFP.DataService.Models
{
    public class SecureJobReleaseStatus
    {
        public string Id { get; set; }

        public SecureJobReleaseStatusEnum Status { get; set; }

        public SecureJobReleaseProgress Progress { get; set; }

        public SecureJobReleaseMessage ErrorMessage { get; set; }

        /// <summary>
        /// A list of the Guids of the jobs that were released, in the order in which they
        /// were released.
        /// </summary>
        public string[] ReleasedJobs { get; set; }
    }

    /// <summary>
    /// Released counts up towards Total.
    /// </summary>
    public class SecureJobReleaseProgress
    {
        public int Total { get; set; }

        public int Released { get; set; }
    }

    public class SecureJobReleaseMessage
    {
        public string ErrorContext { get; set; }

        public string ErrorCode { get; set; }

        public string UserMessage { get; set; }

        public string AdminMessage { get; set; }

        public Dictionary<string, string> Parameters { get; set; }
    }
}
