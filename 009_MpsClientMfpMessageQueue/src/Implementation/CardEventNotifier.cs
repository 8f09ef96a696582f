/*
 * Decides, for each card event, whether the service handles it itself or sends a notification
 * toward the device. NotifyCardEventAsync opens a customer context and calls
 * SendNotificationToClients, which first asks ShortCircuitCardEvent. A handled event is marked for
 * deletion in the queue and nothing is sent; otherwise an interlock notification is transmitted
 * for the event's asset. Exceptions from the short-circuit step reach NotifyCardEventAsync and
 * become a false result, while transmission errors are only logged. The actioner and queue actions
 * are Lazy, so they are resolved only when a path first needs them.
 */
using ElteLix.Mps.Client.Mfp;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Mps.Client.Mfp.MessageQueue.Interfaces;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.SignalRHost.Interfaces;
using ElteLix.Mps.Client.Mfp.Types;
using Evritro.Mfp.Services.Lib.Session.Interfaces;

namespace Mps.Client.Mfp.MessageQueue.Implementation
{
    public class CardEventNotifier : ICardEventNotifier
    {
        private const string AccessToken = "AccessToken";
        private const string EmailAddress = "EmailAddress";
        private const string SessionExpirationTime = "SessionExpirationTime";
        private const int SessionRemovalDelayInMinutes = 15;

        private readonly ILogProvider _logger;
        private readonly ICardSwipeTransmitter _cardSwipeTransmitter;
        private readonly Lazy<ICardEventActioner> _cardEventActioner;
        private readonly Lazy<ICardEventActions> _cardEventQueueActions;
        private readonly ISppAuthenticationService _sppAuthenticationService;
        private readonly ISppJobsService _sppJobsService;
        private readonly ISessionService _sessionService;
        private readonly Func<SppCredentials> _createUserInfo;
        private readonly ICustomerContextHelper _customerContextHelper;
        private readonly ISppSettingsService _sppSettingsService;
        private readonly ISecurePullPrintEnvironment _sppEnvironment;
        private readonly ISignInTelemetryHelper _signInTelemetryHelper;

        public CardEventNotifier(
            ILogProvider logger,
            ISessionService sessionService,
            Func<SppCredentials> createUserInfo,
            ICardSwipeTransmitter cardSwipeTransmitter,
            Lazy<ICardEventActioner> cardEventActioner,
            Lazy<ICardEventActions> cardEventQueueActions,
            ISppAuthenticationService sppAuthenticationService,
            ISppJobsService sppJobsService,
            ICustomerContextHelper customerContextHelper,
            ISppSettingsService sppSettingsService,
            ISecurePullPrintEnvironment sppEnvironment,
            ISignInTelemetryHelper signInTelemetryHelper)
        {
            _logger = logger;
            _sessionService = sessionService;
            _createUserInfo = createUserInfo;
            _cardSwipeTransmitter = cardSwipeTransmitter;

            _cardEventActioner = cardEventActioner;
            _cardEventQueueActions = cardEventQueueActions;

            _sppAuthenticationService = sppAuthenticationService;
            _sppJobsService = sppJobsService;
            _customerContextHelper = customerContextHelper;
            _sppSettingsService = sppSettingsService;
            _sppEnvironment = sppEnvironment;
            _signInTelemetryHelper = signInTelemetryHelper;
        }

        public async Task<bool> NotifyCardEventAsync(CardEventMessage msg)
        {
            var methodName = nameof(CardEventNotifier) + "." + nameof(NotifyCardEventAsync);
            _logger.Runtime.LogVerbose(Constants.Vendor.PSCS, $"[{methodName}] called.");


            // With a null message the context is opened for Guid.Empty; the log line inside the
            // try then throws, so the result is false.
            using (_customerContextHelper.BeginCustomerContext(msg?.CardReaderEvent.CustomerId ?? Guid.Empty))
            {
                try
                {
                    _logger.Runtime.LogVerbose(Constants.Vendor.PSCS, $"[{methodName}] Notifying clients of CardEvent for {msg.CardReaderEvent.EventType}, {msg.CardReaderEvent.CardId}.");

                    await SendNotificationToClients(msg);

                    // True only means that no exception reached this method; it does not show
                    // whether a notification was transmitted or the event was short-circuited.
                    return true;
                }
                catch (Exception ex)
                {
                    _logger.Runtime.LogError(Constants.Vendor.PSCS, ex, $"Exception during CardEventNotifier in [{methodName}]. assetId: {msg?.CardReaderEvent?.AssetId}, customerId: {msg?.CardReaderEvent?.CustomerId}");
                    return false;
                }
            }
        }

