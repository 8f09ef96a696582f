/*
 * Entry point a device calls to begin sign-in. The URL-safe Base64 token is decoded into the asset
 * id, and the customer is resolved from that asset id. A new session is then created, the card is
 * authenticated when a card id is given, and the session is saved within that customer's context.
 * The device is redirected to the sign-in web app with the asset id as session id. A token that is
 * not a GUID gives 400; an empty decoded card or a failed card authentication gives 401 without
 * saving anything.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using Mps.Client.Mfp.Canon.Auth.WebApi.Helpers;
using Mps.Client.Mfp.Canon.Auth.WebApi.Implementation;
using Mps.Client.Mfp.Canon.Auth.WebApi.Interfaces;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Service.Commons.Web.Interfaces;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Mps.Client.Mfp.Service.Commons.Web.Implementation;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Types;

namespace Mps.Client.Mfp.Canon.Auth.WebApi.Controllers
{
    public class CanonAuthSessionController : ApiController
    {
        private readonly ILogProvider _logger;
        private readonly ICanonWebEnvironment _webEnvironment;
        private readonly IAwaRedirecter _awaRedirecter;
        private readonly ISppAuthenticationService _authenticationService;
        private readonly ISessionService _sessionService;
        private readonly ICustomerIdResolver _customerIdResolver;
        private readonly ICustomerContextHelper _customerContextHelper;

        public CanonAuthSessionController(ILogProvider logger, ICanonWebEnvironment webEnvironment, ISessionService sessionService, IAwaRedirecter awaRedirecter, ISppAuthenticationService authenticationService, ICustomerIdResolver customerIdResolver, ICustomerContextHelper customerContextHelper)
        {
            _logger = logger;
            _webEnvironment = webEnvironment;
            _sessionService = sessionService;
            _awaRedirecter = awaRedirecter;
            _authenticationService = authenticationService;
            _customerIdResolver = customerIdResolver;
            _customerContextHelper = customerContextHelper;
        }

        /// <summary>
        /// The device lands here with its asset id (and a swiped card) as URL-safe Base64; the
        /// session is saved under the asset id and the device is sent on to the sign-in web app.
        /// </summary>
        [HttpGet]
        [Route("api/authSession")]
        public async Task<HttpResponseMessage> Get([FromUri] string token, [FromUri] string cardId = "")
        {
            // Evaluates to "CanonAuthSessionController.Get" for log prefixes.
            const string methodName = nameof(CanonAuthSessionController) + "." + nameof(Get);
            var decodedToken = StringHelper.DecodeUrlSafeBase64AsString(_logger, token);
            // Rejected before any customer lookup or session work, so a bad token leaves no trace
            // but the log entry.
            if (!Guid.TryParse(decodedToken, out var assetId))
            {
                _logger.Runtime.LogError(Vendor.Canon, $"[{methodName}] Token [{decodedToken}] is not a GUID");
                return Request.CreateResponse(HttpStatusCode.BadRequest);
            }

            var customerId = await _customerIdResolver.CustomerIdFromAssetIdAsync(assetId);
            using (_customerContextHelper.BeginCustomerContext(customerId))
            {
                // A new session object is built on every call, unlike CanonAuthController, which
                // first looks up an existing one.
                var session = _sessionService.CreateSession(customerId, assetId);
                // A missing or whitespace card id skips authentication, and the session is saved
                // with no token.
                if (!string.IsNullOrWhiteSpace(cardId))
                {
                    var credentials = new SppCredentials { CardId = StringHelper.DecodeUrlSafeBase64AsString(_logger, cardId) };
                    // A value that decodes to empty or whitespace is refused with 401, and the
                    // session is not saved.
                    if (string.IsNullOrWhiteSpace(credentials.CardId))
                    {
                        _logger.Runtime.LogError(Vendor.Canon, $"[{methodName}] Card id is decoded empty");
                        return Request.CreateResponse(HttpStatusCode.Unauthorized);
                    }

                    try
                    {
                        // If the service returns null without throwing, the flow continues and
                        // saves a session with a null token.
                        session.User.AccessToken = await _authenticationService.AuthenticateCardAsync(credentials, customerId, assetId, Vendor.Canon);
                    }
                    catch (Exception ex)
                    {
                        _logger.Runtime.LogError(Vendor.Canon, ex, $"[{methodName}] Exception during card authentication");
                        return Request.CreateResponse(HttpStatusCode.Unauthorized);
                    }

                    // Card logins carry no domain.
                    session.UpdateFromCredentials(credentials);
                    // This write comes after UpdateFromCredentials, so whatever that call set for
                    // the domain is overwritten.
                    session.User.DomainName = "";
                }

                // Saved inside the customer context, which is closed before the redirect is built.
                await _sessionService.SaveSessionAsync(session);
            }

            // The session id is the asset id string, the key the session was created under;
            // Profile is explicitly left null.
            var awaRedirectData = new AwaRedirectData(Request) { SessionId = assetId.ToString(), Vendor = CanonWebEnvironment.Vendor, Profile = null };
            return _awaRedirecter.GenerateRedirect(Request.CreateResponse(), awaRedirectData);
        }
    }
}
