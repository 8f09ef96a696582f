/*
 * Turns card reader events taken from a message queue into device sign-in, sign-out and card
 * reader setup actions, keyed on the event type string. A card swipe is authenticated on a
 * background task. A first swipe builds and saves an authenticated session. A swipe while a user
 * holds an access token logs that user out and stores their metadata. A swipe from a "WJ40" UI
 * only releases the card owner's print jobs. Except on the "WJ40" path and on exceptions,
 * authentication ends by pushing the resulting credentials and status to the device, retrying once
 * with a force-send. The OXPd proxy and discovery fields are reassigned on every device call and
 * shared by all callers of one instance.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Mps.Client.Mfp.MessageQueue.Interfaces;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Service.Commons.Constants;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Service.Commons.Model;
using Mps.Client.Mfp.SignalRHost.Interfaces;
using OXPd.Helpers;
using ElteLix.Mps.Client.Mfp.AssetTokenValidator.Interfaces;
using ElteLix.Mps.Client.Mfp.Hp.Commons.Interfaces;
using ElteLix.Mps.Client.Mfp.Types;
using Evritro.Mfp.Services.Lib.Session;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Evritro.Mps.AccessoriesCallbackService.Interfaces;
using Evritro.Mps.MfpHpAccessoriesCallbackService.Interfaces;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using Evritro.Rest;
using ILogger = ElteLix.Mps.Client.Mfp.Interfaces.ILogger;
using ILogProvider = ElteLix.Mps.Client.Mfp.Interfaces.ILogProvider;
using CardReaderStatusCode = Evritro.Mps.AccessoriesCallbackService.Interfaces.CardReaderStatusCode;
using CommonsCardReaderStatusCode = Mps.Client.Mfp.Service.Commons.Constants.CardReaderStatusCode;
using ElteLix.Mps.Client.Mfp.Constants;
using OXPd.Domain.ServiceDiscovery;

namespace Mps.Client.Mfp.MessageQueue.Implementation
{
    public class CardEventProcessor : ICardEventProcessor
    {
        /// <summary>
        /// Keys of the user metadata dictionary built when a second swipe logs the current user
        /// out.
        /// </summary>
        private const string AccessToken = "AccessToken";
        private const string EmailAddress = "EmailAddress";
        private const string SessionExpirationTime = "SessionExpirationTime";
        /// <summary>
        /// Added to the current UTC time to form the SessionExpirationTime metadata value: a logout
        /// at 10:00 UTC stores 10:15.
        /// </summary>
        private const int SessionRemovalDelayInMinutes = 15;
        private readonly ILogProvider _logger;
        private readonly ICardSwipeTransmitter _cardSwipeTransmitter;
        private readonly ICardReaderInitializationHandler _cardReaderInitializationHandler;
        private readonly ISppAuthenticationService _sppAuthenticationService;
        private readonly ISppJobsService _sppJobsService;
        private readonly ISessionService _sessionService;
        /// <summary>
        /// Called each time a credentials object is needed, both for unauthenticated fallbacks and
        /// for the payload sent to the device.
        /// </summary>
        private readonly Func<SppCredentials> _createUserInfo;
        private readonly ICustomerContextHelper _customerContextHelper;
        /// <summary>
        /// The proxy, discovery tree and factory fields below are overwritten by each OXPd helper
        /// call rather than built once.
        /// </summary>
        private IAuthenticationProxy _authenticationProxy;
        private OXPdDiscoveryTree _discoveryTree;
        private AuthenticationProxyFactory _authenticationProxyFactory;
        private readonly ISppSettingsService _sppSettingsService;
        private IUIConfigurationProxy _UIConfigurationProxy;
        private UIConfigurationProxyFactory _UIConfigurationProxyFactory;
        private readonly ISecurePullPrintEnvironment _sppEnvironment;
        private readonly ISignInTelemetryHelper _signInTelemetryHelper;
        private readonly IEnumerable<IVendorSpecificUserMetadataProvider> _vendorSpecificUserMetadataProvider;
        private readonly IAssetTokenValidator _assetTokenValidator;
        private readonly IBasicAuthHeaderParser _authHeaderParser;

        /// <summary>
        /// Only stores the injected dependencies; no calls are made until an event arrives.
        /// </summary>
        public CardEventProcessor(ILogProvider logger,
            ISessionService sessionService,
            Func<SppCredentials> createUserInfo,
            ICardSwipeTransmitter cardSwipeTransmitter,
            ICardReaderInitializationHandler cardReaderInitializationHandler,
            ISppAuthenticationService sppAuthenticationService,
            ISppJobsService sppJobsService,
            ICustomerContextHelper customerContextHelper,
            ISppSettingsService sppSettingsService,
            ISecurePullPrintEnvironment sppEnvironment,
            ISignInTelemetryHelper signInTelemetryHelper,
            IBasicAuthHeaderParser authHeaderParser,
            IEnumerable<IVendorSpecificUserMetadataProvider> vendorSpecificUserMetadataProvider,
            IAssetTokenValidator assetTokenValidator)
        {
            _logger = logger;
            _sessionService = sessionService;
            _createUserInfo = createUserInfo;
            _cardSwipeTransmitter = cardSwipeTransmitter;
            _cardReaderInitializationHandler = cardReaderInitializationHandler;
            _sppAuthenticationService = sppAuthenticationService;
            _sppJobsService = sppJobsService;
            _customerContextHelper = customerContextHelper;
            _sppSettingsService = sppSettingsService;
            _sppEnvironment = sppEnvironment;
            _signInTelemetryHelper = signInTelemetryHelper;
            _authHeaderParser = authHeaderParser;
            _vendorSpecificUserMetadataProvider = vendorSpecificUserMetadataProvider;
            _assetTokenValidator = assetTokenValidator;
        }

        /// <summary>
        /// Forwards the callback to the initialization handler, which owns when it is invoked.
        /// </summary>
        public void RegisterCardReaderInitializedHandlerCallback(Action<string, Guid, Guid> callback)
        {
            _cardReaderInitializationHandler.RegisterCardReaderInitializedHandlerCallback(callback);
        }

        /// <summary>
        /// Opens a customer context for the event's customer around dispatch. Any exception is
        /// logged and turned into false, so a thrown error and an unhandled event type look the
        /// same to the caller.
        /// </summary>
        public bool ProcessCardEvent(CardReaderEvent cardReaderEvent, string messageId)
        {
            // set customer context here
            using (_customerContextHelper.BeginCustomerContext(cardReaderEvent.CustomerId))
            {
                try
                {
                    return ProcessCardEventImplementation(cardReaderEvent, messageId);
                }
                catch (Exception ex)
                {
                    _logger.Runtime.LogError(Vendor.MpsClientMfpHpOxpd, ex,
                        $"Exception caught in [{nameof(CardEventProcessor)}.{nameof(ProcessCardEvent)}] assetId: {cardReaderEvent?.AssetId}");
                    return false;
                }
            }
        }

        /// <summary>
        /// Counterpart for acknowledgement messages. Exceptions are logged and swallowed because
        /// there is no result to report.
        /// </summary>
        public void ProcessHandledEvent(string messageId, string eventType, Guid customerId, Guid assetId)
        {
            // set customer context here
            using (_customerContextHelper.BeginCustomerContext(customerId))
            {
                try
                {
                    ProcessHandledEventImplementation(messageId, eventType, customerId, assetId);
                }
                catch (Exception ex)
                {
                    _logger.Runtime.LogError(Vendor.MpsClientMfpHpOxpd, ex,
                        $"Exception caught in [{nameof(CardEventProcessor)}.{nameof(ProcessHandledEvent)}] assetId: {assetId}");
                }
            }            
        }

        /// <summary>
        /// Returns true for CardSwipe and CardReaderDetached and false for CardReaderAttached and
        /// unknown types. Long-running work is started as a background task, so the result never
        /// reflects its outcome.
        /// </summary>
        private bool ProcessCardEventImplementation(CardReaderEvent cardReaderEvent, string messageId)
        {
            const string methodName = "CardEventProcessor.ProcessCardEvent";
            bool result;
            // Event types are matched exactly, so a differently cased type falls through to
            // default and yields false.
            switch (cardReaderEvent.EventType)
            {
                case "CardSwipe":
                    _logger.Runtime.LogVerbose(Vendor.Other, $"[{methodName}] Processing CardSwipe.");

                    // Attestation is checked only for cloud-based site services and before any
                    // task starts. An exception from validation reaches ProcessCardEvent, which
                    // logs it and returns false without authenticating.
                    if (_sppEnvironment.IsCloudBasedSiteService)
                    {
                        _logger.Runtime.LogVerbose(Vendor.Other, $"[{methodName}] Validating AttestationToken for Asset Id: {cardReaderEvent.AssetId}.");
                        _assetTokenValidator.ValidateToken(cardReaderEvent.DeviceAttestationToken);
                    }

                    // process the card swipe on a new thread so the SQS poll thread doesn't get blocked.
                    Task.Run(async () =>
                    {
                        // set customer context here
                        using (_customerContextHelper.BeginCustomerContext(cardReaderEvent.CustomerId))
                        {
                            // Authenticate catches its own exceptions, so a failure here never
                            // surfaces to the queue processing.
                            await Authenticate(cardReaderEvent.CustomerId, cardReaderEvent.AssetId, cardReaderEvent.CardId, cardReaderEvent.UiType, 
                                cardReaderEvent.DeviceIpAddress, cardReaderEvent.StatusCode);
                        }
                    });

                    result = true;
                    break;
                case "CardReaderAttached":
                    _logger.Runtime.LogVerbose(Vendor.Other, $"[{methodName}] Processing CardReaderAttached for asset {cardReaderEvent.AssetId}.");

                    // kick off the card reader attached handling on a new thread so the SQS poll thread doesn't get blocked.
                    Task.Run(() =>
                    {
                        // set customer context here
                        using (_customerContextHelper.BeginCustomerContext(cardReaderEvent.CustomerId))
                        {
                            _cardReaderInitializationHandler.InitializeCardReader(messageId, cardReaderEvent);
                        }
                    });

                    result = false;
                    break;

                case "CardReaderDetached":
                    _logger.Runtime.LogVerbose(Vendor.Other, $"[{methodName}] Processing CardReaderDetached for asset {cardReaderEvent.AssetId}.");

                    Guid assetId = cardReaderEvent.AssetId;

                    // Drops the accessory context id stored in the asset's session so a later
                    // session is not tied to the detached reader.
                    ClearAccessoryContextIdInSession(assetId);

                    result = true;
                    break;

                default:
                    result = false;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Processes a HandledEvent, which is sent back via SQS as acknowledgement/status.
        /// </summary>
        private void ProcessHandledEventImplementation(string messageId, string eventType, Guid customerId, Guid assetId)
        {
            // Only CardReaderAttached acknowledgements trigger work; any other event type is
            // ignored silently.
            if (eventType == "CardReaderAttached")
            {
                _logger.Runtime.LogVerbose(Vendor.Other, $"[{nameof(CardEventProcessor)}.{nameof(ProcessHandledEventImplementation)}] Processing Completed CardReaderAttached for asset {assetId}.");

                // kick off the card reader attached handling on a new thread so the SQS poll thread doesn't get blocked.
                Task.Run(() =>
                {
                    // set customer context here
                    using (_customerContextHelper.BeginCustomerContext(customerId))
                    {
                        _cardReaderInitializationHandler.HandleInitializedCardReader(messageId, customerId, assetId);
                    }
                });
            }
        }


        /// <summary>
        /// Picks one of three paths for a swipe: job release for "WJ40", logout when a user already
        /// holds an access token, or sign-in otherwise. Then, except after "WJ40", it transmits the
        /// outcome. Every exception is caught and logged, so a failed swipe never propagates.
        /// </summary>
        private async Task Authenticate(Guid customerId, Guid assetId, string cardId, string uiType,
            string deviceIpAddress, CardReaderStatusCode statusCode)
        {
            const string methodName = "CardEventProcessor.Authenticate";


            try
            {
                // The asset-scoped context covers only the empty-card check; later steps run under
                // the customer context opened by the caller's task.
                using (_customerContextHelper.BeginCustomerContext(customerId, assetId.ToString(), ""))
                {
                    // With no card id, nothing is authenticated; the device is told the card is
                    // not present and the method stops.
                    if (string.IsNullOrEmpty(cardId))
                    {
                        _logger.Runtime.LogError(Vendor.MpsClientMfpHpOxpd,
                            $"[{methodName}] - Card ID is null or empty. Authentication cannot proceed.");
                        if (_cardSwipeTransmitter != null)
                        {
                            // A null session makes TransmitCardSwipe force CardNotPresent anyway,
                            // so the status passed here matches what is sent.
                            TransmitCardSwipe(assetId, null, out var failedIsSessionAlive,
                                CardReaderStatusCode.CardNotPresent);
                            // False means the first send failed and TransmitCardSwipe already
                            // retried with a force-send.
                            if (!failedIsSessionAlive)
                            {
                                _logger.Runtime.LogVerbose(Vendor.MpsClientMfpHpOxpd,
                                    $"[{methodName}] - SignalR connection may not be available. Command was Force-sent.");
                            }
                        }
                        else
                        {
                            _logger.Runtime.LogVerbose(Vendor.MpsClientMfpHpOxpd,
                                $"[{methodName}] - SignalR connection is down (_cardSwipeTransmitter is null).");
                        }


                        return;
                    }
                }                

                // Case-insensitive match, so "wj40" also takes this path. It never touches the
                // session or transmits a swipe.
                if (string.Compare(uiType, "WJ40", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    var isAllJobsReleased = await ReleaseAllJobsForCardId(cardId, customerId, assetId);

                    if (isAllJobsReleased)
                    {
                        _logger.Runtime.LogVerbose(Vendor.MpsClientMfpHpOxpd,
                            $"[{methodName}] [{customerId}] assetId: {assetId} print jobs released");
                    }
                    else
                    {
                        _logger.Runtime.LogError(Vendor.MpsClientMfpHpOxpd,
                            $"[{methodName}] [{customerId}] assetId: {assetId} print jobs failed to release");
                    }

                    return;
                }

                // The stored session decides between logout and sign-in; a new session object is
                // created as the default result for later steps.
                var oldSession = await _sessionService.GetSessionAsync(assetId);
                var hpSession = HpSession.Convert(oldSession);
                var session = _sessionService.CreateSession(customerId, assetId);
                
                // Session Sharing

                // iF any user is already logged in
                if (hpSession != null && oldSession?.User?.AccessToken != null)
                {
                    // Captured before the user data is removed below, so the metadata still names
                    // the user being logged out.
                    string existingUsername = hpSession.User.Username;

                    ConcurrentDictionary<string, string> userMetaData
                        = new ConcurrentDictionary<string, string>();
                    userMetaData[AccessToken] = oldSession.User.AccessToken.AccessToken;
                    userMetaData[EmailAddress] = oldSession.User.EmailAddress;
                    userMetaData[SessionExpirationTime] = DateTime.UtcNow.AddMinutes(SessionRemovalDelayInMinutes).ToString();

                    // The device-side OXPd logout runs only for on-premise sites with the forced
                    // HP Home setting; cloud sites always take the else branch.
                    if(!_sppEnvironment.IsCloudBasedSiteService && await _sppSettingsService.GetForceOnPremiseHpHomeDeviceAuthViaOxpdAsync(customerId))
                    {
                        // Releases the device authentication context first; failures there are
                        // only logged, so the session is still locked and cleared.
                        ForceOXPdCardSwipeProcessorLogout(hpSession, deviceIpAddress);
                        hpSession.IsUnlocked = false;

                        // Clearing user data leaves the session in place with IsUnlocked false,
                        // and the returned session is what gets transmitted later.
                        session = await _sessionService.RemoveUserDataAndSaveSessionAsync(hpSession);
                        _logger.Runtime.LogVerbose(Vendor.MpsClientMfpHpOxpd,
                            $"[{methodName}] - [{customerId}][{assetId}] A user is already logged in. 2nd-cardswipe logout in HPHome - ForcedOXPd.");
                    }
                    else
                    {
                        _logger.Runtime.LogVerbose(Vendor.MpsClientMfpHpOxpd,
                            $"[{methodName}] - [{customerId}][{assetId}] A user is already logged in. 2nd-cardswipe logout - CallbackHandler.");
                        
                        hpSession.IsUnlocked = false;
                        session = await _sessionService.RemoveUserDataAndSaveSessionAsync(hpSession);
                    }

                    // Ties the logged-out user's name and token, email and expiry metadata to the
                    // asset.
                    UserAccountingMetadata userMetadata = new UserAccountingMetadata()
                    {
                        AssetId = assetId,
                        Username = existingUsername,
                        UserInfo = userMetaData
                    };

                    // The first provider that supports the HP vendor wins. With none
                    // registered the metadata is not saved and only an error is logged.
                    var provider = _vendorSpecificUserMetadataProvider.
                        FirstOrDefault(p => p.SupportsVendor(Vendor.HP.ToString()));

                    if (provider == null)
                    {
                        _logger.Runtime.LogError(Vendor.MpsClientMfpHpOxpd,
                           $"[{methodName}] No Metadata Provider found.");
                    }
                    else
                    {
                        // The handler from the first HP-capable provider stores the metadata; its
                        // exceptions reach the outer catch.
                        await provider.GetVendorSpecificHandler().SaveUserMetadataInfoInSession(userMetadata);
                    }
                }
                else
                {
                    // Performnce Logging

                    Stopwatch signInTimeStopwatch = new Stopwatch();
                    // Times the whole sign-in, including the session store and any OXPd call: a
                    // sign-in taking 850 ms posts 850 with the device vendor.
                    signInTimeStopwatch.Start();

                    if (!_sppEnvironment.IsCloudBasedSiteService
                        && await _sppSettingsService.GetForceOnPremiseHpHomeDeviceAuthViaOxpdAsync(customerId))
                    {
                        // always current OXPd session is recreated
                        session = await AuthenticateToSession(customerId, assetId, cardId, oldSession);
                        var instance = HpSession.Convert(session);
                        // Reserves an authentication context on the device so the HP Home screen
                        // unlocks; the session is marked unlocked whether or not the reservation
                        // succeeded.
                        ForceOXPdCardSwipeProcessorLogin(deviceIpAddress);
                        instance.IsUnlocked = true;
                        await _sessionService.SaveSessionAsync(instance);
                    }
                    else
                    {
                        // always current OXPd session is recreated
                        session = await AuthenticateToSession(customerId, assetId, cardId, oldSession);
                        // Saves the authenticated session again; no OXPd call is made on this
                        // path.
                        await _sessionService.SaveSessionAsync(session);
                    }

                    signInTimeStopwatch.Stop();
                    var theElapsedTime = signInTimeStopwatch.ElapsedMilliseconds;
                    // If AuthenticateToSession returned null, reading session.Device throws here
                    // and the outer catch logs it, so no swipe is transmitted.
                    _signInTelemetryHelper.PostSignInEventAsync(theElapsedTime, customerId, session.Device.Vendor);

                }

                // Both sign-in and logout end here, sending the resulting session's user to the
                // device.
                if (_cardSwipeTransmitter != null)
                {
                    TransmitCardSwipe(assetId, session, out bool isSessionAlive, statusCode);
                    if (!isSessionAlive)
                    {
                        _logger.Runtime.LogVerbose(session.Device.Vendor,
                            $"[{methodName}] - [{assetId}] SignalR connection may not be available. Command was Force-sent.");
                    }
                }
                else
                {
                    _logger.Runtime.LogVerbose(session.Device.Vendor,
                        $"[{methodName}] - [{assetId}] SignalR connection is down (_cardSwipeTransmitter is null).");
                }
            }

            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.MpsClientMfpHpOxpd, ex,
                    $"Exception caught in [{methodName}] assetId: {assetId}");
            }
        }

        /// <summary>
        /// Builds the signed-in session in three steps: reuse or create a session, resolve
        /// credentials from the card, then save. It returns null only when no session could be
        /// created.
        /// </summary>
        private async Task<ISession> AuthenticateToSession(Guid customerId, Guid assetId, string cardId, ISession oldSession)
        {
            var methodName = $"{nameof(CardEventProcessor)}.{nameof(AuthenticateToSession)}";

           

            // Always replaced below; the old session is stripped of user data and reused, or a
            // fresh one is created and stored.
            var session = _sessionService.CreateSession(customerId, assetId);
            if (oldSession != null)
            {
                session = await _sessionService.RemoveUserDataAndSaveSessionAsync(oldSession);
            }
            else
            {
                // CreateAndInsertSession returns null on any failure, which leads to the abort
                // below.
                session = await CreateAndInsertSession(customerId, assetId, cardId, string.Empty);
            }


            if (session == null)
            {
                _logger.Runtime.LogError(Vendor.MpsClientMfpHpOxpd,
                    $"[{methodName}] assetId: {assetId} unable to create session, aborting");
                return null;
            }


            // A null token means the card is not linked to an account. The session is still saved
            // with only the card id, and TransmitCardSwipe then sends no token.
            var accessToken = await _sppAuthenticationService.GetAccessTokenForCardAsync(cardId, customerId, assetId);

            SppCredentials userInfo;
            if (accessToken == null)
            {
                _logger.Runtime.LogVerbose(Vendor.MpsClientMfpHpOxpd,
                    $"[{methodName}] no access token acquired for card.");
                // Fallback credentials carry just the card id.
                userInfo = _createUserInfo();
                userInfo.CardId = cardId;
            }
            else
            {
                _logger.Runtime.LogVerbose(Vendor.MpsClientMfpHpOxpd,
                    $"[{methodName}] access token acquired for card.");
                userInfo = await _sppAuthenticationService.GetCredentialsFromAccessTokenAsync(accessToken, assetId);
                userInfo.CardId = cardId;
            }

            session.UpdateFromCredentials(userInfo);
            // Set after UpdateFromCredentials so the token, possibly null, is stored on the
            // session user.
            session.User.AccessToken = accessToken;

            // Returns the session as saved by the service rather than the local object.
            var newSession = await _sessionService.SaveSessionAsync(session);
            _logger.Runtime.LogVerbose(Vendor.MpsClientMfpHpOxpd,
                $"[{methodName}] saved session for Asset Id: {assetId}");
            return newSession;
        }

        /// <summary>
        /// Creates and saves a session for the asset while carrying over the accessory context id
        /// of any session already stored. Any exception is logged and turned into null.
        /// </summary>
        private async Task<ISession> CreateAndInsertSession(Guid customerId, Guid assetId, string cardId, string errorMessage)
        {
            const string methodName = "CardEventProcessor.CreateAndInsertSession";
            _logger.Runtime.LogVerbose(Vendor.MpsClientMfpHpOxpd, $"[{methodName}] - {assetId} Creating new session.");
            ISession newSession = null;
            try
            {                
                var tempSession = await _sessionService.GetSessionAsync(assetId);
                string accessoryContextId = null;
                if (tempSession != null)
                {
                    // Read before the new session is created so the reader attachment survives the
                    // re-creation; null when the asset has no session yet.
                    accessoryContextId = HpSession.Convert(tempSession).AccessoryContextId;
                }

                newSession = _sessionService.CreateSession(customerId, assetId);
                newSession.User.CardId = cardId;
                newSession.User.AuthErrorMessage = errorMessage;

                HpSession hpSession = HpSession.Convert(newSession);
                // Assigned through the HP view of the new session before it is saved.
                hpSession.AccessoryContextId = accessoryContextId;

                newSession = await _sessionService.SaveSessionAsync(newSession);
                _logger.Runtime.LogVerbose(Vendor.MpsClientMfpHpOxpd, $"[{methodName}] created and saved a session for Asset Id: {assetId}");
                return newSession;
            }
            catch (Exception ex)
            {
                // "allocate" when the failure came before a session object existed, "add" when
                // creating succeeded but saving failed.
                var action = newSession == null ? "allocate" : "add";
                _logger.Runtime.LogError(Vendor.MpsClientMfpHpOxpd,
                    $"[{methodName}] unable to {action} a session for Asset Id: {assetId} [{ex.Message}]");
                return null;
            }
        }

        /// <summary>
        /// Builds credentials from the session and sends them with a status code. isSecondSwipe
        /// true with an empty card id sends no status. Every exception is logged and leaves
        /// isSessionAlive false.
        /// </summary>
        private void TransmitCardSwipe(Guid assetId, ISession session, out bool isSessionAlive, CardReaderStatusCode? statusCode, bool isSecondSwipe = false)
        {       
            // Assigned first so the out value is defined even when an exception skips the send.
            isSessionAlive = false;
            var methodName = $"{nameof(CardEventProcessor)}.{nameof(TransmitCardSwipe)}";
            try
            {
                var userInfo = _createUserInfo();
                // A missing session or user always sends CardNotPresent, overriding the status the
                // caller passed.
                if (session?.User == null)
                {
                    statusCode = CardReaderStatusCode.CardNotPresent;
                    _logger.Runtime.LogError(session?.Device?.Vendor ?? Vendor.Other,
                        $"[{methodName}] [{assetId}]");
                }
                else if (string.IsNullOrEmpty(session.User.CardId))
                {
                    // A session without a card id is reported as AuthenticationFailed unless this
                    // is a second swipe, which sends no status at all.
                    if (isSecondSwipe) statusCode = null;
                    else
                    {
                        statusCode = CardReaderStatusCode.AuthenticationFailed;

                        _logger.Runtime.LogError(session.Device.Vendor, $"[{methodName}] [{assetId}]");
                    }
                }
                else
                {
                    userInfo.CardId = session.User.CardId;
                }

                // User fields are copied even when the card id is empty, so a failed
                // authentication may still carry the name and email.
                if (session?.User != null)
                {
                    userInfo.Username = session.User.Username;
                    userInfo.Password = session.User.Password;
                    userInfo.PinCode = session.User.PinCode;
                    userInfo.FirstName = session.User.FirstName;
                    userInfo.LastName = session.User.LastName;
                    userInfo.EmailAddress = session.User.EmailAddress;
                    userInfo.HomeFolder = session.User.HomeFolder;
                }

                _logger.Runtime.LogVerbose(session?.Device?.Vendor ?? Vendor.Other, $"[{methodName}] [{assetId}] processing card swipe");

                // The two enums are matched by member name, e.g. CardNotPresent maps to the
                // same-named member. A name missing from the target makes Enum.Parse throw, the
                // catch logs it and nothing is sent.
                CommonsCardReaderStatusCode?  statusCode1 = statusCode == null ? (CommonsCardReaderStatusCode?)null : (CommonsCardReaderStatusCode)Enum.Parse(typeof(CommonsCardReaderStatusCode), statusCode.ToString());
                isSessionAlive = _cardSwipeTransmitter.TransmitCardSwipe(assetId, userInfo, session?.User?.AccessToken, statusCode1);
                // The retry sleeps the calling thread for one second before force-sending. The
                // force-send result is not captured, so isSessionAlive stays false and callers log
                // that a force-send happened.
                if (!isSessionAlive)
                {
                    // Allow for latency
                    Thread.Sleep(1000);    // delay because SignalR doesn't send a message that the mfp has connected.
                    _logger.Runtime.LogVerbose(session?.Device?.Vendor ?? Vendor.Other, $"[{methodName}] [{assetId}] Initial attempt failed, retrying with force-send.");
                    _cardSwipeTransmitter.TransmitCardSwipeForce(assetId, userInfo, session?.User?.AccessToken, statusCode1);
                }
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Other, ex, $"Exception caught in [{methodName}].");
            }
        }

        /// <summary>
        /// Returns true only if a token was found for the card and no released job reports Failed.
        /// An empty job list counts as success because All is true on no elements.
        /// </summary>
        private async Task<bool> ReleaseAllJobsForCardId(string cardId, Guid customerId, Guid assetId)
        {
            const string methodName = "CardEventProcessor.ReleaseAllJobsForCardId";
            var accessToken = await _sppAuthenticationService.GetAccessTokenForCardAsync(cardId, customerId, assetId);

            // Without a token no release is attempted.
            if (accessToken == null)
            {
                _logger.Runtime.LogError(Vendor.Other,
                    $"[{methodName}] {assetId} Unable to obtain an assetId");
                return false;
            }

            try
            {
                // Any exception, including the cast below or a service error, is logged and
                // reported as false.
                var jobs = await _sppJobsService.ReleaseAllJobsAsync(accessToken, new ReleaseAllJobsRequest { AssetId = assetId }, null);
                var results = (IList<JobReleaseEntry>)jobs.Jobs;

                // return true if no failed job.
                return results.All(j => j.ReleaseStatus != JobReleaseStatus.Failed);
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Other, ex, $"Exception caught in [{methodName}] This could be because no jobs were available to print for Asset Id{assetId}");
                return false;
            }
        }

        /// <summary>
        /// Does nothing when the asset has no stored session. Otherwise it clears the id through
        /// the HP view and saves the original session object.
        /// </summary>
        private async Task ClearAccessoryContextIdInSession(Guid assetId)
        {
            var session = await _sessionService.GetSessionAsync(assetId);
            if (session != null)
            {
                HpSession hpSession = HpSession.Convert(session);
                hpSession.AccessoryContextId = null;
                await _sessionService.SaveSessionAsync(session);
            }
        }


        /// <summary>
        /// Builds a fresh discovery tree and UI configuration proxy for the device on port 443 and
        /// returns its default application.
        /// </summary>
        private string GetDefaultHpHomeScreen(string deviceIpAddress)
        {
            _discoveryTree = DiscoveryTreeTranslator.GetOXPdDiscoveryTree(deviceIpAddress, 443, true);
            _UIConfigurationProxyFactory = new UIConfigurationProxyFactory();
            _UIConfigurationProxy = _UIConfigurationProxyFactory.CreateProxy(_discoveryTree, deviceIpAddress);
            return _UIConfigurationProxy.GetDefaultApplication();
        }

        /// <summary>
        /// Rebuilds the discovery tree and authentication proxy for the device, then reserves a
        /// device authentication context. A failed reservation is only logged, and the method
        /// always returns normally.
        /// </summary>
        private void ForceOXPdCardSwipeProcessorLogin( string deviceIpAddress)
        {
            var methodName = $"{nameof(CardEventProcessor)}.{nameof(ForceOXPdCardSwipeProcessorLogin)}";

            _discoveryTree = DiscoveryTreeTranslator.GetOXPdDiscoveryTree(deviceIpAddress, 443, true);
            _authenticationProxyFactory = new AuthenticationProxyFactory();
            _authenticationProxy = _authenticationProxyFactory.CreateProxy(_discoveryTree, deviceIpAddress);

            try
            {
                _authenticationProxy.ReserveAuthenticationContext("e3e11a81-1c4b-47f1-87f5-4195382694f8");
            }
            catch(Exception)
            {
                _logger.Runtime.Log(Vendor.MpsClientMfpHpOxpd, $"[{methodName}] unable to log in from HP-home screen using ReserveAuthenticationContext. Possibly because we are in our app. ");
            }
            _logger.Runtime.Log(Vendor.MpsClientMfpHpOxpd, $"[{methodName}] logged in by ReserveAuthenticationContext ");
        }

        /// <summary>
        /// Mirror of the login helper: it releases the authentication context id held in the HP
        /// session. Failures are logged and do not stop the caller from locking and clearing the
        /// session.
        /// </summary>
        private void ForceOXPdCardSwipeProcessorLogout(HpSession hpSession, string deviceIpAddress)
        {
            var methodName = $"{nameof(CardEventProcessor)}.{nameof(ForceOXPdCardSwipeProcessorLogout)}";

            _discoveryTree = DiscoveryTreeTranslator.GetOXPdDiscoveryTree(deviceIpAddress, 443, true);
            _authenticationProxyFactory = new AuthenticationProxyFactory();
            _authenticationProxy = _authenticationProxyFactory.CreateProxy(_discoveryTree, deviceIpAddress);

            try
            {
                _authenticationProxy.ReleaseAuthenticationContext(hpSession.AuthenticationContextId);
            }
            catch(Exception)
            {
                _logger.Runtime.Log(Vendor.MpsClientMfpHpOxpd, $"[{methodName}] unable to log out from HP-home screen using ReleaseAuthenticationContext. Possibly because we are in our app. ");
            }
            
            _logger.Runtime.Log(Vendor.MpsClientMfpHpOxpd, $"[{methodName}] logged out by ReleaseAuthenticationContext ");
        }
    }
}
