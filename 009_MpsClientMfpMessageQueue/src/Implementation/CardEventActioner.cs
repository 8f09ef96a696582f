using global::Service.Commons.Helpers;
using Mps.Client.Mfp.MessageQueue.Interfaces;
using Mps.Client.Mfp.SecureJobIndexerProxy;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.SignalRHost.Interfaces;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Service.Commons.Model;
using Newtonsoft.Json;
using Evritro.Mfp.Services.Lib.Session;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Evritro.Mps.MfpHpAccessoriesCallbackService.Interfaces;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using ElteLix.Mps.Client.Mfp.AssetTokenValidator.Interfaces;
using OXPd.Helpers;
using OXPd.Domain.ServiceDiscovery;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Types;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Constants = ElteLix.Mps.Client.Mfp.Constants;
using System.Globalization;
using Mps.Client.Mfp.Service.Commons.Web.Interfaces;

namespace Mps.Client.Mfp.MessageQueue.Implementation
{
    public class CardEventActioner : ICardEventActioner, IPushMessageActioner
    {
        private const string AccessToken = "AccessToken";
        private const string EmailAddress = "EmailAddress";
        private const string SessionExpirationTime = "SessionExpirationTime";
        private const int SessionRemovalDelayInMinutes = 15;
        private readonly ILogProvider _logger;
        private readonly ICardSwipeTransmitter _cardSwipeTransmitter;
        private readonly ISppAuthenticationService _sppAuthenticationService;
        private readonly ISppJobsService _sppJobsService;
        private readonly ISessionService _sessionService;
        private readonly Func<SppCredentials> _createUserInfo;
        private readonly ICustomerContextHelper _customerContextHelper;
        private AuthenticationProxyFactory _authenticationProxyFactory;
        private readonly ISppSettingsService _sppSettingsService;
        private UIConfigurationProxyFactory _UIConfigurationProxyFactory;
        private readonly ISecurePullPrintEnvironment _sppEnvironment;
        private readonly ISignInTelemetryHelper _signInTelemetryHelper;
        private readonly IEnumerable<IVendorSpecificUserMetadataProvider> _vendorSpecificUserMetadataProvider;
        private readonly IAssetTokenValidator _assetTokenValidator;
        private readonly IBasicAuthHeaderParser _authHeaderParser;
        private Func<CardEventPushMessage, Dictionary<string, object>> _prepareInitializationParametersCallback;
        private readonly IMessageQueueMetrics _messageQueueMetrics;
        private readonly IClientStateSettingsResolver _clientStateSettingsResolver;

        public CardEventActioner(ILogProvider logger,
            ISessionService sessionService,
            Func<SppCredentials> createUserInfo,
            ICardSwipeTransmitter cardSwipeTransmitter,
            ISppAuthenticationService sppAuthenticationService,
            ISppJobsService sppJobsService,
            ICustomerContextHelper customerContextHelper,
            ISppSettingsService sppSettingsService,
            ISecurePullPrintEnvironment sppEnvironment,
            ISignInTelemetryHelper signInTelemetryHelper,
            IBasicAuthHeaderParser authHeaderParser,
            System.Collections.Generic.IEnumerable<IVendorSpecificUserMetadataProvider> vendorSpecificUserMetadataProvider,
            IAssetTokenValidator assetTokenValidator,
            IMessageQueueMetrics messageQueueMetrics,
            IClientStateSettingsResolver clientStateSettingsResolver)
        {
            _logger = logger;
            _sessionService = sessionService;
            _createUserInfo = createUserInfo;
            _cardSwipeTransmitter = cardSwipeTransmitter;
            _sppAuthenticationService = sppAuthenticationService;
            _sppJobsService = sppJobsService;
            _customerContextHelper = customerContextHelper;
            _sppSettingsService = sppSettingsService;
            _sppEnvironment = sppEnvironment;
            _signInTelemetryHelper = signInTelemetryHelper;
            _authHeaderParser = authHeaderParser;
            _vendorSpecificUserMetadataProvider = vendorSpecificUserMetadataProvider;
            _assetTokenValidator = assetTokenValidator;
            _authenticationProxyFactory = new AuthenticationProxyFactory();
            _messageQueueMetrics = messageQueueMetrics;
            _clientStateSettingsResolver = clientStateSettingsResolver;
        }

        public bool CanHandle(IPushMessage message) => message is CardEventPushMessage;

        /// <summary>
        /// Short-circuits WJ40 proximity card readers for card swipe events by releasing print jobs directly,
        /// bypassing the Redis outbound queue Lua processor.
        /// </summary>
        public async Task<bool> ShortCircuitAsync(IPushMessage message)
        {
            const string methodName = nameof(CardEventActioner) + "." + nameof(ShortCircuitAsync);

            if (!(message is CardEventPushMessage msg))
                return false;

            var evt = msg.CardReaderEvent;

            // Order matters: a WJ40 swipe is handled here and never reaches the OXPd on-prem
            // check. Returning false leaves the message to normal processing.
            if (await HandleWj40IfApplicableAsync(msg, evt, methodName))
                return true;

            if (await HandleOxpdOnPremIfApplicableAsync(msg, evt, methodName))
                return true;

            return false;
        }

        /// <summary>
        /// Casts without checking, so a message that is not a CardEventPushMessage throws
        /// InvalidCastException. Callers are expected to check CanHandle first.
        /// </summary>
        public async Task<Dictionary<string, object>> ActionAsync(IPushMessage message) => await ProcessCardEvent((CardEventPushMessage)message);

        /// <summary>
        /// OXpd authUI flow
        ///
        ///  HP Lock  --------------- signInWithLockedContext- -->   ClientOne app
        ///     |                                                        |
        ///     | 2- signInWithLockedContext.result <--SignInToService --| 3- sppAuthenticationService.signIn
        ///     |                                                        |
        ///     |                                                        |
        /// ClientAccessory  ---- 1- accessory:cardReader:cardSwipe -->_cardSwipeTransmitter
        ///                                                              |
        ///                                                              | 0- CardswipeAction
        ///                                                              |
        ///                                                           CardEventActioner
        /// </summary>
        public async Task<Dictionary<string, object>> ProcessCardEvent(CardEventPushMessage message)
        {
            using (_customerContextHelper.BeginCustomerContext(message.CardReaderEvent.CustomerId))
            {
                try
                {
                    // Begin and Complete are both counted for every call that gets past context
                    // setup, and Failure only when the implementation throws. Begin therefore
                    // equals Complete.
                    _messageQueueMetrics.IncrementProcessCardEventBegin();
                    return await ProcessCardEventImplementation(message);
                }
                catch (Exception e)
                {
                    // Exceptions from the implementation are logged and not rethrown, so callers
                    // receive the empty dictionary below instead.
                    _logger.Runtime.LogError(Constants.Vendor.MPS_UI, e, $"Exception caught in [{nameof(CardEventActioner)}.{nameof(ProcessCardEvent)}] assetId: {message.CardReaderEvent.AssetId}");
                    _messageQueueMetrics.IncrementProcessCardEventFailure();
                }
                finally
                {
                    _messageQueueMetrics.IncrementProcessCardEventComplete();
                }
                // Return an empty dictionary from errors because the consumers do not handle null results.
                return new Dictionary<string, object>();
            }
        }