        // Applies all event handling decisions in a single place.
        // Uses HP custom workflows to support MFP handling(s).

        private async Task SendNotificationToClients(CardEventMessage msg)
        {
            var methodName = nameof(CardEventNotifier) + "." + nameof(SendNotificationToClients);

            // Attempt to process card event and complete interlock flow on cloud.
            // Always remove and never propagate to client.

            if (await ShortCircuitCardEvent(msg))
            {
                // The handled message is marked for deletion by its idempotent id, and the method
                // returns before any transmission is attempted.
                _cardEventQueueActions.Value.MarkMessageForDeletion(msg.IdempotentId);
                return;
            }

            // Defensive step to avoid reference null warnings in static code analysis.

            if (_cardSwipeTransmitter != null)
            {
                try
                {
                    // Only the asset id goes to the transmitter; no other event data is part of
                    // the notification.
                    TransmitInterlockNotification(msg.CardReaderEvent.AssetId);
                }
                catch (Exception e)
                {
                    _logger.Runtime.LogError(Constants.Vendor.PSCS, e, $"Exception in {methodName} in TransmitInterlockNotification.");
                }
            }
            else
            {
                // A missing transmitter is logged and nothing is sent, yet no exception is raised,
                // so NotifyCardEventAsync still returns true.
                _logger.Runtime.LogError(Constants.Vendor.PSCS, $"[{methodName}] - [{msg.CardReaderEvent.AssetId}] SignalR connection is down (_cardSwipeTransmitter is null).");
            }
        }

        // Always called prior to send to client. 
        // Returns true if card event is handled by cloud
        // and no further processing is required.
        // False if card event should propagate to client.

