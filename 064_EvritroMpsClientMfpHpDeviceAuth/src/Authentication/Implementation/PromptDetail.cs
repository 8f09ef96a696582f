/*
 * Builds the device's pre-prompt and post-prompt results from a stored session and records login
 * and authentication metrics. On pre-prompt, a session user without an access token gets a
 * continue result and nothing is saved. With a token, the user gets a success result carrying
 * their details, and the session is saved with the new context ids and an unlocked flag. On
 * post-prompt, the token's presence maps to Success or Cancel, and on Cancel the user data is
 * removed from the stored session. MetricTrack turns the final post-prompt code into counters.
 * Every result is assembled by a provider obtained from the injected factory at the moment it is
 * needed.
 */
using System;
using System.Diagnostics;
using Microsoft.Extensions.Logging;
using OXPd.Service.AuthenticationAgent;
using Evritro.MpsClientMfpHpDeviceAuth.Authentication.Interface;
using Evritro.MpsClientMfpHpDeviceAuth.Model;
using Evritro.MpsClientMfpHpDeviceAuth.Helper;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Constants;
using Evritro.Mfp.Services.Lib.Session;
using Evritro.Mfp.Services.Lib.Session.Interfaces;

namespace Evritro.MpsClientMfpHpDeviceAuth.Authentication.Implementation
{
    public class PromptDetail : IPromptDetail
    {
        private readonly IMetrics _metrics;
        private readonly ISessionService _sessionService;
        /// <summary>
        /// Invoked once per result build, so each Create/Construct call works with whatever
        /// instance the factory returns at that moment.
        /// </summary>
        private readonly Func<IPromptResultProvider> _promptResultProviderFactory;
        private readonly ILogger<PromptDetail> _logger;

        public PromptDetail(IMetrics metrics,
            ISessionService sessionService,
            Func<IPromptResultProvider> promptResultProviderFactory,
            ILogger<PromptDetail> logger)
        {
            _metrics = metrics;
            _sessionService = sessionService;
            _promptResultProviderFactory = promptResultProviderFactory;
            _logger = logger;
        }

        /// <summary>
        /// Processes the pre-prompt login prompt phase of the authentication
        /// </summary>
        public PrePromptResult ProcessPrePrompt(string authenticationContextId, string languageCode, ISession session,
            string serverContextId)
        {
            var methodName = "PromptDetail.ProcessPrePrompt";
            PrePromptResult authResult = null;
            // Requires session.Device to be set; a null here throws before any metric is recorded.
            var assetId = session.Device.AssetId.ToString();
            _logger.Log(LogLevel.Information, default(EventId), Vendor.Hp, null, (vendor, error) => Formatter.Format("[" + methodName + "] called with serverContextId " + serverContextId + " & authContextId " + authenticationContextId, null));
            // No access token means no one is logged in yet. It is counted as a kiosk login with
            // value 0, and this branch saves no session.
            if (session.User.AccessToken == null)
            {
                _metrics.Counter<int>("MpsClientMfpHost", "KioskLoginSuccess", 0, 1,"HP");
                _logger.Log(LogLevel.Information, default(EventId), Vendor.Hp, null, (vendor, error) => Formatter.Format("[" + methodName + "] Could not resolve authentication for serverContextId " + serverContextId + " & authContextId " + authenticationContextId + ": No access token in the session.",
                    null));

                return CreateContinuedPrePromptResult(serverContextId, assetId, methodName, out _);
            }
            // The converted session receives the new context ids and unlock flag and is what gets
            // saved; the result itself is built from the session as passed in.
            var updatedSession = HpSession.Convert(session);
            updatedSession.AuthenticationContextId = authenticationContextId;
            updatedSession.ServerContextId = serverContextId;

            // Times only the construction of the success result, which becomes the
            // KioskLoginTimeMillis sample.
            var sw = Stopwatch.StartNew();
            try
            {
                authResult = CreateSucceededPrePromptResult(serverContextId, session, assetId, authenticationContextId, methodName, out var isUnlocked);
                sw.Stop();
                // Value 1 marks a successful kiosk login; a build that takes 120 ms adds 120 to
                // the time histogram.
                _metrics.Counter<int>("MpsClientMfpHost", "KioskLoginSuccess", 1, 1,"HP");
                _metrics.Histogram<long>("MpsClientMfpHost", "KioskLoginTimeMillis", sw.ElapsedMilliseconds, 1,"HP");
                updatedSession.IsUnlocked = isUnlocked;
            }
            catch (Exception ex)
            {
                // On failure the login is counted as 0 and the session is saved locked, and the
                // device receives a Fail result instead of the success one.
                _metrics.Counter<int>("MpsClientMfpHost", "KioskLoginSuccess", 0, 1,"HP");
                sw.Stop();
                updatedSession.IsUnlocked = false;
                authResult = CreateFailedPrePromptResult(serverContextId, assetId, methodName,
                    "Exception caught for serverContextId " + serverContextId, ex);
            }

            // Reached from both the success and the failure branch, so the context ids are stored
            // either way. Reassigning the parameter does not change what the caller holds.
            session = _sessionService.SaveSessionAsync(updatedSession).Result;
            return authResult;
        }