        private async Task<Dictionary<string, object>> ProcessCardEventImplementation(CardEventPushMessage message)
        {
            const string methodName = nameof(CardEventActioner) + "." + nameof(ProcessCardEventImplementation);
            var cardReaderEvent = message.CardReaderEvent;

            switch (cardReaderEvent.EventType)
            {
                case "CardSwipe":
                    {
                        _logger.Runtime.LogVerbose(Constants.Vendor.HP, $"[{methodName}] Processing CardSwipe for {cardReaderEvent.CardId}.");
                        _messageQueueMetrics.IncrementProcessSwipeEventSwipeReceived();
                        return await ProcessSwipeEvent(message);
                    }
                case "CardReaderAttached":
                    {
                        _logger.Runtime.LogVerbose(Constants.Vendor.HP, $"[{methodName}] Processing CardReaderAttached for asset {cardReaderEvent.AssetId}.");
                        _messageQueueMetrics.IncrementProcessCardReaderAttachedEventReceived();

                        // When a CardReaderAttached event is received, this indicates that the reader has been reset
                        // (e.g., device restart or reader reset), so clear the stale AccessoryContextId from the session.
                        await ClearAccessoryContextIdInSession(cardReaderEvent.AssetId);

                        // The callback is optional. Without one, or if it returns null, the attach
                        // result is an empty dictionary.
                        var result = _prepareInitializationParametersCallback != null
                            ? _prepareInitializationParametersCallback(message)
                            : new Dictionary<string, object>();

                        // Ensure result is never null; prevents downstream errors in message queue handling.
                        if (result == null)
                        {
                            result = new Dictionary<string, object>();
                        }
                        _messageQueueMetrics.IncrementProcessCardReaderAttachedEventComplete();
                        return result;
                    }
                case "CardReaderDetached":
                    {
                        _logger.Runtime.LogVerbose(Constants.Vendor.HP, $"[{methodName}] Processing CardReaderDetached for asset {cardReaderEvent.AssetId}.");
                        _messageQueueMetrics.IncrementProcessCardReaderDetachedEventReceived();
                        await ClearAccessoryContextIdInSession(cardReaderEvent.AssetId);
                        _messageQueueMetrics.IncrementProcessCardReaderDetachedEventComplete();
                        return new Dictionary<string, object>
                        {
                            { "AssetId", cardReaderEvent.AssetId },
                            { "Timestamp", DateTime.UtcNow },
                            { "Status", "Processed" }
                        };
                    }
                // Event types are matched exactly and case-sensitively. Any other spelling lands
                // here with Status "Unhandled", not an empty result.
                default:
                    {
                        // Event type is unhandled – hand back something sensible.
                        return new Dictionary<string, object>
                        {
                            { "AssetId", cardReaderEvent.AssetId },
                            { "Timestamp", DateTime.UtcNow },
                            { "Status", "Unhandled" }
                        };
                    }
            }
        }


        // ---------------------------------------------------------------
        // ShortCircuit helpers
        // ---------------------------------------------------------------

        /// <summary>
        /// If the card reader UI type is WJ40 and the event is a CardSwipe, releases all print jobs
        /// for the card and returns true to signal short-circuit. Otherwise returns false.
        /// </summary>
        private async Task<bool> HandleWj40IfApplicableAsync(CardEventPushMessage msg, Evritro.Mps.MfpHpAccessoriesCallbackService.Interfaces.CardReaderEvent evt, string methodName)
        {
            // UiType is matched case-insensitively but EventType exactly. WJ40 attach and detach
            // events fall through to the OXPd check.
            if (!string.Equals(evt.UiType, "WJ40", StringComparison.OrdinalIgnoreCase) ||
                evt.EventType != "CardSwipe")
                return false;

            _logger.Runtime.LogVerbose(Constants.Vendor.HP,
                $"[{methodName}] WJ40 CardSwipe for asset {evt.AssetId} — releasing jobs, short-circuiting.");

            if (await ReleaseAllJobsForCardIdAsync(evt.CardId, evt.CustomerId, evt.AssetId))
            {
                _logger.Runtime.LogVerbose(Constants.Vendor.MPS_UI,
                    $"[{methodName}] [{evt.CustomerId}] assetId: {evt.AssetId} print jobs released");
            }
            else
            {
                _logger.Runtime.LogError(Constants.Vendor.MPS_UI,
                    $"[{methodName}] [{evt.CustomerId}] assetId: {evt.AssetId} print jobs failed to release");
            }

            // Returns true even when the release failed, so a WJ40 swipe is never passed on to
            // normal processing. A failed release is only logged.
            return true;
        }

        /// <summary>
        /// Handles OXPd-based on-prem auth (ForceOnPremiseHpHomeDeviceAuthViaOxpd).
        /// CardReaderAttached: runs full init, does not short-circuit (Wpp.Lob must receive the event for HID).
        /// CardSwipe: attempts direct OXpd login, short-circuits if successful.
        /// Returns true if the event was fully handled and should not be processed further.
        /// </summary>
        private async Task<bool> HandleOxpdOnPremIfApplicableAsync(CardEventPushMessage msg, Evritro.Mps.MfpHpAccessoriesCallbackService.Interfaces.CardReaderEvent evt, string methodName)
        {
            // In a cloud-based site service the setting is not read, so OXPd handling never
            // applies there.
            var isOxpdOnPrem = !_sppEnvironment.IsCloudBasedSiteService &&
                               await _sppSettingsService.GetForceOnPremiseHpHomeDeviceAuthViaOxpdAsync(evt.CustomerId);

            if (!isOxpdOnPrem)
                return false;

            if (evt.EventType == "CardReaderAttached")
            {
                // Runs the full attach handling, including the initialization callback, but always
                // returns false, so the event still continues to normal processing.
                return await HandleOxpdCardReaderAttachedAsync(msg, evt, methodName);
            }

            if (evt.EventType == "CardSwipe")
            {
                return await HandleOxpdCardSwipeAsync(msg, evt, methodName);
            }

            return false;
        }

        private async Task<bool> HandleOxpdCardReaderAttachedAsync(CardEventPushMessage msg, Evritro.Mps.MfpHpAccessoriesCallbackService.Interfaces.CardReaderEvent evt, string methodName)
        {
            _logger.Runtime.LogVerbose(Constants.Vendor.HP,
                $"[{methodName}] OXPd CardReaderAttached for asset {evt.AssetId} — running init, not short-circuiting.");
            try
            {
                await ProcessCardEvent(msg);
            }
            catch (Exception e)
            {
                _logger.Runtime.LogError(Constants.Vendor.MPS_UI, e,
                    $"[{methodName}] [{evt.CustomerId}] assetId: {evt.AssetId} OXPd CardReaderAttached processing failed");
            }
            return false;
        }

