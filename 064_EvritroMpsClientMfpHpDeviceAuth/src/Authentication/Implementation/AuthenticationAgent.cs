/*
 * Handles the device's authentication callbacks (pre-prompt, post-prompt and sign-out
 * notification), each keyed by a server context id. Each method finds the stored session for the
 * device and opens a customer logging context from the session's customer, asset and user ids. It
 * then hands result building to IPromptDetail, except sign-out, which clears the session's user
 * data through ISessionService. Pre-prompt looks the session up by the context id itself, while
 * post-prompt and sign-out parse an asset Guid out of it first. Exceptions stop at this level:
 * pre-prompt turns them into a failed result, and the other two only log them.
 */
using System;
using System.Diagnostics;
using Microsoft.Extensions.Logging;
using OXPd.Service.AuthenticationAgent;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Evritro.MpsClientMfpDeviceAuthCommon.Helper;
using Evritro.MpsClientMfpDeviceAuthCommon.Interface;
using Evritro.MpsClientMfpHpDeviceAuth.Authentication.Interface;
using Evritro.MpsClientMfpHpDeviceAuth.Helper;
using Evritro.Mfp.Services.Lib.Session;
using Evritro.MpsClientMfpLibCommons.Commons.Interface;
using ElteLix.Mps.Client.Mfp.Constants;


namespace Evritro.MpsClientMfpHpDeviceAuth.Authentication.Implementation
{
    public class AuthenticationAgent : IAuthenticationAgent
    {
        private readonly ILogger<AuthenticationAgent> _logger;
        private readonly ISessionDetail _session;
        private readonly IPromptDetail _promptDetail;
        private readonly ICustomerContextHelper _customerContextHelper;
        private readonly ISessionService _sessionService;

        public AuthenticationAgent(ISessionDetail session,
            IPromptDetail promptDetail,
            ICustomerContextHelper customerContextHelper,
            ISessionService sessionService,
            ILogger<AuthenticationAgent> logger)
        {
            _logger = logger;
            _session = session;
            _promptDetail = promptDetail;
            _customerContextHelper = customerContextHelper;
            _sessionService = sessionService;
        }

        /// <summary>
        /// Gets the pre-prompt LKA result, which is asking the device to display a login prompt (the prompt name and method are defined by the DA)
        /// </summary>
        public PrePromptResult GetPrePromptResult(string authenticationContextId, string languageCode, string serverContextId)
        {
            const string methodName = "AuthenticationAgent.GetPrePromptResult";
            // Declared outside the try so GetSession's out value can still be used in the
            // null-session branch.
            var assetId = new Guid();
            try
            {
                var session = _session.GetSession(serverContextId, out assetId);

                // No session for this context: the device gets a continue result that keeps its
                // login prompt, and the unlock flag from that call is discarded.
                if (session == null)
                {
                    return _promptDetail.CreateContinuedPrePromptResult(serverContextId, assetId.ToString(), methodName,
                        out var isUnlock);
                }
                // establish a context for customer Id for the logging purpose
                using (var customerContext = _customerContextHelper.BeginCustomerContext(session.CustomerId,
                           session.Device.AssetId.ToString(), session.User.UserId))
                {
                    // ProcessPrePrompt decides between success and continue from the session's
                    // access token and saves the updated session; returning inside the using
                    // disposes the customer context afterwards.
                    return _promptDetail.ProcessPrePrompt(authenticationContextId, languageCode, session, serverContextId);
                }
            }
            catch (Exception ex)
            {
                // Any exception becomes a Fail result, logged with an empty asset id string. That
                // includes one thrown by GetSession or by a session without Device or User.
                return _promptDetail.CreateFailedPrePromptResult(serverContextId, "", methodName,
                    "Exception caught for serverContextId " + serverContextId, ex);
            }
        }