        private async Task<bool> ShortCircuitCardEvent(CardEventMessage msg)
        {
            var methodName = nameof(CardEventNotifier) + "." + nameof(ShortCircuitCardEvent);

            var evt = msg.CardReaderEvent;

            // Don't send WJ40 device card events to the client. Release all jobs for the user.

            if (string.Compare(evt.UiType, "WJ40", StringComparison.OrdinalIgnoreCase) == 0 &&
                evt.EventType == "CardSwipe")
            {
                // A CardSwipe whose UiType equals WJ40, compared ignoring case, is handled here.
                // All of the card's jobs are released, and true is returned whether or not the
                // release succeeded, so the device is not notified. An exception from the release
                // propagates to the caller instead.
                _logger.Runtime.LogVerbose(Constants.Vendor.PSCS, $"[{methodName}] Processing CardSwipe for asset {evt.AssetId}. 4-line MFP. Swipe and Release.");
                if (await _cardEventActioner.Value.ReleaseAllJobsForCardIdAsync(evt.CardId, evt.CustomerId, evt.AssetId))
                {
                    _logger.Runtime.LogVerbose(Constants.Vendor.MPSCLOUD, $"[{methodName}] [{evt.CustomerId}] assetId: {evt.AssetId} print jobs released");
                }
                else
                {
                    _logger.Runtime.LogError(Constants.Vendor.MPSCLOUD, $"[{methodName}] [{evt.CustomerId}] assetId: {evt.AssetId} print jobs failed to release");
                }
                return true;
            }

            // Determine if on-premise device should be routed to OXPd secure authentication
            var forceOnPremiseHpHomeDeviceAuthViaOxpd = !_sppEnvironment.IsCloudBasedSiteService &&
                                                       (await _sppSettingsService.GetForceOnPremiseHpHomeDeviceAuthViaOxpdAsync(evt.CustomerId));

            // The customer setting is fetched only when the site service is not cloud based,
            // because && skips the call otherwise. On a cloud-based site service every event
            // except the WJ40 swipe therefore reaches the final false.
            if (forceOnPremiseHpHomeDeviceAuthViaOxpd)
            {
                // Handle CardReaderAttached events
                // OXPd device will be initialized on cloud by SecureJobHandler
                if (evt.EventType == "CardReaderAttached")
                {
                    // Attach events are processed but still return false, so the device is
                    // notified as well; processing errors are logged and do not change that
                    // result.
                    _logger.Runtime.LogVerbose(Constants.Vendor.PSCS, $"[{methodName}] Processing CardReaderAttached for asset {evt.AssetId}. On-premise ForceOnPremiseHpHomeDeviceAuthViaOxpd initialization.");
                    try
                    {
                        await _cardEventActioner.Value.ProcessCardEvent(msg);
                        _logger.Runtime.LogVerbose(Constants.Vendor.MPSCLOUD, $"[{methodName}] [{evt.CustomerId}] assetId: {evt.AssetId} card event processed via OXPd");
                    }
                    catch (Exception e)
                    {
                        _logger.Runtime.LogError(Constants.Vendor.MPSCLOUD, e, $"[{methodName}] [{evt.CustomerId}] assetId: {evt.AssetId} card event processing via OXPd failed");
                    }
                    // Return false because CardReaderAttached causes the device display to show greeting message
                    return false;
                }
                
                // Handle CardSwipe events - process through OXPd on cloud and return true to suppress client notification
                if (evt.EventType == "CardSwipe")
                {
                    _logger.Runtime.LogVerbose(Constants.Vendor.PSCS, $"[{methodName}] Processing CardSwipe for asset {evt.AssetId}. On-premise ForceOnPremiseHpHomeDeviceAuthViaOxpd authentication.");
                    
                    // Starting from an empty result means that a processing exception leads to the
                    // false return below.
                    Dictionary<string, object> result = new Dictionary<string, object>();
                    try
                    {
                        result = await _cardEventActioner.Value.ProcessCardEvent(msg);
                        _logger.Runtime.LogVerbose(Constants.Vendor.MPSCLOUD, $"[{methodName}] [{evt.CustomerId}] assetId: {evt.AssetId} card event processed via OXPd");
                    }
                    catch (Exception e)
                    {
                        _logger.Runtime.LogError(Constants.Vendor.MPSCLOUD, e, $"[{methodName}] [{evt.CustomerId}] assetId: {evt.AssetId} card event processing via OXPd failed");
                    }

                    // Only suppress client notification if OXPd processing was actually successful
                    // Check for ForceOXPdSuccess flag in result
                    if (result.Count > 0 && result.ContainsKey("ForceOXPdSuccess") && (bool)result["ForceOXPdSuccess"])
                    {
                        // Only a ForceOXPdSuccess entry equal to true suppresses the notification.
                        // A result holding ForceOXPdSuccess false, an empty result, or a call that
                        // threw all fall through to false, and the device is notified.
                        return true;
                    }
                }
            }

            // Events of other types, and forced-mode swipes without a success flag, go on to the
            // device.
            return false;
        }

        private void TransmitInterlockNotification(Guid assetId)
        {
            var methodName = nameof(CardEventNotifier) + "." + nameof(TransmitInterlockNotification);

            try
            {
                _logger.Runtime.LogVerbose(Constants.Vendor.PSCS,
                    $"[{methodName}] [{assetId}] " +
                    $"Sending push notification to device");
                // Transmitter exceptions are logged here and not rethrown, so the caller's
                // surrounding catch never receives them.
                _cardSwipeTransmitter.TransmitInterlockNotification(assetId);
            }
            catch (Exception e)
            {
                _logger.Runtime.LogError(Constants.Vendor.PSCS, e, $"Exception caught in [{methodName}].");
            }
        }


    }
}