        private async Task<bool> HandleOxpdCardSwipeAsync(CardEventPushMessage msg, Evritro.Mps.MfpHpAccessoriesCallbackService.Interfaces.CardReaderEvent evt, string methodName)
        {
            _logger.Runtime.LogVerbose(Constants.Vendor.HP,
                $"[{methodName}] OXPd CardSwipe for asset {evt.AssetId} — attempting direct auth.");
            Dictionary<string, object> result;
            try
            {
                result = await ProcessCardEvent(msg);
            }
            catch (Exception e)
            {
                _logger.Runtime.LogError(Constants.Vendor.MPS_UI, e,
                    $"[{methodName}] [{evt.CustomerId}] assetId: {evt.AssetId} OXPd CardSwipe processing failed");
                return false;
            }
            // Only a swipe that reached an on-prem OXPd branch of ProcessSwipeEvent carries
            // "ForceOXPdSuccess". Any other result leaves the event to normal processing,
            // including the empty dictionary returned on error or rejection. A non-bool value
            // under that key would throw on the cast.
            if (result.Count > 0 && result.ContainsKey("ForceOXPdSuccess") && (bool)result["ForceOXPdSuccess"])
            {
                _logger.Runtime.LogVerbose(Constants.Vendor.MPS_UI,
                    $"[{methodName}] [{evt.CustomerId}] assetId: {evt.AssetId} OXPd auth succeeded — short-circuiting.");
                return true;
            }
            return false;
        }

        // ---------------------------------------------------------------
        // Session lifecycle helpers
        // ---------------------------------------------------------------

        private bool IsUserLoggedIn(ISession session)
            => session?.User?.AccessToken != null;


        /// <summary>
        /// Clears user session data, allowing the to be reused by a different user.
        /// </summary>
        /// <param name="session">Session being logged out.</param>
        /// <param name="assetId">The asset id.</param>
        /// <returns>True on success.</returns>
        private async Task<(bool success, ISession updatedSession)> LogUserOutOfSession(ISession session, Guid assetId)
        {
            const string methodName = nameof(CardEventActioner) + "." + nameof(LogUserOutOfSession);
            // A session without an access token has nothing to log out. The original session is
            // returned with false.
            if (session?.User?.AccessToken == null)
            {
                return (false, session);
            }
            try
            {
                var hpSession = HpSession.Convert(session);

                // Username and the metadata values are read before
                // RemoveUserDataAndSaveSessionAsync, because that call clears the user data they
                // come from.
                var username = hpSession.User.Username;
                var userMetaData = new System.Collections.Concurrent.ConcurrentDictionary<string, string>
                {
                    [AccessToken] = session.User.AccessToken.AccessToken,
                    [EmailAddress] = session.User.EmailAddress,
                    [SessionExpirationTime] = DateTime.UtcNow.AddMinutes(SessionRemovalDelayInMinutes).ToString()
                };

                // Cleared before the save so that the persisted record is stored locked.
                hpSession.IsUnlocked = false;
                var updatedSession = await _sessionService.RemoveUserDataAndSaveSessionAsync(hpSession);

                var metadataForMigration = new UserAccountingMetadata
                {
                    AssetId = assetId,
                    Username = username,
                    UserInfo = userMetaData
                };

                // With no HP provider the metadata is not saved, but the logout still reports
                // success because the session was already saved.
                var vendor = _vendorSpecificUserMetadataProvider
                    .FirstOrDefault(p => p.SupportsVendor(Constants.Vendor.HP.ToString()));

                if (vendor == null)
                {
                    _logger.Runtime.LogError(Constants.Vendor.MPS_UI, $"[{methodName}] No Metadata Provider found.");
                }

                // A provider without a handler, or a handler returning no task, skips the save
                // without logging.
                var saveTask = vendor?.GetVendorSpecificHandler()?.SaveUserMetadataInfoInSession(metadataForMigration);
                if (saveTask != null)
                {
                    await saveTask;
                }

                return (true, updatedSession);
            }
            catch (Exception e)
            {
                _logger.Runtime.LogError(Constants.Vendor.MPS_UI, e, "Failed to log user out of session.");
                return (false, session);
            }
        }


        /// <summary>
        /// Updates the IsUnlocked flag in the session.
        /// </summary>
        private async Task<bool> SetUnlockedInSession(ISession session, bool unlocked)
        {
            // Failures are logged and reported as false, never thrown.
            if (session == null)
            {
                return false;
            }

            try
            {
                var hpSession = HpSession.Convert(session);

                hpSession.IsUnlocked = unlocked;
                await _sessionService.SaveSessionAsync(hpSession);
                return true;
            }
            catch (Exception e)
            {
                _logger.Runtime.LogError(Constants.Vendor.MPS_UI, e, $"Failed to set IsUnlocked to {unlocked} in session.");
                return false;
            }
        }

