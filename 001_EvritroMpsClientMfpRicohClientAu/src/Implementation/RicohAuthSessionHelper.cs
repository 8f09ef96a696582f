/*
 * Starts a device session when a Ricoh device calls in. The asset id in the token picks the
 * device. The customer comes from the argument, or else from the session already stored for that
 * asset. Within that customer's context, the user is authenticated either by a signed JWT (the cac
 * workflow) or by a card id. Whatever the outcome, a new session holding the access token, card id
 * and workflow is saved, and the caller is redirected using data built from the request and keyed
 * by the asset id.
 */
using System;
using System.Net;
using System.Security.Cryptography;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Evritro.MpsClientMfpClientAuthCommon.Interface;
using ElteLix.Mps.Client.Mfp;
using ElteLix.Mps.Client.Mfp.Common.Implementation;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Types;
using Evritro.Mps.Client.Mfp.Ricoh.Client.Auth.Helpers;
using Evritro.MpsClientMfpLibCommons.Commons.Interface;
using Evritro.MpsClientMfpClientAuthCommon.Implementation;
using Evritro.MpsClientMfpClientAuthCommon.Extensions;
using Evritro.Mps.Client.Mfp.Ricoh.Client.Auth.Interface;
using Mps.Client.Mfp.Ricoh.Auth.WebApi.Interfaces;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Service.Commons.Extensions;
using Mps.Client.Mfp.Service.Commons.Web.Implementation;
using Mps.Client.Mfp.Service.Commons.Web.Interfaces;
using Constants = ElteLix.Mps.Client.Mfp.Constants;
using Evritro.Rest;

namespace Evritro.Mps.Client.Mfp.Ricoh.Client.Auth.Implementation
{
    public class RicohAuthSessionHelper : IRicohAuthSessionHelper
    {
        /// <summary>
        /// The workflow is lower-cased before this comparison, so "CAC" or "Cac" also selects the
        /// JWT path.
        /// </summary>
        private const string WORKFLOW_CAC = "cac";

        private readonly ILogger<RicohAuthSessionHelper> _logger;
        private readonly IAwaRedirecter _awaRedirecter;
        private readonly ISppAuthenticationService _authenticationService;
        private readonly ISessionService _sessionService;
        private readonly ICustomerContextHelper _customerContextHelper;
        private readonly ICustomerKeyProvider _customerKeyProvider;
        private readonly IRicohCacJwtTokenHelper _ricohCacJwtTokenHelper;

        public RicohAuthSessionHelper(ILogger<RicohAuthSessionHelper> logger, ISessionService sessionService, IAwaRedirecter awaRedirecter, ISppAuthenticationService authenticationService,
            ICustomerContextHelper customerContextHelper, ICustomerKeyProvider customerKeyProvider, IRicohCacJwtTokenHelper ricohCacJwtTokenHelper)
        {
            _logger = logger;
            _sessionService = sessionService;
            _awaRedirecter = awaRedirecter;
            _authenticationService = authenticationService;
            _customerContextHelper = customerContextHelper;
            _customerKeyProvider = customerKeyProvider;
            _ricohCacJwtTokenHelper = ricohCacJwtTokenHelper;
        }

