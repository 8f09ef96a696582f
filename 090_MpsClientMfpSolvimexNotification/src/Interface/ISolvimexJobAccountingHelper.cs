using Solvimex.Sdk.EventService;
using System;

namespace Mps.Client.Mfp.Solvimex.Notification.Interface
{
    /// <summary>
    /// Interface to submit Job Log to be processed.
    /// </summary>
    public interface ISolvimexJobAccountingHelper
    {
        /// <summary>
        /// Submits the job log to be processed.
        /// </summary>
        /// <param name="assetId">The asset identifier to open a session context.
        /// <see cref="Guid" />.</param>
        /// <param name="logType">The type of the log to be processed.<see cref="string" />.</param>
        /// <param name="jobLog">The job log that may contain both scan and copy log entries.<see cref="jobLogType" />.</param>
        void SubmitJobLog(Guid assetId, string logType, jobLogType jobLog);
    }
}