        /// <summary>
        /// Determines whether a card swipe should be handled based on device app state, timestamps,
        /// and alternative authentication mechanisms (OXPd vs callback service).
        ///
        /// Decision tree:
        /// 1. If app is running (AppState=AppLoad) AND swipe timestamp >= app state timestamp → ALLOW (active app handles it)
        /// 2. If ForceOnPremiseHpHomeDeviceAuthViaOxpd is true → ALLOW (device home OXPd auth)
        /// 3. If device supports callbacks AND (logout enabled OR login enabled) → ALLOW (callback service handles it)
        /// 4. Otherwise → DENY (no mechanism available or both operations disabled)
        /// </summary>
        /// <param name="message">Card event message.</param>
        /// <returns>True if the event may be processed, false to ignore.</returns>
        private async Task<bool> CanSwipeBeHandled(CardEventPushMessage message)
        {
            const string methodName = nameof(CardEventActioner) + "." + nameof(CanSwipeBeHandled);
            var assetId = message.CardReaderEvent.AssetId;
            var customerId = message.CardReaderEvent.CustomerId;

            _logger.Runtime.LogVerbose(Constants.Vendor.MPS_UI,
                $"[{methodName}] Evaluating swipe eligibility for asset {assetId}");

            // Without a session the app state cannot be read, so the swipe is denied.
            var session = await _sessionService.GetSessionAsync(assetId);

            if (session == null)
            {
                _logger.Runtime.LogError(Constants.Vendor.MPS_UI,
                    $"[{methodName}] DENIED: Session not found for asset {assetId}. Cannot determine app state.");
                return false;
            }

            // With cloud authentication, a device not provisioned for proximity cards is denied
            // before the app state is looked at.
            if (_sppEnvironment.UseCloudAuthentication)
            {
                // Get SPP capabilities. This ensures that swipes are ignored for devices that have not been provisioned via the "card sign-in" workflow.
                var releaseMethodStatus = await _clientStateSettingsResolver.GetReleaseMethodsStatusAsync(customerId, assetId, session.Device?.Vendor.ToString());
                if (!releaseMethodStatus.ProximityCardEnabled)
                {
                    _logger.Runtime.LogError(Constants.Vendor.MPS_UI, $"[{methodName}] DENIED: Card swipe rejected for asset: {assetId} because it has not been provisioned via the card sign-in workflow.");
                    return false;
                }
            }

            // Extract app state and timestamp from session
            session.AdditionalInfo.TryGetValue("AppStateTimestamp", out var appStateTimestampStr);
            session.AdditionalInfo.TryGetValue("AppState", out var appState);
            var appStateValue = appState ?? "AppClosed"; // Default to AppClosed if not set

            // Parse timestamps
            DateTime.TryParse(appStateTimestampStr, null, DateTimeStyles.RoundtripKind, out var appStateTimestamp);

            session.AdditionalInfo.TryGetValue("SupportsHpCallbackOperations", out var supportsCallbackOperationsStr);
            // Only "true" or "false" (any case) parse. A missing or other value counts as no
            // callback support.
            var supportsCallback = bool.TryParse(supportsCallbackOperationsStr, out var supportsCallbackBool) && supportsCallbackBool;

            // A message without CreationTime is treated as the oldest possible swipe.
            var swipeTimestamp = (message.CreationTime ?? DateTime.MinValue).ToUniversalTime();

            _logger.Runtime.LogVerbose(Constants.Vendor.MPS_UI,
                $"[{methodName}] State check for asset {assetId}: " +
                $"AppState={appStateValue}, " +
                $"AppStateTimestamp={appStateTimestamp:o}, " +
                $"SwipeTimestamp={swipeTimestamp:o}, " +
                $"SupportsCallback={supportsCallback}");

            // Step 1: Check if app is running and swipe is newer than last appState
            if (appStateValue == "AppLoad" && swipeTimestamp >= appStateTimestamp)
            {
                _logger.Runtime.Log(Constants.Vendor.MPS_UI,
                    $"[{methodName}] ALLOWED: App is running (AppLoad state). " +
                    $"Swipe will be processed by active app. Asset: {assetId}");
                return true;
            }

            if (appStateValue == "AppLoad")
            {
                _logger.Runtime.LogVerbose(Constants.Vendor.MPS_UI,
                    $"[{methodName}] App is in AppLoad state but swipe timestamp ({swipeTimestamp:o}) " +
                    $"is before app state timestamp ({appStateTimestamp:o}). " +
                    "This is likely a stale swipe. Checking other conditions...");
            }
            else
            {
                _logger.Runtime.LogVerbose(Constants.Vendor.MPS_UI,
                    $"[{methodName}] App is NOT running (state={appStateValue}). " +
                    "Checking if device home authentication is available...");
            }

            // Step 2: Check if device home authentication (OXPd) is available and enabled
            var forceOxpdEnabled = await _sppSettingsService.GetForceOnPremiseHpHomeDeviceAuthViaOxpdAsync(customerId);
            // OXPd handling is available only when the site service is not cloud-based.
            var isOxpdAvailable = !_sppEnvironment.IsCloudBasedSiteService; // OXPd only on-prem

            if (forceOxpdEnabled && isOxpdAvailable)
            {
                _logger.Runtime.Log(Constants.Vendor.MPS_UI,
                    $"[{methodName}] ALLOWED: ForceOnPremiseHpHomeDeviceAuthViaOxpd is enabled. " +
                    $"Device home OXPd authentication will handle this swipe. Asset: {assetId}");
                return true;
            }

            if (forceOxpdEnabled && !isOxpdAvailable)
            {
                _logger.Runtime.LogVerbose(Constants.Vendor.MPS_UI,
                    $"[{methodName}] ForceOXPd setting is enabled but environment is cloud-based. " +
                    "Cannot use OXPd authentication. Checking callback capability...");
            }

            // Step 3: Check if device supports callback operations and at least one operation is enabled
            if (!supportsCallback)
            {
                _logger.Runtime.Log(Constants.Vendor.MPS_UI,
                    $"[{methodName}] DENIED: Device does not support callback operations " +
                    $"and app is not running. No mechanism available to process swipe. Asset: {assetId}");
                return false;
            }

            // Both settings are read only when callbacks are supported. The swipe is denied only
            // when login and logout are both disabled.
            var isCallbackLogoutDisabled = await _sppSettingsService.GetHpCallbackLogoutDisabledAsync(customerId);
            var isCallbackLoginDisabled = await _sppSettingsService.GetHpCallbackLoginDisabledAsync(customerId);

            if (isCallbackLogoutDisabled && isCallbackLoginDisabled)
            {
                _logger.Runtime.Log(Constants.Vendor.MPS_UI,
                    $"[{methodName}] DENIED: Device supports callbacks but BOTH login and logout are disabled. " +
                    $"No authentication mechanism available. Asset: {assetId}");
                return false;
            }

            if (isCallbackLogoutDisabled)
            {
                _logger.Runtime.LogVerbose(Constants.Vendor.MPS_UI,
                    $"[{methodName}] Callback logout is disabled, but login is enabled. Swipe will be allowed.");
            }
            else if (isCallbackLoginDisabled)
            {
                _logger.Runtime.LogVerbose(Constants.Vendor.MPS_UI,
                    $"[{methodName}] Callback login is disabled, but logout is enabled. Swipe will be allowed.");
            }

            _logger.Runtime.Log(Constants.Vendor.MPS_UI,
                $"[{methodName}] ALLOWED: Device supports callbacks and at least one operation (login or logout) is enabled. " +
                $"Callback service will process this swipe. Asset: {assetId}");
            return true;
        }