        /// <summary>
        /// Gets the post-prompt LKA result, which is after the DA has collected the user credential and asked for authentication (the collection of credentials and the authenication process are defined by the DA)
        /// </summary>
        public PostPromptResult GetPostPromptResult(string authenticationContextId, string languageCode, string serverContextId)
        {
            // Times parsing, session lookup and result building together; the elapsed time reaches
            // MetricTrack only on the success path.
            var sw = Stopwatch.StartNew();
            // The default-constructed result is what gets returned if anything throws before the
            // assignment inside the using block.
            var getPostPromptResult = new GetPostPromptResult();

            try
            {
                // ExtractAssetId pulls the asset part out of serverContextId; anything that is not
                // a valid Guid goes to the else branch and throws.
                if (Guid.TryParse(serverContextId.ExtractAssetId(), out var assetId))
                {
                    var session = _session.GetSession(assetId);
                    // A missing session is raised as an exception so it ends in the catch below
                    // rather than dereferencing null.
                    if (session == null && session == null)
                    {
                        throw new Exception("Session is null");
                    }
                    using (var customerContext = _customerContextHelper.BeginCustomerContext(session.CustomerId,
                               session.Device.AssetId.ToString(), session.User.UserId))
                    {
                        // ConstructPostPromptResult chooses Success or Cancel from the access
                        // token, and on Cancel it also removes the user data from the stored
                        // session.
                        getPostPromptResult = _promptDetail.ConstructPostPromptResult(session);
                    }
                }
                else
                {
                    throw new Exception($"Unable to parse asset Id");
                }
                // Metrics are recorded only when no exception occurred; failures are logged but
                // never counted.
                sw.Stop();
                _promptDetail.MetricTrack(getPostPromptResult, sw);
            }
            catch (Exception ex)
            {
                // The exception is passed to the logger separately; the formatted message itself
                // carries only the context id.
                _logger.Log(LogLevel.Error, default(EventId), Vendor.Hp, ex, (vendor, error) => Formatter.Format($"[AuthenticationAgent.GetPostPromptResult]error with context Id '{serverContextId}'. ", null));
            }
            return getPostPromptResult.PostPromptResult;
        }

        /// <summary>
        /// This notifies to the device proxy that the user has signed out in a request for a remote signout
        /// </summary>
        public void SignOutNotification(string authenticationContextId, string serverContextId)
        {
            _logger.Log(LogLevel.Trace, default(EventId), Vendor.Hp, null, (vendor, error) => Formatter.Format($"[AuthenticationAgent.SignOutNotification] Recieved sign out notification from the device with serverContextId {serverContextId} & authContextId {authenticationContextId}", null));
            try
            {
                Guid assetId;
                ISession sessionInfo = null;

                // An unparsable context id is logged and the method returns without touching any
                // session.
                if (!Guid.TryParse(serverContextId.ExtractAssetId(), out assetId))
                {
                    _logger.Log(LogLevel.Error, default(EventId), Vendor.Hp, null, (vendor, error) => Formatter.Format($"[AuthenticationAgent.SignOutNotification] server context id [{serverContextId}] did not contain a valid asset id..", null));
                    return;
                }

                // Looked up by the parsed asset Guid, not by the full context id.
                sessionInfo = _session.GetSession(assetId);
                if (sessionInfo == null)
                {
                    _logger.Log(LogLevel.Error, default(EventId), Vendor.Hp, null, (vendor, error) => Formatter.Format(string.Format("[AuthenticationAgent.SignOutNotification] authSession for device with asset Id {0} not found.", assetId), null));
                    return;
                }

                using (var customerContext = _customerContextHelper.BeginCustomerContext(sessionInfo.CustomerId,
                           sessionInfo.Device.AssetId.ToString(), sessionInfo.User.UserId))
                {
                    _logger.Log(LogLevel.Information, default(EventId), Vendor.Hp, null, (vendor, error) => Formatter.Format(string.Format("[AuthenticationAgent.SignOutNotification] Removing user from authSession for device with asset id {0}", assetId), null));
                    // The converted session exposes AuthenticationContextId and IsUnlocked.
                    // Blanking the first and setting the second false marks the device as locked
                    // with no active authentication context before the save.
                    var updatedSession = HpSession.Convert(sessionInfo);
                    updatedSession.AuthenticationContextId = "";
                    updatedSession.IsUnlocked = false;
                    // Result blocks until the removal and save finish; a failed task rethrows here
                    // and is caught below.
                    sessionInfo = _sessionService.RemoveUserDataAndSaveSessionAsync(updatedSession).Result;
                }
            }
            catch (Exception ex)
            {
                // Two entries: one naming the failed removal, and one carrying the exception.
                _logger.Log(LogLevel.Error, default(EventId), Vendor.Hp, null, (vendor, error) => Formatter.Format("[AuthenticationAgent.SignOutNotification] Failed to remove user from authSession for device with serverContextId " + serverContextId, null));
                _logger.Log(LogLevel.Error, default(EventId), Vendor.Hp, ex, (vendor, error) => Formatter.Format("Exception caught in [AuthenticationAgentService.SignOutNotification] called with serverContextId " + serverContextId, null));
            }
        }
    }
}
