/*
 * Handles a device's request to open an authentication session. It decodes a URL-safe Base64 token
 * into the device's asset GUID, falling back to a token inside a JWT for the "cac" workflow, and
 * resolves the customer from that asset. Without a card id it saves an empty session and
 * redirects. With one, it decodes and authenticates the card, then saves a new session holding the
 * access token and credentials before redirecting. Token problems return 401 or 400, and any card
 * decoding or authentication failure returns 401 without saving a session.
 */
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Service.Commons.Web.Implementation;
using Mps.Client.Mfp.Service.Commons.Web.Interfaces;
using Mps.Client.Mfp.Ricoh.Auth.WebApi.Helpers;
using Mps.Client.Mfp.Ricoh.Auth.WebApi.Implementation;
using Mps.Client.Mfp.Ricoh.Auth.WebApi.Interfaces;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Evritro.Rest;
using ElteLix.Mps.Client.Mfp.Common.Implementation;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Types;
using System.Net.Http;
using System.Security.Claims;
using System.Threading.Tasks;
using ElteLix.Mps.Client.Mfp.Constants;
using System.Web.Http;
using System;
using Microsoft.IdentityModel.Tokens;
using System.Linq;
using ElteLix.Mps.Client.Mfp.Utils;

namespace Mps.Client.Mfp.Ricoh.Auth.WebApi.Controllers
{
    public class RicohAuthSessionController : ApiController
    {
        private const string WORKFLOW_CAC = "cac";

        private readonly ILogProvider _logger;
        private readonly IRicohWebEnvironment _webEnvironment;
        private readonly IAwaRedirecter _awaRedirecter;
        private readonly ISppAuthenticationService _authenticationService;
        private readonly ISessionService _sessionService;
        private readonly IOwinWebApiIpAddressResolver _ipAddressResolver;
        private readonly ICustomerIdResolver _customerIdResolver;
        private readonly ICustomerContextHelper _customerContextHelper;
        private readonly ICustomerKeyProvider _customerKeyProvider;
        private readonly IRicohCacJwtTokenHelper _ricohCacJwtTokenHelper;

        public RicohAuthSessionController(
            ILogProvider logger,
            IRicohWebEnvironment webEnvironment,
            ISessionService sessionService,
            IAwaRedirecter awaRedirecter,
            ISppAuthenticationService authenticationService,
            IOwinWebApiIpAddressResolver ipAddressResolver,
            ICustomerIdResolver customerIdResolver,
            ICustomerContextHelper customerContextHelper,
            ICustomerKeyProvider customerKeyProvider,
            IRicohCacJwtTokenHelper ricohCacJwtTokenHelper)
        {
            _logger = logger;
            _webEnvironment = webEnvironment;
            _sessionService = sessionService;
            _awaRedirecter = awaRedirecter;
            _authenticationService = authenticationService;
            _ipAddressResolver = ipAddressResolver;
            _customerIdResolver = customerIdResolver;
            _customerContextHelper = customerContextHelper;
            _customerKeyProvider = customerKeyProvider;
            _ricohCacJwtTokenHelper = ricohCacJwtTokenHelper;
        }

        [HttpGet]
        [Route("api/authSession")]
        public async Task<HttpResponseMessage> Get([FromUri] string token, [FromUri] string cardId, [FromUri] string workflow, [FromUri] string jwtToken = "")
        {
            // Malformed Base64 yields null after an error is logged, which the blank checks below
            // treat like a missing token.
            var decodedToken = StringHelpers.DecodeUrlSafeBase64AsString(_logger, token);

            // The JWT fallback applies only when the decoded token is blank and the workflow is
            // exactly "cac", compared case-sensitively. A blank token in any other workflow goes
            // on to the GUID parse and gets 400.
            if (string.IsNullOrWhiteSpace(decodedToken) && string.Equals(workflow, WORKFLOW_CAC))
            {
                _logger.Runtime.Log(Vendor.Ricoh, "Token is empty decoding jwtToken");
                decodedToken = _ricohCacJwtTokenHelper.GetTokenFromJwt(jwtToken);
                if (string.IsNullOrWhiteSpace(decodedToken))
                {
                    _logger.Runtime.LogError(Vendor.Ricoh, null, "Token from JWT is empty");
                    return Request.CreateResponse(System.Net.HttpStatusCode.Unauthorized);
                }
            }

            var assetId = Guid.Empty;
            // A decoded token that is not a GUID, such as "abc", or a null one from a failed
            // decode, is rejected with 400 before the customer lookup.
            if (!Guid.TryParse(decodedToken, out assetId))
            {
                _logger.Runtime.LogError(Vendor.Ricoh, null, $"Token [{decodedToken}] is not a GUID");
                return Request.CreateResponse(System.Net.HttpStatusCode.BadRequest);
            }

            var customerId = await _customerIdResolver.CustomerIdFromAssetIdAsync(assetId);

            // With no card id the session is created without any user, and the client is still
            // redirected so it can log in some other way.
            if (string.IsNullOrWhiteSpace(cardId))
            {
                var session = _sessionService.CreateSession(customerId, assetId);
                await _sessionService.SaveSessionAsync(session);
                var awaRedirectdata = CreateAwaRedirectData(assetId);
                return _awaRedirecter.GenerateRedirect(Request.CreateResponse(), awaRedirectdata);
            }

            // The card id also arrives as URL-safe Base64; a failed decode or a blank result
            // returns 401 before the authentication service is called.
            var decodedCardId = StringHelpers.DecodeUrlSafeBase64AsString(_logger, cardId);
            if (string.IsNullOrWhiteSpace(decodedCardId))
            {
                _logger.Runtime.LogError(Vendor.Ricoh, null, "Cardid is decoded empty");
                return Request.CreateResponse(System.Net.HttpStatusCode.Unauthorized);
            }

            var credentials = new SppCredentials
            {
                CardId = decodedCardId
            };

            AccessToken accessToken;
            // Any authentication exception is logged and mapped to 401, so no session is created
            // or saved for this request.
            try
            {
                accessToken = await _authenticationService.AuthenticateCardAsync(credentials, customerId, assetId, Vendor.Ricoh);
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Ricoh, ex, "Cardid exception during card authentication");
                return Request.CreateResponse(System.Net.HttpStatusCode.Unauthorized);
            }

            // A fresh session is created only after authentication succeeds, and it holds the
            // returned token and the credential details.
            var sess = _sessionService.CreateSession(customerId, assetId);
            sess.User.AccessToken = accessToken;

            sess.UpdateFromCredentials(credentials);

            // Overrides any domain value that UpdateFromCredentials may have set, so card sessions
            // store an empty domain name.
            sess.User.DomainName = "";

            await _sessionService.SaveSessionAsync(sess);

            _logger.Runtime.LogError(Vendor.Ricoh, null, "Cardid successful login");

            var awaRedirectData = CreateAwaRedirectData(assetId);
            return _awaRedirecter.GenerateRedirect(Request.CreateResponse(), awaRedirectData);
        }

        /// <summary>
        /// Both redirect paths share this data: the asset id as session id, the vendor "ricoh" from
        /// RicohWebEnvironment, and no profile.
        /// </summary>
        private IAwaRedirectData CreateAwaRedirectData(Guid assetId)
        {
            var awaRedirectData = new AwaRedirectData(Request)
            {
                SessionId = assetId.ToString(),
                Vendor = RicohWebEnvironment.Vendor,
                Profile = null,
            };
            return awaRedirectData;
        }
    }
}