        /// <summary>
        /// Given a card reader event, swaps the session information if the event comes from a device that's distinct
        /// from the current session.
        /// </summary>
        /// <param name="message">Card event message to handle.</param>
        /// <returns>Credentials and action results from the session.</returns>
        private async Task<Dictionary<string, object>> ProcessSwipeEvent(CardEventPushMessage message)
        {
            const string methodName = nameof(CardEventActioner) + "." + nameof(ProcessSwipeEvent);
            var credentialsFromSession = new Dictionary<string, object>();
            var evt = message.CardReaderEvent;
            try
            {
                // Read before the eligibility check. CanSwipeBeHandled loads its own copy, and
                // this one is what login and logout act on.
                var session = await _sessionService.GetSessionAsync(evt.AssetId);

                if (!await CanSwipeBeHandled(message))
                {
                    _messageQueueMetrics.IncrementProcessSwipeEventSwipeRejected();
                    _logger.Runtime.LogVerbose(Constants.Vendor.MPS_UI, $"[{methodName}] Ignoring swipe for assetId: {evt.AssetId} based on session context.");
                    // A rejected swipe yields an empty dictionary, so it cannot trigger an OXPd
                    // short-circuit.
                    return new Dictionary<string, object>();
                }

                var wasLoggedOut = false;
                if (IsUserLoggedIn(session))
                {
                    // "Action" is set before the attempt, so it is present even when the logout
                    // fails. "ActionSuccess" is added only on success.
                    credentialsFromSession["Action"] = "Logout";

                    // Get the current appState to determine how to handle the logout
                    session.AdditionalInfo.TryGetValue("AppState", out var appState);
                    var appStateValue = appState ?? "AppClosed"; // Default to AppClosed if not set

                    _logger.Runtime.Log(Constants.Vendor.MPS_UI, $"[{methodName}] Swipe triggered logout. Current AppState: {appStateValue}");

                    // If AppState is AppLoad, we should skip the logout and just pass the event along.
                    if (appStateValue != "AppLoad")
                    {
                        var (success, updatedSession) = await LogUserOutOfSession(session, evt.AssetId);
                        if (success)
                        {
                            credentialsFromSession["ActionSuccess"] = true;
                            wasLoggedOut = true;
                            _logger.Runtime.LogVerbose(Constants.Vendor.MPS_UI, $"[{methodName}] User logged out of session successfully. AssetId: {evt.AssetId}");
                            // Later steps and the returned credentials use the record with the
                            // user data removed.
                            session = updatedSession;
                        }
                        else
                        {
                            _logger.Runtime.LogError(Constants.Vendor.MPS_UI, $"[{methodName}] Failed to log user out of session. AssetId: {evt.AssetId}");
                        }
                    }
                    else
                    {
                        // If application is running, we skip the session logout. This is so the swipe may be processed by the app, which would perform a logout.
                        wasLoggedOut = true;
                        // In AppLoad the session is left untouched. The credentials built below
                        // still carry the current user's fields and access token, and only CardId
                        // is nulled through wasLoggedOut.
                        credentialsFromSession["ActionSuccess"] = true;
                        _logger.Runtime.LogVerbose(Constants.Vendor.MPS_UI, $"[{methodName}] App is in AppLoad state, skipping session logout. AssetId: {evt.AssetId}");
                    }

                    // The OXPd logout is attempted even when the local logout failed.
                    var isOxpdOnPrem = !_sppEnvironment.IsCloudBasedSiteService && await _sppSettingsService.GetForceOnPremiseHpHomeDeviceAuthViaOxpdAsync(evt.CustomerId);
                    if (isOxpdOnPrem)
                    {
                        _logger.Runtime.LogVerbose(Constants.Vendor.HP, $"[{methodName}] Forcing OXPd logout for device {evt.DeviceIpAddress}.");
                        var forceOXPdSuccess = await ForceOXPdCardSwipeProcessorLogoutAsync(HpSession.Convert(session), evt.DeviceIpAddress);
                        if (!forceOXPdSuccess)
                        {
                            _logger.Runtime.LogError(Constants.Vendor.MPS_UI, $"[{methodName}] OXPd logout failed for device {evt.DeviceIpAddress}.");
                        }

                        credentialsFromSession["ForceOXPdSuccess"] = forceOXPdSuccess;
                        // Incremented whether or not forceOXPdSuccess is true.
                        _messageQueueMetrics.IncrementProcessSwipeEventForceOXPdLogoutSuccess();
                    }

                    if (wasLoggedOut)
                    {
                        _messageQueueMetrics.IncrementProcessSwipeEventLogoutSuccess();
                    }
                }
                else
                {
                    credentialsFromSession["Action"] = "Login";

                    // The measured time covers only AuthenticateToSession and is what the sign-in
                    // telemetry reports.
                    var ((isLoggedIn, loggedInSession), signInTimeTaken) = await TimingHelper.TimeAsync(() =>
                        AuthenticateToSession(evt.CustomerId, evt.AssetId, evt.CardId, session));

                    if (isLoggedIn)
                    {
                        credentialsFromSession["ActionSuccess"] = true;
                        session = loggedInSession;

                        var isOxpdOnPrem = !_sppEnvironment.IsCloudBasedSiteService && await _sppSettingsService.GetForceOnPremiseHpHomeDeviceAuthViaOxpdAsync(evt.CustomerId);

                        if (isOxpdOnPrem)
                        {
                            _logger.Runtime.LogVerbose(Constants.Vendor.HP, $"[{methodName}] Forcing OXPd login for device {evt.DeviceIpAddress}.");

                            var loginSuccess = await ForceOXPdCardSwipeProcessorLoginAsync(evt.DeviceIpAddress);
                            if (loginSuccess)
                            {
                                // The boolean result is not checked. A failed save is logged
                                // inside SetUnlockedInSession.
                                await SetUnlockedInSession(loggedInSession, true);
                            }
                            else
                            {
                                _logger.Runtime.LogError(Constants.Vendor.MPS_UI, $"[{methodName}] OXPd login failed for device {evt.DeviceIpAddress}.");
                            }

                            credentialsFromSession["ForceOXPdSuccess"] = loginSuccess;
                            _messageQueueMetrics.IncrementProcessSwipeEventForceOXPdLoginSuccess();
                        }

                        // Telemetry is not awaited, so it neither delays nor fails the swipe
                        // result.
                        _ = _signInTelemetryHelper.PostSignInEventAsync(signInTimeTaken, evt.CustomerId, loggedInSession.Device.Vendor);
                        _messageQueueMetrics.IncrementProcessSwipeEventLoginSuccess();
                    }
                }

                // After a logout (or an AppLoad skip) CardId is null. Otherwise it is the
                // session's card id, falling back to the swiped id. After a failed login, session
                // is still the pre-swipe record, so the swiped id is usually what is used.
                var cardId = wasLoggedOut ? null : (session?.User?.CardId ?? evt.CardId);

                credentialsFromSession["Credentials"] = new SppCredentials
                {
                    Username = session?.User?.Username,
                    PinCode = session?.User?.PinCode,
                    CardId = cardId,
                    FirstName = session?.User?.FirstName,
                    LastName = session?.User?.LastName,
                    EmailAddress = session?.User?.EmailAddress,
                    HomeFolder = session?.User?.HomeFolder
                };

                // Null after a logout (outside AppLoad) or a failed login.
                credentialsFromSession[AccessToken] = session?.User?.AccessToken?.AccessToken;
            }
            catch (Exception e)
            {
                // Keys already written before the exception stay in the result, so a caller can
                // get "Action" without "Credentials" or "AccessToken". The result is never null.
                _logger.Runtime.LogError(Constants.Vendor.MPS_UI, e, $"Exception caught in [{methodName}] assetId: {message?.CardReaderEvent?.AssetId}");

                _messageQueueMetrics.IncrementProcessSwipeEventFailure();
            }
            finally
            {
                _messageQueueMetrics.IncrementProcessSwipeEventComplete();
            }
            return credentialsFromSession;
        }