        /// <summary>
        /// Creates a continued-processing pre-prompt result, it will keep the device in LKA mode and presents the login prompt
        /// </summary>
        public PrePromptResult CreateContinuedPrePromptResult(string serverContextId, string assetIdString,
            string methodName, out bool isUnlocked)
        {
            // ContinueUnlocked with a placeholder card id and no session or user details; the
            // device keeps showing its login prompt.
            var prePromptResultDetails = new PrePromptResultDetails
            {
                CardId = "Not Set",
                PrePromptResultCode = PrePromptResultCode.ContinueUnlocked
            };

            _promptResultProviderFactory().ConstructPrePromptResult(prePromptResultDetails, serverContextId, out var getPrePromptResult);
            // Always false, since no user was accepted.
            isUnlocked = false;
            return getPrePromptResult.PrePromptResult;
        }

        /// <summary>
        /// Creates a success-processing pre-prompt result (no login prompt is shown)
        /// </summary>
        public PrePromptResult CreateSucceededPrePromptResult(string serverContextId, ISession session, string assetIdString,
            string authenticationContextId, string methodName, out bool isUnlocked)
        {
            // Carries the session and the user's profile fields so the device can hide its prompt
            // and show the signed-in user.
            var prePromptResultDetails = new PrePromptResultDetails
            {
                Session = session,
                CardId = session.User.CardId,
                PrePromptResultCode = PrePromptResultCode.SuccessHideLoginPrompt,
                UserDetailsResult = new GetUserDetailsResult
                {
                    User = new UserDetails
                    {
                        Alias = session.User.DisplayName,
                        CardId = session.User.CardId,
                        EmailAddress = session.User.EmailAddress,
                        FirstName = session.User.FirstName,
                        LastName = session.User.LastName,
                        HomeFolder = session.User.HomeFolder,
                    }
                }
            };

            _promptResultProviderFactory().ConstructPrePromptResult(prePromptResultDetails, serverContextId, out var getPrePromptResult);
            _logger.Log(LogLevel.Information, default(EventId), Vendor.Hp, null, (vendor, error) => Formatter.Format("[" + methodName + "] unlocking with serverContextId " + serverContextId + " and authContextId " + authenticationContextId, null));
            // True tells ProcessPrePrompt to store the session as unlocked.
            isUnlocked = true;
            return getPrePromptResult.PrePromptResult;
        }

