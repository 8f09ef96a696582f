using System.Collections.Generic;

namespace Mps.Client.Mfp.Service.Commons.Interfaces
{
    /// <summary>
    /// Counters for the scan pipeline. Started should equal completed plus failed. Created should
    /// equal cleaned up, or temporary files have leaked.
    /// </summary>
    public interface IScanProcessingMetrics
    {

        /// <summary>
        /// Track scans started. This should be called near the start of the job, after most or all work related to the job start.
        /// </summary>
        void IncrementScanJobsStarted(long value = 1, KeyValuePair<string, object>[] tags = null);

        /// <summary>
        /// Track scans completed. This should be called near the completion of the job, after any and all work related to the job end.
        /// </summary>
        void IncrementScanJobsCompleted(long value = 1, KeyValuePair<string, object>[] tags = null);

        /// <summary>
        /// Track scans failed. This should be called when a job would otherwise be considered complete, but was not completed successfully.
        /// </summary>
        void IncrementScanJobsFailed(long value = 1, KeyValuePair<string, object>[] tags = null);

        /// <summary>
        /// Track temporary files created. This should be called when a temporary file is created to be used in the scan process.
        /// </summary>
        void IncrementTempFilesCreated(long value = 1, KeyValuePair<string, object>[] tags = null);

        /// <summary>
        /// Track temporary files from scanning processes that were cleaned up. This should be called every time we delete a file in the temporary folder.
        /// </summary>
        void IncrementTempFilesCleanedUp(long value = 1, KeyValuePair<string, object>[] tags = null);
    }
}