        /// <summary>
        /// Every call that passes the token check ends in a redirect; a failed or skipped
        /// authentication only leaves the session's access token null. Example: token "not-a-guid"
        /// fails TryParse and returns 400 before any session work.
        /// </summary>
        public async Task<HttpResponseMessage> Get(string token, string cardId, string workflow, HttpRequestMessage requestMessage, string customerId = "", string jwtToken = "")
        {
            var methodName = "RicohAuthSessionHelper.Get";
            AccessToken accessToken = null;

            Guid assetId = Guid.Empty;
            Guid customerGuid = Guid.Empty;

            if (string.IsNullOrEmpty(token) || !Guid.TryParse(token, out assetId))
            {
                return ResponseMessageHandler.GetResponseMessage(HttpStatusCode.BadRequest, "token is null or empty.");
            }

            // With no customer id given, the customer is read from the session already saved for
            // the asset, so this path relies on such a session being stored.
            if (string.IsNullOrEmpty(customerId))
            {
                customerGuid = await CustomerIdFromAssetIdAsync(assetId);
            }
            else
            {
                // An unparsable customer id is ignored and leaves customerGuid as Guid.Empty,
                // which is then used for the context and the new session.
                Guid.TryParse(customerId, out customerGuid);
            }

            _logger.LogInformation($"{Constants.Vendor.Ricoh}, [{methodName}] GET called with assetId {assetId} and workflow: {workflow} and customerId {customerGuid}");

            // The customer context is disposed at the end of the block, so it covers the
            // authentication, session save and redirect below.
            using (_customerContextHelper.BeginCustomerContext(customerGuid))
            {
                var credentials = new SppCredentials();
                if (workflow.ToLower().Equals(WORKFLOW_CAC))
                {
                    // Both the customer's private RSA key and the asset id feed the client secret.
                    string base64DecodedKey = _customerKeyProvider.Registration.PrivateRsaKey;
                    // Generate client secret and validate the signed jwt token
                    var clientSecret = _ricohCacJwtTokenHelper.GetClientSecret(base64DecodedKey, assetId.ToString());
                    var isValidToken = _ricohCacJwtTokenHelper.ValidateToken(jwtToken, clientSecret);

                    // An invalid token skips authentication and leaves accessToken null; with a
                    // valid one, the user id from the token becomes the username and the JWT
                    // itself the password.
                    if (isValidToken)
                    {
                        credentials.Username = _ricohCacJwtTokenHelper.GetUserIdFromToken(jwtToken).FlattenLineSeparatedString();
                        credentials.Password = jwtToken;

                        accessToken = await _authenticationService.AuthenticateUserCredentialsAsync(credentials, customerGuid, assetId);
                    }
                }
                else if (!string.IsNullOrWhiteSpace(cardId))
                {
                    // Line separators are flattened before decoding. If the url-safe base64 decode
                    // fails, the error is logged, CardId stays unset and card authentication still
                    // runs.
                    cardId = cardId.FlattenLineSeparatedString();

                    try
                    {
                        credentials.CardId = StringHelper.DecodeUrlSafeBase64AsString(cardId);
                    }
                    catch (Exception e)
                    {
                        _logger.LogError(e, "Exception caught in [RicohAuthSessionHelper.DecodeUrlSafeBase64AsString] Exception cought while decoding CardId: " + cardId);
                    }
                    accessToken = await _authenticationService.AuthenticateCardAsync(credentials, customerGuid, assetId, Constants.Vendor.Ricoh);
                }

                // A workflow other than cac with no card id reaches this point with no
                // authentication attempted.
                var redirectData = CreateAwaRedirectData(assetId, requestMessage);
                
                // A fresh session is created here even when one was read above to find the
                // customer.
                var session = _sessionService.CreateSession(customerGuid, assetId);
                session.User.AccessToken = accessToken;
                // Stores the flattened card id as sent, not the decoded value placed in the
                // credentials.
                session.User.CardId = cardId;
                session.Device.AuthWorkflows = new AuthenticationWorkflows(workflow);


                // Credentials are copied into the session only after a successful authentication.
                if (accessToken != null)
                {
                    session.UpdateFromCredentials(credentials);
                }

                _logger.LogInformation($"{Constants.Vendor.Ricoh}, [{methodName}] Saving new session for asset Id: {assetId}");
                await _sessionService.SaveSessionAsync(session);


                // The redirect carries the asset id as session id and "ricoh" as vendor, taken
                // from redirectData.
                var redirectResponse = _awaRedirecter.GenerateRedirect(requestMessage.CreateResponse(), redirectData);

                _logger.LogInformation($"{Constants.Vendor.Ricoh},[{methodName}] Redirecting with {nameof(token)}: {assetId} to URL: {redirectResponse.Headers.Location} with customerId : {customerGuid}");
                return redirectResponse;
            }
        }

        private IAwaRedirectData CreateAwaRedirectData(Guid assetId, HttpRequestMessage requestMessage)
        {
            var redirectData = new AwaRedirectData(requestMessage)
            {
                SessionId = assetId.ToString(),
                Vendor = "ricoh",
                Profile = null
            };

            return redirectData;
        }

        /// <summary>
        /// Returns the customer id recorded in the session stored for the asset.
        /// </summary>
        private async Task<Guid> CustomerIdFromAssetIdAsync(Guid assetId)
        {
            var session = await _sessionService.GetSessionAsync(assetId);
            var customerId = session.CustomerId;

            return customerId;
        }
    }
}