        /// <summary>
        /// Creates a failed pre-prompt result (no user is logged in), the device will present the login prompt to the user
        /// </summary>
        public PrePromptResult CreateFailedPrePromptResult(string serverContextId, string assetIdString,
            string methodName, string errorMessage, Exception exception = null)
        {
            // Both branches log the same message; only the first attaches the exception.
            if (exception != null)
            {
                _logger.Log(LogLevel.Error, default(EventId), Vendor.Hp, exception, (vendor, error) => Formatter.Format("[" + methodName + "] Failed: " + errorMessage, null));
            }
            else
            {
                _logger.Log(LogLevel.Error, default(EventId), Vendor.Hp, null, (vendor, error) => Formatter.Format("[" + methodName + "] Failed: " + errorMessage, null));
            }

            // A Fail code with a placeholder card id and no session or user details.
            var prePromptResultDetails = new PrePromptResultDetails
            {
                PrePromptResultCode = PrePromptResultCode.Fail,
                CardId = "Not Set"
            };

            _promptResultProviderFactory().ConstructPrePromptResult(prePromptResultDetails, serverContextId,
                out var getPrePromptResult);
            return getPrePromptResult.PrePromptResult;
        }

        /// <summary>
        /// Creates the post-prompt details, that are used when composing the final response to the device's post-prompt request
        /// </summary>
        public PostPromptResultDetails CreatePostPromptResultDetails(ISession session)
        {
            PostPromptResultDetails postPromptResultDetails = new PostPromptResultDetails();
            
            // Only the presence of an access token decides between Success and Cancel; the token's
            // content is not checked.
            if (session.User.AccessToken != null)
            {
                postPromptResultDetails.Session = session;
                postPromptResultDetails.PostPromptResultCode = PostPromptResultCode.Success;
                postPromptResultDetails.CardId = session.User.CardId;
            }
            else
            {
                postPromptResultDetails.Session = session;
                postPromptResultDetails.PostPromptResultCode = PostPromptResultCode.Cancel;
                postPromptResultDetails.CardId = "Not Set";
                // The user data is removed and saved before the result is returned. The details
                // still refer to the session object as it was passed in.
                session = _sessionService.RemoveUserDataAndSaveSessionAsync(session).Result;
            }
            return postPromptResultDetails;
        }

        /// <summary>
        /// Creates the post-prompt LKA result
        /// notes: this steps requires that the 'GetPromptResponse' step is successful. 
        ///         The updateSession was done in the last step will be used to send the response to the device, as we don't 
        ///         to wait until the connect expire to update its state of the session     
        /// </summary>
        public GetPostPromptResult ConstructPostPromptResult(ISession session)
        {
            // The value created here is replaced by the provider's out parameter.
            var result = new GetPostPromptResult();
            var postPromptResultDetails = CreatePostPromptResultDetails(session);
            _promptResultProviderFactory().ConstructPostPromptResult(postPromptResultDetails, out result);
            return result;
        }

        /// <summary>
        /// Performs metrics tracking for the post-prompt steps
        /// </summary>
        public void MetricTrack(GetPostPromptResult getPostPromptResult, Stopwatch watch)
        {
            // Fail and unknown codes count as 0, and Success counts as 1 and also records the
            // elapsed milliseconds. Cancel records nothing, so an abandoned prompt adds neither a
            // success nor a failure.
            switch (getPostPromptResult.PostPromptResult.resultCode)
            {
                case PostPromptResultCode.Fail:

                    _metrics.Counter<int>("MpsClientMfpHost", "AuthenticationSuccess", 0, 1,"HP");
                    break;
                case PostPromptResultCode.Success:
                    _metrics.Counter<int>("MpsClientMfpHost", "AuthenticationSuccess", 1, 1,"HP");
                    _metrics.Histogram<long>("MpsClientMfpHost", "AuthenticationTimeMillis", watch.ElapsedMilliseconds, 1,"HP");
                    break;
                case PostPromptResultCode.Cancel:
                    break;
                default:
                    _metrics.Counter<int>("MpsClientMfpHost", "AuthenticationSuccess", 0, 1,"HP");
                    break;
            }
        }
    }
}
