using Mps.Client.Mfp.Solvimex.JobTracking.Implementation;
using Solvimex.Sdk.EventService;

namespace Mps.Client.Mfp.Solvimex.Notification.Interface
{
    /// <summary>
    /// Interface to build job events from job logs.
    /// </summary>
    public interface ISolvimexJobEventFactory
    {
        /// <summary>
        /// Gets the solvimex job event instance with type SolvimexJobEvent.
        /// Eg: This method can be used to get event object of type Copy,Scan,Fax etc
        /// Note: Currently it supports both Scan and Copy methods.
        /// </summary>
        /// <param name="accesstoken">
        /// Accesstoken is used to identify the session for a user.
        /// </param>
        /// <param name="logType">
        /// The type of the log to be processed.
        /// <see cref="string" />.
        /// </param>
        /// <param name="jobLog">
        /// The job log that may contain both scan and copy log
        ///  entries.<see cref="jobLogType" />.
        /// </param>
        /// <param name="userId">
        /// The user id.<see cref="string" />.
        /// </param>
        ///  Returns event object <see cref="SolvimexJobEvent" />.
        SolvimexJobEvent GetSolvimexJobEvent(string logType, string accesstoken, jobLogType jobLog, string userId);
    }
}
