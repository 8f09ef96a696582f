using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Solvimex.JobTracking.Implementation;
using Mps.Client.Mfp.Solvimex.JobTracking.Interfaces;
using Mps.Client.Mfp.Solvimex.Notification.Interface;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using System;
using MfpInterfaces = ElteLix.Mps.Client.Mfp.Interfaces;
using Constants = ElteLix.Mps.Client.Mfp.Constants;
using Solvimex.Sdk.Interfaces;
using Solvimex.Sdk.EventService;

namespace Mps.Client.Mfp.Solvimex.Notification.Implementation
{
    /// <summary>
    /// Helper service that submits job logs to be processed for accounting.
    /// </summary>
    /// <seealso cref="ISolvimexJobAccountingHelper" />
    public class SolvimexJobAccountingHelper : ISolvimexJobAccountingHelper
    {
        private readonly MfpInterfaces.ILogProvider _logger;
        private readonly ISolvimexTrackingController _solvimexTrackingController;
        private readonly ISessionService _sessionService;
        private readonly ISppSettingsService _sppSettingsService;
        private readonly ISolvimexJobEventFactory _solvimexJobEventFactory;

        /// <summary>
        /// Initializes a new instance of
        /// the <see cref="SolvimexJobAccountingHelper" />
        /// </summary>
        /// <param name="logger">Log provider.</param>
        /// <param name="sessionService">
        /// The session service. <see cref="ISessionService"/>
        /// </param>
        /// <param name="solvimexTrackingController">
        /// The job tracking controller
        /// service to process job log events.<see cref="ISolvimexTrackingController"/>
        ///  </param>
        /// <param name="solvimexSdkService">
        /// The solvimex sdk service. <see cref="ISolvimexSdkService"/>
        /// </param>
        /// <param name="sppSettingsService">
        /// The Sp p settings service. <see cref="ISppSettingsService"/>
        /// </param>
        /// <param name="solvimexJobEventFactory">
        ///  The Solvimex Job Event Factory.<see cref="ISolvimexJobEventFactory"/>
        /// </param>
        public SolvimexJobAccountingHelper(
           MfpInterfaces.ILogProvider logger,
           ISessionService sessionService,
           ISolvimexTrackingController solvimexTrackingController,
           ISolvimexSdkService solvimexSdkService,
           ISppSettingsService sppSettingsService,
           ISolvimexJobEventFactory solvimexJobEventFactory)
        {
            _logger = logger;
            _sessionService = sessionService;
            _solvimexTrackingController = solvimexTrackingController;
            _sppSettingsService = sppSettingsService;
            _solvimexJobEventFactory = solvimexJobEventFactory;
        }

        /// <summary>
        /// Submits the job log to be processed.
        /// </summary>
        /// <param name="assetId">
        /// The asset identifier to open a session context.
        /// <see cref="Guid" />.
        /// </param>
        /// <param name="logType">
        /// The type of the log to be processed.<see cref="string" />.
        /// </param>
        /// <param name="jobLog">
        /// The job log that may contain both scan and copy log
        ///  entries.<see cref="jobLogType" />.
        /// </param>

        public void SubmitJobLog(Guid assetId, string logType, jobLogType jobLog)
        {
            // The whole body is guarded, so any failure in building or sending a job event is
            // logged and swallowed. The caller gets no error back.
            var methodName = nameof(SolvimexJobAccountingHelper) + "." + nameof(SubmitJobLog);

            try
            {
                // Blocks on the task because the notification path that calls this is synchronous.
                // A fault surfaces as an AggregateException, which the catch below logs by
                // message.
                var session = _sessionService.GetSessionAsync(assetId).Result;
                // Without a session the job is not accounted; it is only logged.
                if (session == null)
                {
                    _logger.Runtime.LogError(
                            Constants.Vendor.All,
                            $"[{methodName}] session for device with asset Id {assetId} not found.");

                    return;
                }

                // The email address is preferred. The username is used when the email is null or
                // empty. A session without a User throws here and is caught below.
                var userId = session.User.EmailAddress;

                if (string.IsNullOrEmpty(userId))
                {
                    userId = session.User.Username;
                }

                // The factory returns null when the access token is empty or the log type is a fax
                // or unknown.
                var jobEvent = _solvimexJobEventFactory.GetSolvimexJobEvent(logType, session.User.AccessToken.AccessToken, jobLog, userId);
                if (jobEvent != null)
                {
                    // Passes both the token string, already placed in the event, and the whole
                    // token object.
                    _solvimexTrackingController.ProcessBeaconData(assetId, jobEvent, session.User.AccessToken);
                    return;
                }

                _logger.Runtime.LogError(
                            Constants.Vendor.All,
                            $"[{methodName}] called with jobEvent object null");

            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(
                       Constants.Vendor.All,
                       $"[{methodName}] called with " + ex.Message);
            }
        }
    }
}
