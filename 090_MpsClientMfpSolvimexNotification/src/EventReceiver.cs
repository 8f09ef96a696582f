using Mps.Client.Mfp.Solvimex.JobTracking;
using Mps.Client.Mfp.Solvimex.Notification.Interface;
using Evritro.Mfp.Services.Lib.Session;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Web;
using MfpInterfaces = ElteLix.Mps.Client.Mfp.Interfaces;
using Constants = ElteLix.Mps.Client.Mfp.Constants;
using Solvimex.Sdk.EventService;
using Solvimex.Sdk.Interfaces;

namespace Mps.Client.Mfp.Solvimex.Notification
{
    /// <summary>
    /// EventReceiver Service to CallBackEventNotification.
    /// </summary>
    /// <seealso cref="EventServicePortTypeCallback" />
    public class EventReceiver : EventServicePortTypeCallback
    {
        private const string LogOut = "LogOut";
        private const string CardReading = "CardReading";
        private const string AssetIdKey = "assetId";
        private const string RemoteEndpointMessagePropertyKey =
            "System.ServiceModel.Channels.RemoteEndpointMessageProperty";

        private readonly MfpInterfaces.ILogProvider _logger;
        private readonly ISessionService _sessionService;
        private readonly ISolvimexSdkService _solvimexSdkService;
        private readonly IUserEventHandler _userEventHandler;
        private readonly ArgumentNullException _argumentNullException;
        private readonly ISolvimexJobAccountingHelper _solvimexJobAccountingHelper;

        /// <summary>
        /// Initializes a new instance
        /// of the <see cref="EventReceiver"/> class.
        /// </summary>
        /// <param name="logger">Log provider</param>
        /// <param name="sessionService">
        ///     The session service. <see cref="ISessionService"/>
        /// </param>
        /// <param name="solvimexSdkService">
        /// The solvimex sdk service..<see cref="ISolvimexSdkService"/>
        /// </param>
        /// <param name="userEventHandler">
        ///     The User Event Handler<see cref="IUserEventHandler"/>
        /// </param>
        /// <param name="argumentNullException">
        ///     Argument Null Exception <see cref="ArgumentNullException"/>
        /// </param>
        /// <param name="solvimexJobAccountingHelper">
        /// The Solvimex Job Accounting Helper<see cref="ISolvimexJobAccountingHelper"/>
        /// </param>
        public EventReceiver(
            MfpInterfaces.ILogProvider logger,
            ISessionService sessionService,
            ISolvimexSdkService solvimexSdkService,
            IUserEventHandler userEventHandler,
            ArgumentNullException argumentNullException,
            ISolvimexJobAccountingHelper solvimexJobAccountingHelper)
        {
            _logger = logger;
            _sessionService = sessionService;
            _solvimexSdkService = solvimexSdkService;
            _userEventHandler = userEventHandler;
            _argumentNullException = argumentNullException;
            _solvimexJobAccountingHelper = solvimexJobAccountingHelper;
        }

        /// <summary>
        /// deviceEventNotification is called when the MFP sent an notification
        /// about device according to the DeviceAuxiliaryEvent that the
        /// subscription was done.
        /// </summary>
        /// <param name="eventInfo">Device notification details
        ///    for this IP Address subscription.</param>
        public void deviceEventNotification(deviceEventNotification1 eventInfo)
        {
            var methodName = $"{nameof(EventReceiver)}.{nameof(deviceEventNotification)}";
            _logger.Runtime.LogVerbose(Constants.Vendor.All, $"[{methodName}] called");
        }

