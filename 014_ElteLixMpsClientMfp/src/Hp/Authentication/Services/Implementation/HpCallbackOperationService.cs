/*
 * Handles device callback traffic in two stages. In the request stage, a HID report event makes
 * the service wait for queued card events, run them, and answer with an operation that tells the
 * device to reserve or release its authentication context. In the response stage, the service
 * reads the device's result for that operation and stores the returned context id in the session.
 * Both public entry points log, hand off to a private composer, and rethrow any exception after
 * logging it. The session store is shared state: the request stage marks callback support and
 * reads login state, card processing changes it, and the response stage writes the context id and
 * unlocked flag. A null return means the device gets no operations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Hp.Authentication.Services.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Evritro.Mfp.Services.Lib.Hp.Interfaces.ServerContext;
using Evritro.Mfp.Services.Lib.Session;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Evritro.MpsClientMfpHpOxpdLib.OXPd.Service.CallbackOperation;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.MessageQueue.Interfaces;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;

namespace ElteLix.Mps.Client.Mfp.Hp.Authentication.Services.Implementation
{
    public class HpCallbackOperationService : IHpCallbackOperationService
    {
        /// <summary>
        /// Service and method names are sent in each ServiceOperation. The two method constants are
        /// also matched against ServiceOperation.MethodName in device responses, which ties a
        /// returned result to the branch that handles it.
        /// </summary>
        private const string OxpdAuthenticationService = "OXPd.Service.Authentication.IAuthenticationService";
        private const string ReleaseAuthenticationContext = "ReleaseAuthenticationContext";
        private const string ReserveAuthenticationContext = "ReserveAuthenticationContext";
        /// <summary>
        /// Result type sent with the release operation, which returns nothing. The reserve
        /// operation declares "string" instead, and the response stage reads that string result as
        /// the context id.
        /// </summary>
        private const string Void = "void";
        /// <summary>
        /// Used as the Authorization value whenever CreateCallbackOperation gets no authorization
        /// argument, which is the case for both operations built in this class.
        /// </summary>
        private const string GuestAuthorizationBase64 = "Z3Vlc3Q6"; // "guest:"
        private readonly ILogProvider _logger;
        private readonly ISessionService _sessionService;
        private readonly IServerContextIdSerializer _serverContextIdSerializer;
        /// <summary>
        /// Factories are invoked once for each operation, service operation or reply built. What
        /// they return is filled in here and handed back to the device.
        /// </summary>
        private readonly Func<CallbackOperation> _callbackOperation;
        private readonly Func<ServiceOperation> _serviceOperation;
        private readonly Func<CallbackRequestResponse> _callbackRequestResponse;
        private readonly ISppSettingsService _sppSettingsService;
        private readonly ISecurePullPrintEnvironment _sppEnvironment;
        /// <summary>
        /// Per-asset card event queue. It is polled for pending messages and then asked to run them
        /// all, and its results drive the login/logout decision.
        /// </summary>
        private readonly ICardEventActions _messagesManager;

        public HpCallbackOperationService(ILogProvider logger, ISessionService sessionService, 
            ISppSettingsService sppSettingsService, ISecurePullPrintEnvironment sppEnvironment, 
            IServerContextIdSerializer serverContextIdSerializer, ICardEventActions messagesManager,
            Func<CallbackOperation> callbackOperation,
            Func<ServiceOperation> serviceOperation,
            Func<CallbackRequestResponse> callbackRequestResponse
        )
        {
            _logger = logger;
            _sessionService = sessionService;
            _sppSettingsService = sppSettingsService;
            _sppEnvironment = sppEnvironment;
            _serverContextIdSerializer = serverContextIdSerializer;
            _messagesManager = messagesManager;
            _callbackOperation = callbackOperation;
            _serviceOperation = serviceOperation;
            _callbackRequestResponse = callbackRequestResponse;
        }

        /// <summary>
        /// Entry point for the request stage. An exception is logged with its message and rethrown
        /// unchanged, so the caller sees the original failure.
        /// </summary>
        public async Task<CallbackRequestResponse> ProcessOperationRequestAsync(CallbackRequest callbackRequest)
        {
            var methodName = "HpCallbackOperationService.ProcessOperationRequestAsync";

            _logger.Runtime.Log(Vendor.Downstream, $"[{methodName}] called");

            try
            {
                return await ComposeOperationRequestResponseAsync(callbackRequest);
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Downstream, ex, $"[{methodName}] Exception processing callback request: {ex.Message}");
                throw;
            }
        }

        /// <summary>
        /// Builds the reply to a device callback request through a chain of guards, each returning
        /// null (no operations) when it fails. Only a successful card-swipe Login or Logout that
        /// the refreshed session confirms produces a reserve or release operation.
        /// </summary>
        private async Task<CallbackRequestResponse> ComposeOperationRequestResponseAsync(CallbackRequest callbackRequest)
        {
            var methodName = "HpCallbackOperationService.ComposeOperationRequestResponseAsync";

            _logger.Runtime.Log(Vendor.Downstream, $"[{methodName}] called");

            // Guard: Validate AgentContext
            if (callbackRequest?.AgentContext == null)
            {
                // A null request and a null AgentContext both end here, because the AgentContext
                // is what identifies the asset and customer for every later step.
                _logger.Runtime.LogError(Vendor.Downstream, $"[{methodName}] AgentContext is null. Skipping processing.");
                return null;
            }

            // Guard: Ignore if CallbackOperationTrigger is not HidReportEventTrigger
            if (callbackRequest.TriggerName != "OXPd.Service.CallbackOperation.HidReportEventTrigger")
            {
                // Only HID report events come from card swipes; any other trigger name yields no
                // operations.
                _logger.Runtime.Log(Vendor.Downstream, $"[{methodName}] Trigger is not HidReportEventTrigger (received: {callbackRequest.TriggerName}). Skipping processing.");
                return null;
            }

            // Guard: Try to parse the ServerContextId (AgentContext)
            if (!_serverContextIdSerializer.TryDeserialize(callbackRequest.AgentContext, out IServerContextId agentContextId))
            {
                _logger.Runtime.LogError(Vendor.Downstream, $"[{methodName}] Failed to parse AgentContext: '{callbackRequest.AgentContext}'. Skipping processing.");
                return null;
            }

            // Update session to indicate callback operations are now supported by the device
            var session = await _sessionService.GetSessionAsync(agentContextId.AssetId);
            // The flag is written only when it is missing or not "true", so repeated callbacks
            // don't save the session each time. A missing session stops processing because login
            // state can't be judged without it.
            if (session != null)
            {
                if (!session.AdditionalInfo.ContainsKey("SupportsHpCallbackOperations") ||
                    session.AdditionalInfo["SupportsHpCallbackOperations"] != "true")
                {
                    session.AdditionalInfo["SupportsHpCallbackOperations"] = "true";
                    await _sessionService.SaveSessionAsync(session);
                }
            }
            else
            {
                _logger.Runtime.LogError(Vendor.Downstream, $"[{methodName}] Session not found for asset {agentContextId.AssetId}. Cannot determine login state for callback processing.");
                return null;
            }

            _logger.Runtime.Log(Vendor.Downstream, $"[{methodName}] Processing callback for Asset: {agentContextId.AssetId}, Customer: {agentContextId.CustomerId}, request: {JsonConvert.SerializeObject(callbackRequest)}");

            // Guard: Check settings - if both HpCallbackLogoutDisabled and HpCallbackLoginDisabled
            var isHpCallbackLogoutDisabled = await _sppSettingsService.GetHpCallbackLogoutDisabledAsync(agentContextId.CustomerId);
            var isHpCallbackLoginDisabled = await _sppSettingsService.GetHpCallbackLoginDisabledAsync(agentContextId.CustomerId);
            // Both settings are per customer. Together with login state (AccessToken present),
            // they gate processing: a logged-in device needs logout enabled, and a logged-out one
            // needs login enabled. For example, with logout disabled and login enabled, only a
            // logged-out device goes on.
            if (isHpCallbackLogoutDisabled && isHpCallbackLoginDisabled)
            {
                _logger.Runtime.Log(Vendor.Downstream, $"[{methodName}] Both HpCallbackLogoutDisabled and HpCallbackLoginDisabled are set. Skipping processing.");
                return null;
            }

            // Guard: Check settings - if user is logged in but HpCallbackLogoutDisabled
            if (session?.User?.AccessToken != null && isHpCallbackLogoutDisabled)
            {
                _logger.Runtime.Log(Vendor.Downstream, $"[{methodName}] User is logged in but HpCallbackLogoutDisabled is set. Skipping processing.");
                return null;
            }

            // Guard: Check settings - if user is logged out but HpCallbackLoginDisabled
            if (session?.User?.AccessToken == null && isHpCallbackLoginDisabled)
            {
                _logger.Runtime.Log(Vendor.Downstream, $"[{methodName}] User is logged out but HpCallbackLoginDisabled is set. Skipping processing.");
                return null;
            }
            
            // Guard: Don't process callbacks if Force OXPd is enabled (site is CP-based) 
            var isCpSiteService = !_sppEnvironment.IsCloudBasedSiteService;
            // The short-circuit means the setting is fetched only when the site service is not
            // cloud-based. On cloud sites the value is false and processing continues.
            var forceOnPremiseHpHomeDeviceAuthViaOxpd = isCpSiteService &&
                                                        await _sppSettingsService.GetForceOnPremiseHpHomeDeviceAuthViaOxpdAsync(agentContextId.CustomerId);
            if (forceOnPremiseHpHomeDeviceAuthViaOxpd)
            {
                _logger.Runtime.Log(Vendor.Downstream, $"[{methodName}] ForceOXPd is handling authentication. Skipping callback processing.");
                return null;
            }

            // Wait for messages to be available before processing
            // This handles the timing issue where the HID event arrives before card parsing completes
            var maxRetries = 20;
            // Polls up to 20 times with 500 ms between attempts and no wait after the last one.
            // The longest wait is therefore 19 × 500 = 9500 ms before the method gives up and
            // returns null.
            var retryDelayMs = 500;
            var messagesFound = false;
            
            for (int attempt = 1; attempt <= maxRetries; attempt++)
            {
                if (_messagesManager.HasPendingMessages(agentContextId.AssetId))
                {
                    messagesFound = true;
                    _logger.Runtime.Log(Vendor.Downstream, $"[{methodName}] Pending messages found on attempt {attempt} for asset {agentContextId.AssetId}.");
                    break;
                }
                
                // Skipping the delay after the final attempt avoids a 500 ms wait when the loop is
                // about to end anyway.
                if (attempt < maxRetries)
                {
                    _logger.Runtime.LogVerbose(Vendor.Downstream, $"[{methodName}] No pending messages yet (attempt {attempt}/{maxRetries}). Waiting {retryDelayMs}ms for card parsing to complete...");
                    await Task.Delay(retryDelayMs);
                }
            }
            
            if (!messagesFound)
            {
                _logger.Runtime.Log(Vendor.Downstream, $"[{methodName}] No pending messages found after {maxRetries} attempts for asset {agentContextId.AssetId}. Nothing to process.");
                return null;
            }

            // Check if app is loading (AppState missing or 'AppLoad')
            // Re-fetch session to get latest state
            session = await _sessionService.GetSessionAsync(agentContextId.AssetId);
            
            // True only when AppState is present and not "AppLoad". A null AdditionalInfo, a
            // missing AppState or "AppLoad" all count as loading. In that case processing is left
            // to the app and null is returned. The session is read again first because the wait
            // above may have lasted seconds.
            bool appNotLoading = false;

            if (session?.AdditionalInfo != null && session.AdditionalInfo.ContainsKey("AppState") &&
                session.AdditionalInfo["AppState"] != "AppLoad")
            {
                appNotLoading = true;
                var appStateTimestamp = session.AdditionalInfo.ContainsKey("AppStateTimestamp")
                    ? session.AdditionalInfo["AppStateTimestamp"]?.ToString()
                    : "unknown";
                _logger.Runtime.Log(Vendor.Downstream,
                    $"[{methodName}] App is not in AppLoad state (AppState={session.AdditionalInfo["AppState"]}, AppStateTimestamp={appStateTimestamp}). Will process messages immediately without delay.");
            }
            else
            {
                // These values are used only for logging, with "unknown" standing in for an absent
                // key.
                var currentAppState = session?.AdditionalInfo != null && session.AdditionalInfo.ContainsKey("AppState") 
                    ? session.AdditionalInfo["AppState"] 
                    : "unknown";
                var currentAppStateTimestamp = session?.AdditionalInfo != null && session.AdditionalInfo.ContainsKey("AppStateTimestamp")
                    ? session.AdditionalInfo["AppStateTimestamp"]?.ToString()
                    : "unknown";
                _logger.Runtime.Log(Vendor.Downstream,
                    $"[{methodName}] App state is {currentAppState} (AppStateTimestamp={currentAppStateTimestamp}). Will wait for app to process messages first.");
            }
            if (appNotLoading)
            {
                _logger.Runtime.Log(Vendor.Downstream,
                    $"[{methodName}] App is not loading - processing messages with Callback immediately.");
            }
            else
            {
                _logger.Runtime.Log(Vendor.Downstream,
                    $"[{methodName}] App is in AppLoad state - assuming app is starting. Skipping processing via callback for now.");

                // Skip callback - let app process messages on its own
                return null;
            }

            // Process card events using CardEventActionManager
            var results = await _messagesManager.ActionAllForAssetAsync(agentContextId.AssetId);
            // Each result is a dictionary describing one event. A null result list is logged as 0
            // and still passes through the session re-read before the empty check below returns
            // null.
            _logger.Runtime.LogVerbose(Vendor.Downstream, $"[{methodName}] Processed {results?.Count ?? 0} events for asset {agentContextId.AssetId}: {JsonConvert.SerializeObject(results)}");
            
            // Re-fetch session after processing
            session = await _sessionService.GetSessionAsync(agentContextId.AssetId);
            // The session is read again because running the card events may have logged the user
            // in or out, and the checks below depend on its current AccessToken. The HpSession
            // view supplies IsUnlocked and AuthenticationContextId.
            var hpSession = HpSession.Convert(session);

            if (results == null || results.Count == 0)
            {
                _logger.Runtime.Log(Vendor.Downstream, $"[{methodName}] No events were processed. Nothing to do.");
                return null;
            }
            
            // Guard: Ignore if no card swipe has been performed
            if (!results.Any(r => r != null && r.ContainsKey("eventType") && r["eventType"].ToString() == "CardSwipe" && r.ContainsKey("data") && 
                r["data"] is Dictionary<string, object> data && data.ContainsKey("Credentials")))
            {
                // Reached when no result is a CardSwipe event whose data dictionary holds a
                // Credentials key. Other event types, and swipes without credentials, don't lead
                // to device operations.
                _logger.Runtime.Log(Vendor.Downstream, $"[{methodName}] No card swipe authentication activity detected in results.");
                return null;
            }

            // Check for Login/Logout events
            string action = null;
            // Defaults are no action and no success. If extraction fails, neither branch below
            // matches and the method returns null.
            bool actionSuccess = false;

            // The result.data contains Action and ActionSuccess at top-level
            var swipeResult = results.LastOrDefault(r => r != null && r.ContainsKey("eventType") && r["eventType"].ToString() == "CardSwipe" && r.ContainsKey("data") &&
                r["data"] is Dictionary<string, object> swipeData && swipeData.ContainsKey("Credentials"));
            // The latest qualifying swipe wins when several were processed: events [swipe A,
            // other, swipe B] yield swipe B. ActionSuccess goes through bool.TryParse, so "true"
            // in any letter case parses, and anything else leaves it false.
            if (swipeResult != null && swipeResult["data"] is Dictionary<string, object> dataDict)
            {
                if (dataDict.ContainsKey("Action"))
                    action = dataDict["Action"]?.ToString();
                if (dataDict.ContainsKey("ActionSuccess"))
                    bool.TryParse(dataDict["ActionSuccess"]?.ToString(), out actionSuccess);
                
                _logger.Runtime.Log(Vendor.Downstream, $"[{methodName}] Extracted event data - Action: {action}, ActionSuccess: {actionSuccess}. Session state: AccessToken={session?.User?.AccessToken != null}, IsUnlocked={hpSession.IsUnlocked}");
            }
            else
            {
                _logger.Runtime.LogError(Vendor.Downstream, $"[{methodName}] Could not extract Action and ActionSuccess from card swipe result data.");
            }
            
            // User logged in via callback - need to unlock the device
            if (session?.User?.AccessToken != null && action == "Login" && actionSuccess)
            {
                // Needs both a reported successful Login and a token now present in the refreshed
                // session; the reserve result later comes back through the response stage.
                _logger.Runtime.Log(Vendor.Downstream, $"[{methodName}] User logged in via callback. Sending ReserveAuthenticationContext to unlock device home.");
                var reserveOperations = ConstructReserveAuthCallbackOperation();
                return CreateCallbackRequestResponse(reserveOperations);
            }

            // User logged out via callback - need to release device lock
            if (session?.User?.AccessToken == null && action == "Logout" && actionSuccess)
            {
                // Needs a reported successful Logout and no token in the refreshed session. User
                // data is removed and saved before the release operation is built.
                _logger.Runtime.Log(Vendor.Downstream, $"[{methodName}] User logged out via callback. Sending ReleaseAuthenticationContext to relock device home.");
                // Clear user data and save session
                await _sessionService.RemoveUserDataAndSaveSessionAsync(session.Device.AssetId);
                // The context id comes from the HpSession view, the value the response stage
                // stored after an earlier reserve.
                var releaseOperations = ConstructReleaseAuthCallbackOperation(hpSession.AuthenticationContextId);
                return CreateCallbackRequestResponse(releaseOperations);
            }
            
            // Any other combination returns no operations. Examples are a Login with ActionSuccess
            // false, a successful Login while the session has no token, or an action that couldn't
            // be extracted.
            _logger.Runtime.Log(Vendor.Downstream, $"[{methodName}] No state change requiring device unlock/lock. Session state: AccessToken={session?.User?.AccessToken != null}, IsUnlocked={hpSession.IsUnlocked}");
            return null;
        }

        /// <summary>
        /// Entry point for the response stage. It logs any exception and rethrows it unchanged, in
        /// the same way as the request entry point.
        /// </summary>
        public async Task<CallbackRequestResponse> ProcessOperationResponseAsync(CallbackResponse callbackResponse)
        {
            var methodName = "HpCallbackOperationService.ProcessOperationResponseAsync";

            _logger.Runtime.Log(Vendor.Downstream, $"[{methodName}] called");

            try
            {
                return await ComposeOperationResponseResponseAsync(callbackResponse);
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Downstream, ex, $"[{methodName}] Exception processing callback response: {ex.Message}");
                throw;
            }
        }

        /// <summary>
        /// Handles the device's report on an operation sent earlier, and returns null on every
        /// path, so no further operations follow. Only the first operation result is examined,
        /// which matches the single-operation lists this class sends.
        /// </summary>
        private async Task<CallbackRequestResponse> ComposeOperationResponseResponseAsync(CallbackResponse callbackResponse)
        {
            var methodName = "HpCallbackOperationService.ComposeOperationResponseResponseAsync";

            _logger.Runtime.Log(Vendor.Downstream, $"[{methodName}] Received callback response: {JsonConvert.SerializeObject(callbackResponse)}");

            // Check for exceptions in the response
            if (callbackResponse?.ServiceException != null)
            {
                // A service-level exception ends processing without touching the session.
                _logger.Runtime.LogVerbose(Vendor.Downstream, $"[{methodName}] CallbackResponse contains ServiceException: {JsonConvert.SerializeObject(callbackResponse.ServiceException)}");
                return null;
            }

            // Process operation results
            if (callbackResponse?.OperationResults == null || callbackResponse.OperationResults.Count == 0)
            {
                _logger.Runtime.LogError(Vendor.Downstream, $"[{methodName}] No operation results in callback response.");
                return null;
            }

            // Index 0 is safe here because the guard above returned for a null or empty list.
            var operationResult = callbackResponse.OperationResults[0];

            // Handle ReserveAuthenticationContext response
            if (operationResult.ServiceOperation?.MethodName == ReserveAuthenticationContext)
            {
                if (operationResult.ServiceOperationException != null)
                {
                    _logger.Runtime.LogError(Vendor.Downstream, $"[{methodName}] ReserveAuthenticationContext failed with exception: {JsonConvert.SerializeObject(operationResult.ServiceOperationException)}");
                    return null;
                }

                // A result that isn't a string becomes null through "as" and is then rejected like
                // an empty id.
                var authContextId = operationResult.ServiceOperationResult as string;
                if (string.IsNullOrEmpty(authContextId))
                {
                    _logger.Runtime.LogError(Vendor.Downstream, $"[{methodName}] ReserveAuthenticationContext returned null/empty authenticationContextId.");
                    return null;
                }

                _logger.Runtime.Log(Vendor.Downstream, $"[{methodName}] Received authenticationContextId: {authContextId}");

                // Store the authenticationContextId in the session
                if (!_serverContextIdSerializer.TryDeserialize(callbackResponse.AgentContext, out var agentContextId))
                {
                    _logger.Runtime.LogError(Vendor.Downstream, $"[{methodName}] Failed to parse AgentContext from response.");
                    return null;
                }

                // The asset comes from the response's own AgentContext, so the id is stored for
                // the device that reported it.
                var session = await _sessionService.GetSessionAsync(agentContextId.AssetId);
                if (session == null)
                {
                    _logger.Runtime.LogError(Vendor.Downstream, $"[{methodName}] Session not found for asset {agentContextId.AssetId}. Cannot store authenticationContextId.");
                    return null;
                }

                // The id and the unlocked flag are set through the HpSession view, then the
                // underlying session is saved. The request stage later reads the id from the same
                // view when it builds a release.
                var hpSession = HpSession.Convert(session);
                hpSession.AuthenticationContextId = authContextId;
                hpSession.IsUnlocked = true;

                await _sessionService.SaveSessionAsync(session);
                _logger.Runtime.Log(Vendor.Downstream, $"[{methodName}] Stored authenticationContextId and marked device as unlocked for asset {agentContextId.AssetId}");
            }
            // Handle ReleaseAuthenticationContext response
            else if (operationResult.ServiceOperation?.MethodName == ReleaseAuthenticationContext)
            {
                // A successful release is only logged. The session isn't changed here because the
                // request stage already removed user data before sending the release.
                if (operationResult.ServiceOperationException != null)
                {
                    _logger.Runtime.LogError(Vendor.Downstream, $"[{methodName}] ReleaseAuthenticationContext failed with exception: {JsonConvert.SerializeObject(operationResult.ServiceOperationException)}");
                    return null;
                }

                _logger.Runtime.Log(Vendor.Downstream, $"[{methodName}] ReleaseAuthenticationContext completed successfully.");
            }
            else
            {
                // Responses for any other method are logged and otherwise ignored.
                _logger.Runtime.Log(Vendor.Downstream, $"[{methodName}] Unhandled operation method: {operationResult.ServiceOperation?.MethodName}");
            }

            return null;
        }

        /// <summary>
        /// A single release operation whose only parameter is the context id to release, with the
        /// no-result type.
        /// </summary>
        private List<CallbackOperation> ConstructReleaseAuthCallbackOperation(string authenticationContextId)
        {
            var methodName = "HpCallbackOperationService.ConstructReleaseAuthCallbackOperation";

            _logger.Runtime.Log(Vendor.Downstream, $"[{methodName}] Producing device re-lock call");

            var operationsList = new List<CallbackOperation>{
                CreateCallbackOperation(OxpdAuthenticationService,
                    ReleaseAuthenticationContext,
                    Void,
                    new List<object> {authenticationContextId}
                )
            };

            return operationsList;
        }
        /// <summary>
        /// A single reserve operation declaring a string result, which the response stage takes as
        /// the authentication context id.
        /// </summary>
        private List<CallbackOperation> ConstructReserveAuthCallbackOperation()
        {
            var methodName = "HpCallbackOperationService.ConstructReserveAuthCallbackOperation";

            _logger.Runtime.Log(Vendor.Downstream, $"[{methodName}] Producing device unlock call");
            var operationsList = new List<CallbackOperation>{
                CreateCallbackOperation(OxpdAuthenticationService,
                    ReserveAuthenticationContext,
                    "string",
                    new List<object>{"00000000-0000-0000-0000-000000000000"}
                )
            };
            return operationsList;
        }

        /// <summary>
        /// Assembles one operation from the factories. Authorization falls back to the class
        /// constant, and a null parameter list becomes an empty one. A failure is logged with the
        /// service and method name, then rethrown.
        /// </summary>
        private CallbackOperation CreateCallbackOperation(
            string serviceName,
            string targetMethodName,
            string resultType,
            List<object> parameters,
            string authorization = null)
        {
            var methodName = "HpCallbackOperationService.CreateCallbackOperation";

            try
            {
                var callbackOperation = _callbackOperation();

                callbackOperation.Authorization = authorization ?? GuestAuthorizationBase64;

                var serviceOperation = _serviceOperation();
                serviceOperation.ServiceName = serviceName;
                serviceOperation.MethodName = targetMethodName;
                callbackOperation.ServiceOperation = serviceOperation;

                callbackOperation.ServiceOperationParameters = parameters ?? new List<object>();

                callbackOperation.ServiceOperationResultType = resultType;

                _logger.Runtime.LogVerbose(Vendor.Downstream, $"[{methodName}] Created callback operation: {JsonConvert.SerializeObject(callbackOperation)}");

                return callbackOperation;
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Downstream, ex, $"[{methodName}] Failed to create callback operation for {serviceName}.{targetMethodName}");
                throw;
            }
        }

        /// <summary>
        /// Wraps the operations in a reply with a new random OperationId for each call. Null
        /// operations become an empty list.
        /// </summary>
        private CallbackRequestResponse CreateCallbackRequestResponse(List<CallbackOperation> operations = null)
        {
            var callbackRequest = _callbackRequestResponse();

            callbackRequest.OperationId = Guid.NewGuid();
            callbackRequest.Operations = operations ?? new List<CallbackOperation>();

            return callbackRequest;
        }
    }
}
