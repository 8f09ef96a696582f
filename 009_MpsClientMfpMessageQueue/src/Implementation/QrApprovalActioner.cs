/*
 * Handles QR approval push messages by exchanging the message's device code for tokens through the
 * SPP authentication service. On success it fills a fresh credentials object from the result and
 * saves the user into the asset's session, creating the session if none exists. It never
 * short-circuits, so the notifier always falls through to the transmitter, and the exchange
 * happens only when ActionAsync is called. ActionAsync returns the credentials and access token on
 * success and otherwise returns an error dictionary instead of throwing.
 */
using Mps.Client.Mfp.MessageQueue.Interfaces;
using Mps.Client.Mfp.MessageQueue.Implementation;
using Mps.Client.Mfp.SecureJobIndexerProxy.Extensions;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Types;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Constants = ElteLix.Mps.Client.Mfp.Constants;

namespace Mps.Client.Mfp.MessageQueue.Implementation
{
    public class QrApprovalActioner : IPushMessageActioner
    {
        private readonly ISppAuthenticationService _sppAuthenticationService;
        private readonly ISessionService _sessionService;
        /// <summary>
        /// Called once per successful exchange, so each approval gets its own credentials object.
        /// </summary>
        private readonly Func<SppCredentials> _createUserInfo;
        private readonly ILogProvider _logger;

        public QrApprovalActioner(
            ISppAuthenticationService sppAuthenticationService,
            ISessionService sessionService,
            Func<SppCredentials> createUserInfo,
            ILogProvider logger)
        {
            _sppAuthenticationService = sppAuthenticationService;
            _sessionService = sessionService;
            _createUserInfo = createUserInfo;
            _logger = logger;
        }

        /// <summary>
        /// Matches by runtime type. ActionAsync depends on this match because its cast throws for
        /// any other message type.
        /// </summary>
        public bool CanHandle(IPushMessage message) => message is QrApprovalPushMessage;

        /// <summary>
        /// Always returns false, so the notifier never counts a QR approval as handled on its own.
        /// </summary>
        public Task<bool> ShortCircuitAsync(IPushMessage message) => Task.FromResult(false);

        /// <summary>
        /// Exchanges the device code for SPP tokens
        /// </summary>
        public async Task<Dictionary<string, object>> ActionAsync(IPushMessage message)
        {
            const string methodName = "QrApprovalActioner.ActionAsync";

            var msg = (QrApprovalPushMessage)message;

            // This check sits before the try, so a missing code is reported without calling the
            // authentication service.
            if (string.IsNullOrEmpty(msg.DeviceCode))
            {
                _logger.Runtime.LogError(Constants.Vendor.iMFPOPT,
                    $"[{methodName}] DeviceCode missing for asset {msg.AssetId}");
                return ErrorResult("Sign-in failed", "Device code missing or expired.");
            }

            try
            {
                var authResult = await _sppAuthenticationService.AuthenticateUsingDeviceCodeAsync(
                    msg.CustomerId, msg.AssetId, msg.DeviceCode, true);

                // A null result, an error flag or an empty access token each count as a failed
                // exchange.
                if (authResult == null || authResult.IsError || string.IsNullOrEmpty(authResult.AccessToken))
                {
                    _logger.Runtime.LogError(Constants.Vendor.iMFPOPT,
                        $"[{methodName}] Token exchange failed for asset {msg.AssetId}: {authResult?.Error}");
                    return ErrorResult("Authentication failed", authResult?.Error ?? "Token exchange failed.");
                }

                var credentials = _createUserInfo();
                credentials.UpdateFromAuthenticationResult(authResult);

                // A failure while saving is logged inside SaveUserToSessionAsync and not rethrown,
                // so the caller still receives the credentials and token.
                await SaveUserToSessionAsync(msg.CustomerId, msg.AssetId, credentials, authResult.AccessToken);

                return new Dictionary<string, object>
                {
                    ["Credentials"] = credentials,
                    ["AccessToken"] = authResult.AccessToken,
                };
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Constants.Vendor.iMFPOPT, ex,
                    $"[{methodName}] Exception during token exchange for asset {msg.AssetId}");
                return ErrorResult("Authentication failed", ex.Message);
            }
        }

        private async Task SaveUserToSessionAsync(Guid customerId, Guid assetId,
            SppCredentials credentials, string accessToken)
        {
            const string methodName = "QrApprovalActioner.SaveUserToSessionAsync";

            try
            {
                // Sessions are looked up by asset id alone; the customer id is used only when a
                // new session has to be created.
                var session = await _sessionService.GetSessionAsync(assetId);
                if (session == null)
                {
                    session = _sessionService.CreateSession(customerId, assetId);
                    _logger.Runtime.Log(Constants.Vendor.iMFPOPT,
                        $"[{methodName}] Created new session for AssetId: {assetId}");
                }

                session.UpdateFromCredentials(credentials);
                // The token is written after UpdateFromCredentials, so it replaces whatever that
                // call left on the user's AccessToken.
                session.User.AccessToken = new Evritro.Rest.AccessToken { AccessToken = accessToken };

                await _sessionService.SaveSessionAsync(session);

                _logger.Runtime.LogVerbose(Constants.Vendor.iMFPOPT,
                    $"[{methodName}] Session saved - AssetId: {assetId}, Username: {session.User?.Username ?? "null"}, Email: {session.User?.EmailAddress ?? "null"}");
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Constants.Vendor.iMFPOPT, ex,
                    $"[{methodName}] Failed to save user to session for AssetId: {assetId}");
            }
        }

        /// <summary>
        /// The lowercase keys set this shape apart from the success result's Credentials and
        /// AccessToken keys, so callers can test for the error key.
        /// </summary>
        private static Dictionary<string, object> ErrorResult(string title, string body)
        {
            return new Dictionary<string, object>
            {
                ["error"] = true,
                ["title"] = title,
                ["severity"] = "error",
                ["body"] = body
            };
        }
    }
}