        /// <summary>
        /// userEventNotification is called when the MFP sent an notification
        /// about user according to the UserEvent
        /// that the subscription was done.
        /// </summary>
        /// <param name="eventNotification">User notification details
        ///  for this IP Address subscription.</param>
        public async void userEventNotification(userEventNotification1 eventNotification)
        {
            var methodName = $"{nameof(EventReceiver)}.{nameof(userEventNotification)}";
            _logger.Runtime.LogVerbose(Constants.Vendor.All, $"[{methodName}] called");

            try
            {
                var assetId = GetAssetIdFromRequest();
                var ipAddress = GetIpAddressFromRequest();
                var session = await _sessionService.GetSessionAsync(assetId);

                if (IsCardSwipeEvent(eventNotification))
                {
                    var cardId
                        = eventNotification.userEventNotification.UserEvent.CardInformation;

                    await _userEventHandler.HandleCardSwipeEventAsync(
                        assetId,
                        session,
                        cardId,
                        ipAddress);
                }
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(
                    Constants.Vendor.All,
                    ex,
                    $"Exception caught in [{methodName}] " + ex.Message);
            }
        }

        /// <summary>
        /// workflowEventNotification is called when the MFP sent an
        /// notification about workflow according to the WorkflowEvent that
        /// the subscription was done.
        /// </summary>
        /// <param name="eventInfo">Device notification details
        /// for this IP Address subscription.</param>
        public void workflowEventNotification(workflowEventNotification1 eventInfo)
        {
            var methodName = $"{nameof(EventReceiver)}.{nameof(workflowEventNotification)}";
            _logger.Runtime.LogVerbose(Constants.Vendor.All, $"[{methodName}] called");
        }

        /// <summary>
        /// logEventNotification is called when the MFP sent an notification
        /// about log according to the LogEvent thatthe subscription was done.
        /// </summary>
        /// <param name="eventInfo">
        /// log notification details for this IP Address subscription.</param>
        public void logEventNotification(logEventNotification1 eventInfo)
        {
            const string methodName = nameof(EventReceiver) + "." + nameof(logEventNotification);
            _logger.Runtime.LogVerbose(Constants.Vendor.All, $"[{methodName}] called");

            var assetId = GetAssetIdFromRequest();
            _solvimexJobAccountingHelper.SubmitJobLog(assetId,
                eventInfo.logEventNotification.LogEvent.Name,
                eventInfo.logEventNotification.LogEvent.Log.OperationLog.JobLog);
        }

        /// <summary>
        /// credentialEventNotification is called when the MFP sent an
        /// notification about credential according to the CredentialEvent
        /// that the subscription was done.
        /// </summary>
        /// <param name="eventInfo">Device notification details
        /// for this IP Address subscription.</param>
        public void credentialEventNotification(
          credentialEventNotification1 eventInfo)
        {
            var methodName = $"{nameof(EventReceiver)}.{nameof(credentialEventNotification)}";
            _logger.Runtime.LogVerbose(Constants.Vendor.All, $"[{methodName}] called");
        }

        private bool IsCardSwipeEvent(userEventNotification1 eventNotification)
        {
            return eventNotification.userEventNotification.UserEvent.Name == CardReading;
        }

        private Guid GetAssetIdFromRequest()
        {
            const string methodName = nameof(EventReceiver) + "." + nameof(GetAssetIdFromRequest);

            // The address the request was sent to; Mono's Via has no query.
            var query = HttpUtility.ParseQueryString(
                OperationContext.Current.IncomingMessageHeaders.To.Query);

            var assetIdString = query.Get(AssetIdKey);

            if (assetIdString == null)
            {
                _logger.Runtime.LogError(Constants.Vendor.All,
                    $"[{methodName}] assetId query param is null.");
                throw _argumentNullException;
            }

            return Guid.Parse(assetIdString);
        }

        private string GetIpAddressFromRequest()
        {
            string ipAddress = null;

            if (OperationContext.Current.IncomingMessageProperties.TryGetValue(
                RemoteEndpointMessagePropertyKey,
                out object messageProperty))
            {
                ipAddress = ((RemoteEndpointMessageProperty)messageProperty).Address;
            }

            return ipAddress;
        }
    }
}