        /// <summary>
        /// Persists the HID ordinal range directly to the session for cross-resource consistency.
        /// This ensures HID resources can calculate effective ordinals from the same source of truth
        /// used when CreateSession is eventually called, preventing ordinal mismatches.
        /// </summary>
        private async Task SaveHidOrdinalRangeToSessionAsync(ISession session, Guid assetId, Guid customerId, int startOrdinal, int endOrdinal)
        {
            const string methodName = nameof(CardEventActioner) + "." + nameof(SaveHidOrdinalRangeToSessionAsync);
            try
            {
                // Re-fetch session to ensure we have the latest version before updating
                var latestSession = await _sessionService.GetSessionAsync(assetId);
                if (latestSession == null)
                {
                    _logger.Runtime.LogError(Constants.Vendor.MPS_UI,
                        $"[{methodName}] Session not found for assetId: {assetId}. Cannot save ordinals.");
                    return;
                }

                if (latestSession.AdditionalInfo == null)
                {
                    _logger.Runtime.LogError(Constants.Vendor.MPS_UI,
                        $"[{methodName}] Session.AdditionalInfo is unexpectedly null for asset {session.Device.AssetId}. Cannot save ordinals.");
                    return;
                }

                // Store the HID's desired ordinal range in the session
                latestSession.AdditionalInfo["startOrdinal"] = startOrdinal.ToString();
                latestSession.AdditionalInfo["endOrdinal"] = endOrdinal.ToString();

                // Save the updated session
                await _sessionService.SaveSessionAsync(latestSession);
                _logger.Runtime.Log(Constants.Vendor.MPS_UI, 
                    $"[{methodName}] Saved HID ordinal range [{startOrdinal}, {endOrdinal}] to session for asset {assetId}");
            }
            catch (Exception e)
            {
                _logger.Runtime.LogError(Constants.Vendor.MPS_UI, e, $"[{methodName}] Failed to save HID ordinal range to session");

            }
        }

        /// <summary>
        /// Authenticates and logs in the user by swapping in their session if currently logged out,
        /// or logging out first (removing device details and access token from session) if
        /// logged in as someone else.
        /// </summary>
        /// <param name="assetId">Asset id.</param>
        /// <param name="customerId">Customer id.</param>
        /// <param name="cardId">Id from the card swipe event, which should be a JWT containing security identity.</param>
        /// <param name="oldSession">User's previous session.</param>
        /// <returns>A tuple containing credentials and whether it was successful.</returns>
        private async Task<(bool, ISession)> AuthenticateToSession(Guid customerId, Guid assetId, string cardId, ISession oldSession)
        {
            const string methodName = nameof(CardEventActioner) + "." + nameof(AuthenticateToSession);

            var newSession = _sessionService.CreateSession(customerId, assetId);

            try
            {
                // The existing record's user data is removed and saved before the card is checked,
                // so an unregistered card still leaves the device with no user data stored.
                if (oldSession != null)
                {
                    newSession = await _sessionService.RemoveUserDataAndSaveSessionAsync(oldSession);
                }
                else
                {
                    newSession = await CreateAndInsertSession(customerId, assetId, cardId);
                }
                if (newSession == null)
                {
                    _logger.Runtime.LogError(Constants.Vendor.MPS_UI, $"[{methodName}] assetId: {assetId} unable to create session, aborting");
                    return (false, null);
                }

                var accessToken = await _sppAuthenticationService.GetAccessTokenForCardAsync(cardId, customerId, assetId);

                // The unregistered session is returned unsaved, and ProcessSwipeEvent does not use
                // the session of a failed login.
                if (accessToken == null)
                {
                    _logger.Runtime.LogVerbose(Constants.Vendor.MPS_UI, $"[{methodName}] no access token acquired for cardId: {cardId} - card is unregistered");
                    var unregisteredSession = _sessionService.CreateSession(customerId, assetId);
                    unregisteredSession.User.CardId = cardId;
                    unregisteredSession.User.AccessToken = null;
                    return (false, unregisteredSession);
                }

                _logger.Runtime.LogVerbose(Constants.Vendor.MPS_UI, $"[{methodName}] access token acquired for cardId: {cardId}");

                var sppCredentials = await _sppAuthenticationService.GetCredentialsFromAccessTokenAsync(accessToken, assetId);
                // The swiped card id replaces whatever the credentials carried.
                sppCredentials.CardId = cardId;

                // The session could have been unlocked/deleted by the UI timeout handler or lock auto-release handler.
                var currentSession = await _sessionService.GetSessionAsync(assetId);
                if (currentSession == null)
                {
                    _logger.Runtime.LogError(Constants.Vendor.MPS_UI, $"[{methodName}] Session was deleted during authentication for assetId: {assetId}");
                    return (false, null);
                }

                // And update the session with the latest access token and user info.
                currentSession.UpdateFromCredentials(sppCredentials);
                // The token is assigned after UpdateFromCredentials, so the saved record carries
                // the token obtained above.
                currentSession.User.AccessToken = accessToken;

                // No need to update the session cookie here, because it's not rendered in a browser,
                // so cookies are entirely irrelevant and we can just save the record directly.
                await _sessionService.SaveSessionAsync(currentSession);

                return (true, currentSession);
            }
            catch (Exception e)
            {
                _logger.Runtime.LogError(Constants.Vendor.MPS_UI, e, $"[{methodName}] Exception during authentication.");
                return (false, null);
            }

        }

        /// <summary>
        /// Creates and inserts a new user session.
        /// </summary>
        /// <param name="customerId">Customer id.</param>
        /// <param name="assetId">Asset id.</param>
        /// <param name="cardId">Card Id.</param>
        /// <returns>A new user session or null.</returns>
        private async Task<ISession> CreateAndInsertSession(Guid customerId, Guid assetId, string cardId)
        {
            var methodName = $"{nameof(CardEventActioner)}.{nameof(CreateAndInsertSession)}";
            _logger.Runtime.LogVerbose(Constants.Vendor.MPS_UI, $"[{methodName}] - {assetId} Creating new session.");
            var newSession = default(ISession);

            try
            {
                // The AccessoryContextId of any existing record is carried into the new session so
                // a fresh login does not lose the reader's accessory context.
                var session = await _sessionService.GetSessionAsync(assetId);
                var accessoryContextId = default(string);
                if (session != null)
                {
                    accessoryContextId = HpSession.Convert(session).AccessoryContextId;
                }

                newSession = _sessionService.CreateSession(customerId, assetId);
                newSession.User.CardId = cardId;
                newSession.User.AuthErrorMessage = string.Empty;
                HpSession.Convert(newSession).AccessoryContextId = accessoryContextId;

                newSession = await _sessionService.SaveSessionAsync(newSession);

                _logger.Runtime.LogVerbose(Constants.Vendor.MPS_UI, $"[{methodName}] created and saved a session for Asset Id: {assetId}");
                
                return newSession;
            }
            catch (Exception e)
            {
                // "allocate" means nothing was created yet. "add" means the save failed. Either
                // way null is returned and AuthenticateToSession aborts.
                var what = newSession == null ? "allocate" : "add";

                _logger.Runtime.LogError(Constants.Vendor.MPS_UI, $"[{methodName}] unable to {what} a session for Asset Id: {assetId} [{e.Message}]");
                return null;
            }
        }


        /// <summary>
        /// Clears the AccessoryContextId in the session for the given asset. We can't persist accessoryContextId values across processes the way we used to. When the lob/device restarts, we need to clear the accessoryContextId in the session for that asset.
        /// </summary>
        /// <param name="assetId">The asset affected by the reader unplugged event.</param>
        public async Task ClearAccessoryContextIdInSession(Guid assetId)
        {
            var session = await _sessionService.GetSessionAsync(assetId);
            // No session means nothing to clear.
            if (session != null)
            {
                var hpSession = HpSession.Convert(session);
                hpSession.AccessoryContextId = null; // Clear the context ID
                await _sessionService.SaveSessionAsync(session);
            }
        }

        /// <summary>
        /// Gets the default HP home screen for a device.
        /// </summary>
        /// <param name="deviceIpAddress">Device IP address.</param>
        /// <returns>The default HP home screen id, e.g. HPC.HomeScreenAppUI.</returns>
        private string GetDefaultHpHomeScreen(string deviceIpAddress)
        {
            var discoveryTree = DiscoveryTreeTranslator.GetOXPdDiscoveryTree(deviceIpAddress);
            _UIConfigurationProxyFactory = new UIConfigurationProxyFactory();
            var proxy = _UIConfigurationProxyFactory.CreateProxy(discoveryTree, deviceIpAddress);
            return proxy.GetDefaultApplication();
        }

        /// <summary>
        /// Forces an OXPd login at the device home screen. OXPd will reserve an authentication context.
        /// If the device is at the default HP home screen and not already locked, this will succeed.
        /// </summary>
        /// <param name="deviceIpAddress">HP device IP address to force OXPd login on.</param>
        /// <returns>True, if OXPd was able to reserver an authentication context.. false otherwise.</returns>
        protected virtual async Task<bool> ForceOXPdCardSwipeProcessorLoginAsync(string deviceIpAddress)
        {
            const string methodName = nameof(CardEventActioner) + "." + nameof(ForceOXPdCardSwipeProcessorLoginAsync);

            try
            {
                var discoveryTree = DiscoveryTreeTranslator.GetOXPdDiscoveryTree(deviceIpAddress);
                // The new factory is stored in the field, so a later logout creates its proxy from
                // it.
                _authenticationProxyFactory = new AuthenticationProxyFactory();
                var authenticationProxy = _authenticationProxyFactory.CreateProxy(discoveryTree, deviceIpAddress);

                try
                {
                    const string hpHomeScreenAppId = "e3e11a81-1c4b-47f1-87f5-4195382694f8";
                    // The proxy call runs on the thread pool so the awaiting caller is not
                    // blocked. Any failure of the call is reported as false and logged at normal
                    // level, not as an error.
                    await Task.Run(() => authenticationProxy.ReserveAuthenticationContext(hpHomeScreenAppId));
                    _logger.Runtime.Log(Constants.Vendor.MPS_UI, $"[{methodName}] logged in by ReserveAuthenticationContext");
                    return true;
                }
                catch (Exception)
                {
                    // Path not taken if we are either not coming from our Native App, and/or if the lock is already in place.
                    // Therefore there is nothing to do.
                    _logger.Runtime.Log(Constants.Vendor.MPS_UI, $"[{methodName}] unable to log in from HP-home screen using ReserveAuthenticationContext. Possibly because we are in our app.");
                    return false;
                }
            }
            catch (Exception e)
            {
                // Reached only when discovery or proxy creation fails, not the reservation itself.
                _logger.Runtime.LogError(Constants.Vendor.MPS_UI, $"[{methodName}] Exception caught while forcing OXPd login. Operation failed", e);
                return false;
            }
        }

        /// <summary>
        /// Forces an OXPd logout at the device. This will release the authentication context before logging out.
        /// If the device is at the default HP home screen and not already logged out, this will succeed.
        /// If we are not at the home screen, this will throw an exception and we'll just release the auth context in our app.
        /// </summary>
        /// <param name="session">Session object.</param>
        /// <param name="deviceIpAddress">HP device IP address to force OXPd login on.</param>
        protected virtual async Task<bool> ForceOXPdCardSwipeProcessorLogoutAsync(ISession session, string deviceIpAddress)
        {
            const string methodName = nameof(CardEventActioner) + "." + nameof(ForceOXPdCardSwipeProcessorLogoutAsync);

            // Called outside the try, so a conversion failure propagates to ProcessSwipeEvent's
            // catch.
            var hpSession = HpSession.Convert(session);

            try
            {
                var discoveryTree = DiscoveryTreeTranslator.GetOXPdDiscoveryTree(deviceIpAddress);
                var authenticationProxy = _authenticationProxyFactory.CreateProxy(discoveryTree, deviceIpAddress);

                // Releases the context id stored on the session passed in. Any failure is reported
                // as false.
                await Task.Run(() => authenticationProxy.ReleaseAuthenticationContext(hpSession.AuthenticationContextId));
                _logger.Runtime.Log(Constants.Vendor.MPS_UI, $"[{methodName}] logged out by ReleaseAuthenticationContext");
                return true;
            }
            catch (Exception)
            {
                // Path not taken if we are either not coming from the HP menu, and/or if the lock is already in place.
                // Therefore there is nothing to do.
                _logger.Runtime.Log(Constants.Vendor.MPS_UI, $"[{methodName}] unable to log out from HP-home screen using ReleaseAuthenticationContext. Possibly because we are in our app.");
                return false;
            }
        }

        /// <summary>
        /// Registers a callback to be called when initialization parameters should be preparred from CardReader Attach events
        /// </summary>
        /// <param name="callback">The callback function to prepare initialization parameters. This function takes the card event message and returns a dictionary of strings and objects.</param>
        public void RegisterPrepareInitializationParametersCallback(Func<CardEventPushMessage, Dictionary<string, object>> callback)
        {
            const string methodName = nameof(CardEventActioner) + "." + nameof(RegisterPrepareInitializationParametersCallback);
            // The last registration wins. Passing null makes attach results fall back to an empty
            // dictionary.
            _prepareInitializationParametersCallback = callback;
            _logger.Runtime.LogVerbose(Constants.Vendor.MPS_UI, $"[{methodName}] PrepareInitializationParametersCallback registered successfully");
        }

        /// <summary>
        /// This method is designed to be called by consumers to initiate processing of a completed CardReaderInitializationEvent.
        /// </summary>
        /// <param name="message">Represents the CardReaderInitializationEvent.</param>
        /// <returns>Returns the asset id and timestamp for a CardReaderAttached event, or an empty dictionary otherwise.</returns>
        public Dictionary<string, object> ProcessCompletedCardReaderInitializationEvent(CardEventPushMessage message)
        {
            using (_customerContextHelper.BeginCustomerContext(message.CardReaderEvent.CustomerId))
            {
                try
                {
                    return ProcessCompletedCardReaderInitializationEventImplementation(message);
                }
                catch (Exception e)
                {
                    _logger.Runtime.LogError(Constants.Vendor.MPS_UI, e, $"Exception caught in [{nameof(CardEventActioner)}.{nameof(ProcessCompletedCardReaderInitializationEvent)}] assetId: {message.CardReaderEvent.AssetId}");
                }
                // Return an empty dictionary from errors because the consumers do not handle null results.
                return new Dictionary<string, object>();
            }
        }

        internal Dictionary<string, object> ProcessCompletedCardReaderInitializationEventImplementation(CardEventPushMessage message)
        {
            var result = new Dictionary<string, object>();
            // Only CardReaderAttached produces entries. Other event types return an empty
            // dictionary.
            if (message.CardReaderEvent.EventType == "CardReaderAttached")
            {
                _logger.Runtime.LogVerbose(Constants.Vendor.HP, $"[{nameof(CardEventActioner)}.{nameof(ProcessCompletedCardReaderInitializationEventImplementation)}] Processing Completed CardReaderAttached for asset {message.CardReaderEvent.AssetId}.");
                using (_customerContextHelper.BeginCustomerContext(message.CardReaderEvent.CustomerId))
                {
                    // The clear is started and not awaited, so the result is returned before the
                    // session variables are cleared. Its own failures are logged inside
                    // SetCardReaderSessionVariablesAsync.
                    Task.Run(() => ClearCardReaderSessionVariablesAsync(message.CardReaderEvent.CustomerId, message.CardReaderEvent.AssetId));
                }

                result["AssetId"] = message.CardReaderEvent.AssetId;
                result["Session"] = null;
                result["Other"] = null;
                result["Timestamp"] = DateTime.UtcNow;
            }
            return result;
        }

        /// <summary>
        /// Clears the card reader session variables when a reader is unplugged or detached.
        /// </summary>
        /// <param name="customerId">Customer identification.</param>
        /// <param name="assetId">The asset affected by the reader unplugged event.</param>
        /// <remarks>Clears any stored information regarding the card reader.</remarks>
        public Task ClearCardReaderSessionVariablesAsync(Guid customerId, Guid assetId)
        {
            // Null id and data clear the stored attach message and event but not
            // AccessoryContextId.
            return SetCardReaderSessionVariablesAsync(customerId, assetId, null, null);
        }

        /// <summary>
        /// Sets the card reader session variables when a reader is connected.
        /// </summary>
        /// <param name="customerId">Customer identification.</param>
        /// <param name="assetId">The asset affected by the reader connected event.</param>
        /// <param name="messageId">ID of the event.</param>
        /// <param name="cardReaderEventData">Card event data</param>
        /// <remarks>Set's any stored information regarding the card reader.</remarks>
        public async Task SetCardReaderSessionVariablesAsync(Guid customerId, Guid assetId, string messageId, Dictionary<string, object> cardReaderEventData)
        {
            const string methodName = "[" + nameof(CardEventActioner) + "." + nameof(SetCardReaderSessionVariablesAsync) + "]";

            _logger.Runtime.LogVerbose(Constants.Vendor.MPS_UI,
                $"{methodName} Saving CardReader session variables for: {assetId}");

            if (cardReaderEventData != null)
            {
                foreach (var entry in cardReaderEventData)
                {
                    _logger.Runtime.LogVerbose(Constants.Vendor.MPS_UI,
                        $"{methodName} cardReaderEventData[{entry.Key}] = {entry.Value}");
                }
            }

            try
            {
                var session = await _sessionService.GetSessionAsync(assetId);

                if (session == null)
                {
                    // A new session is persisted only if the message id differs from the one the
                    // new record starts with.
                    session = _sessionService.CreateSession(customerId, assetId);
                    _logger.Runtime.LogVerbose(Constants.Vendor.MPS_UI, $"{methodName} No session found for assetId: {assetId}. Making a new one.");
                }

                var hpSession = HpSession.Convert(session);

                // Writes only when the message id changes. A repeated attach with the same id, or
                // a clear when the id is already null, saves nothing.
                if (hpSession.CardReaderAttachedMessageId != messageId)
                {
                    hpSession.CardReaderAttachedMessageId = messageId;
                    hpSession.CardReaderAttachedEvent = cardReaderEventData != null ? JsonConvert.SerializeObject(cardReaderEventData) : null;
                    if (messageId != null && cardReaderEventData != null)
                    {
                        // Only an attach (both arguments non-null) updates AccessoryContextId, and
                        // clearing leaves it as it is. A missing "accessoryContextId" key or a
                        // non-string value throws, is caught below, and nothing is saved.
                        hpSession.AccessoryContextId = (string)cardReaderEventData["accessoryContextId"];
                    }
                    await _sessionService.SaveSessionAsync(hpSession);
                }
            }
            catch (Exception e)
            {
                _logger.Runtime.LogError(Constants.Vendor.MPS_UI, e, $"Exception caught in [{methodName}] there was a problem setting the the card reader attached session variables for assetId: {assetId}.");
            }
        }

        /// <summary>
        /// Releases all jobs in the user's queue, given a CardId. Typically because a user has also swiped their card
        /// at a distributed holding area device, but didn't take their jobs.
        /// </summary>
        /// <param name="cardId">User's card id.</param>
        /// <param name="customerId">Customer Id</param>
        /// <param name="assetId">Device Id</param>
        /// <returns>True on success.</returns>
        public async Task<bool> ReleaseAllJobsForCardIdAsync(string cardId, Guid customerId, Guid assetId)
        {
            var methodName = nameof(CardEventActioner) + "." + nameof(ReleaseAllJobsForCardIdAsync);
            // This lookup sits outside the try, so its exceptions reach the caller. On the WJ40
            // path that is ShortCircuitAsync.
            var accessToken = await _sppAuthenticationService.GetAccessTokenForCardAsync(cardId, customerId, assetId);
            if (accessToken == null)
            {
                _logger.Runtime.LogError(Constants.Vendor.HP, $"[{methodName}] {assetId} Unable to obtain an accessToken");
                return false;
            }

            try
            {
                var correlationId = default(string);
                var jobRelease = await _sppJobsService.ReleaseAllJobsAsync(accessToken, new ReleaseAllJobsRequest { AssetId = assetId }, correlationId,
                    CancellationToken.None);

                // A missing response or job list counts as failure.
                if (jobRelease?.Jobs == null)
                {
                    _logger.Runtime.LogError(Constants.Vendor.HP, $"[{methodName}] {assetId} jobRelease or jobRelease.Jobs is null");
                    return false;
                }

                // True only when no job is NotSent. An empty Jobs list therefore counts as
                // success. Example: three jobs with one NotSent gives false.
                return !jobRelease.Jobs.Any(j => j.ReleaseStatus == JobReleaseStatus.NotSent);
            }
            catch (Exception e)
            {
                _logger.Runtime.LogError(Constants.Vendor.HP, e,
                    $"Exception caught in [{methodName}] This could be because no jobs were available to print for Asset Id {assetId}");
                return false;
            }
        }
    }
}
