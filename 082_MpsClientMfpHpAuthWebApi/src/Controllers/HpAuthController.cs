/*
 * Web API controller under api/auth that signs users in and registers cards, with or without a
 * PIN, and clears the session on logout. The four public POST actions only choose between two
 * private flows. Both flows get or create the per-asset session through GetAuthSessionAsync, open
 * a customer context, and call the authentication service. The returned token then goes to
 * ResolveAuthenticationRequestAsync. A non-null token is written into the session and answered
 * with 200. A null token is answered with 403, or 503 for network errors. Exceptions are logged
 * and turned into a localized message by ResolveAuthenticationException, which goes through the
 * same null-token path.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Security.Authentication;
using System.Threading.Tasks;
using System.Web.Http;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Service.Commons.Extensions;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using ElteLix.Mps.Client.Mfp.Types;
using Evritro.Rest;

namespace Mps.Client.Mfp.Hp.Auth.WebApi.Controllers
{
    /// <summary>
    /// Every route below is relative to this prefix, so for example the PIN login is POST
    /// api/auth/auth-using-pin.
    /// </summary>
    [RoutePrefix("api/auth")]
    public class HpAuthController : ApiController
    {
        private readonly ISppAuthenticationService _authenticationService;
        private readonly ISessionService _sessionService;
        private readonly IDeviceRequestHeaderParser _deviceRequestHeaderParser;
        private readonly ILogProvider _logger;
        private readonly IStringLocalizer _stringLocalizer;
        private readonly ICustomerContextHelper _customerContextHelper;

        public HpAuthController(
            ISppAuthenticationService authenticationService,
            ISessionService sessionService,
            IDeviceRequestHeaderParser deviceRequestHeaderParser,
            ILogProvider logger,
            IStringLocalizer stringLocalizer,
            ICustomerContextHelper customerContextHelper)
        {
            _authenticationService = authenticationService;
            _sessionService = sessionService;
            _deviceRequestHeaderParser = deviceRequestHeaderParser;
            _logger = logger;
            _stringLocalizer = stringLocalizer;
            _customerContextHelper = customerContextHelper;
        }

        /// <summary>
        /// POST api/auth signs in with the posted credentials without a PIN, and the status code
        /// comes from ResolveAuthenticationRequestAsync.
        /// </summary>
        [HttpPost]
        [Route("")]
        public async Task<HttpResponseMessage> AuthenticateUserAsync([FromBody] SppCredentials credentials)
        {
            return await AuthenticateUserAsync(credentials, false);
        }

        /// <summary>
        /// Same flow as the plain login, but the service is asked to check the credentials using a
        /// PIN.
        /// </summary>
        [HttpPost]
        [Route("auth-using-pin")]
        public async Task<HttpResponseMessage> AuthenticateUserUsingPinAsync([FromBody] SppCredentials credentials)
        {
            return await AuthenticateUserAsync(credentials, true);
        }

        /// <summary>
        /// POST api/auth/register registers a card without a PIN, sharing the response rules of the
        /// login actions.
        /// </summary>
        [HttpPost]
        [Route("register")]
        public async Task<HttpResponseMessage> Register([FromBody] SppCredentials credentials)
        {
            return await RegisterCardAsync(credentials, false);
        }

        /// <summary>
        /// PIN variant of registration, differing only in which authentication service method is
        /// called.
        /// </summary>
        [HttpPost]
        [Route("register-using-pin")]
        public async Task<HttpResponseMessage> RegisterUsingPin([FromBody] SppCredentials credentials)
        {
            return await RegisterCardAsync(credentials, true);
        }

        /// <summary>
        /// Logout keys everything off the asset id in the request headers and does not touch the
        /// authentication service.
        /// </summary>
        [HttpPost]
        [Route("logout")]
        public async Task<HttpResponseMessage> ClearSession()
        {
            _logger.Runtime.Log(Vendor.Hp, $"[HpAuthController.ClearSession] called.");
            
            var assetId = Guid.Empty; // To use in the catch blocks.
            try
            {
                assetId = _deviceRequestHeaderParser.GetAssetIdFromRequestHeaders(Request.Headers);

                // Only user data is removed, and the session record for the asset stays stored.
                await _sessionService.RemoveUserDataAndSaveSessionAsync(assetId);

                var message = $"Cleared session for assetID {assetId}";
                return Request.CreateResponse(HttpStatusCode.OK, new { message });
            }
            catch (Exception ex)
            {
                // The asset id is still Guid.Empty only when header parsing threw before assigning
                // it, so this extra log names the header as the cause.
                if (assetId == Guid.Empty)
                {
                    _logger.Runtime.LogError(Vendor.Hp, ex,
                        $"Exception in [HpAuthController.ClearSession].  Could not find asset id in Authorization header");
                }
                _logger.Runtime.LogError(Vendor.Hp, ex, $"Failed to clear the session.");
                var message = $"Cleared session for assetID {assetId}";
                return Request.CreateResponse(HttpStatusCode.InternalServerError, new { message });
            }
        }

        /// <summary>
        /// Returns the stored session for the header's asset id, or creates and saves a new one
        /// owned by the header's customer id. Missing asset or customer ids become
        /// ApplicationException before any lookup. A failing lookup is logged and treated like a
        /// null result, so only a failed create or save ends the call with an exception.
        /// </summary>
        private async Task<ISession> GetAuthSessionAsync()
        {
            Guid assetId;
            try
            {
                assetId = _deviceRequestHeaderParser.GetAssetIdFromRequestHeaders(Request.Headers);
            }
            catch (Exception)
            {
                throw new ApplicationException("Could not find asset id in Authorization header.");
            }
            
            Guid customerId;
            try
            {
                customerId = _deviceRequestHeaderParser.GetCustomerIdFromRequestHeaders(Request.Headers);
            }
            catch (Exception)
            {
                throw new ApplicationException($"Could not find customer id in Authorization header.");
            }

            ISession session;
            // Try to return existing session
            try
            {
                // A null result and a thrown lookup both fall through to the creation step below.
                session = await _sessionService.GetSessionAsync(assetId);

                if (session != null)
                {
                    return session;
                }
            }
            catch (Exception)
            {
                // We didn't find a session, so we'll create one below.
                _logger.Runtime.LogError(Vendor.Hp, $"[{nameof(HpAuthController)}.{nameof(GetAuthSessionAsync)}] Unable to find a session for asset {assetId}.");
            }
            
            // If we can't find a session, create new session, save to database, and return   
            try
            {
                // Note that we use the customer id from the access token above, this sets the new sessions customer id
                session = _sessionService.CreateSession(customerId, assetId);
                // The caller receives what SaveSessionAsync returns, not the local object built by
                // CreateSession.
                return await _sessionService.SaveSessionAsync(session);
            }
            catch (Exception)
            {
                throw new ApplicationException($"Unable to create a session for asset {assetId}.");
            }
        }

        /// <summary>
        /// Update user details found in the authorize response from the token service.
        /// </summary>
        private async Task UpdateSessionUserDetailsAsync(SppCredentials credentials, AccessToken accessToken)
        {
            // The session is fetched again through GetAuthSessionAsync, so if it vanished since
            // the request began a fresh one is created and filled in here.
            var session = await GetAuthSessionAsync();
            session.UpdateFromCredentials(credentials);
            // A null token leaves whatever token the session user already holds.
            if (accessToken != null)
                session.User.AccessToken = accessToken;
            await _sessionService.SaveSessionAsync(session);
        }

        private async Task<HttpResponseMessage> ResolveAuthenticationRequestAsync(AccessToken accessToken, SppCredentials credentials,
            string errorMessage = null)
        {
            // A null token marks failure, either a rejection from the service or an exception
            // routed through ResolveAuthenticationException.
            if (accessToken == null)
            {
                var errorCode = HttpStatusCode.Forbidden;

                if (!string.IsNullOrEmpty(errorMessage))
                {
                    // The match is case-insensitive because of ToLower, so "Error connecting to
                    // host" becomes the key "errorNetwork" and gets 503, while any other text
                    // keeps 403 and is returned unchanged; a null or empty message also keeps 403.
                    errorMessage = errorMessage.ToLower().Contains("error connecting to") ? "errorNetwork" : errorMessage;

                    if (errorMessage == "errorNetwork")
                        errorCode = HttpStatusCode.ServiceUnavailable;
                }

                return Request.CreateResponse(errorCode,
                    new { AccessToken = accessToken, Credentials = credentials, ErrorMessage = errorMessage});
            }

   
            // Update the session with the user details, the card and use to create an id and
            // save to the database.
            await UpdateSessionUserDetailsAsync(credentials, accessToken);
      
            // The credentials are echoed back as received, and ErrorMessage is null unless a
            // caller passed one alongside a valid token.
            return Request.CreateResponse(HttpStatusCode.OK,
                new { AccessToken = accessToken, Credentials = credentials, ErrorMessage = errorMessage});
        }

        /// <summary>
        /// Login flow whose only branch is shouldUsePin, which picks the service method; every
        /// exception, including missing headers, ends as an error response and not an unhandled
        /// 500.
        /// </summary>
        private async Task<HttpResponseMessage> AuthenticateUserAsync(SppCredentials credentials, bool shouldUsePin)
        {
            _logger.Runtime.Log(Vendor.Hp, $"[{nameof(HpAuthController)}.{nameof(AuthenticateUserAsync)}] called. ShouldUsePin: {shouldUsePin}");
            
            var assetId = Guid.Empty;
            try
            {
                // Setup the required endpoints for the token service (based off user session overrides to the application)
                var session = await GetAuthSessionAsync();

                // These parses already succeeded inside GetAuthSessionAsync, so they repeat a
                // check that has passed.
                assetId = _deviceRequestHeaderParser.GetAssetIdFromRequestHeaders(Request.Headers);
                var customerId = _deviceRequestHeaderParser.GetCustomerIdFromRequestHeaders(Request.Headers);
                // The context stays open until after ResolveAuthenticationRequestAsync, so the
                // session update also runs inside it.
                using (_customerContextHelper.BeginCustomerContext(customerId, assetId.ToString(), session.User.UserId))
                {
                    AccessToken accessToken;
                    if (shouldUsePin)
                    {
                        // Send the auth request to the token client
                        accessToken = await _authenticationService.AuthenticateUserUsingPinAsync(credentials, customerId, assetId);
                    }
                    else
                    {
                        // Send the auth request to the token client
                        accessToken = await _authenticationService.AuthenticateUserCredentialsAsync(credentials, customerId, assetId);
                    }

                    return await ResolveAuthenticationRequestAsync(accessToken, credentials);
                }

            }
            catch (InvalidCredentialException e)
            {
                return await ResolveAuthenticationException(e);
            }
            catch (Exception e)
            {
                // Any failure gets a null token and credentials, so the client sees 403 or 503
                // with a localized message.
                return await ResolveAuthenticationException(e);
            }
        }

        /// <summary>
        /// Registration flow that, unlike login, takes customer and asset ids from the stored
        /// session instead of parsing the headers again.
        /// </summary>
        private async Task<HttpResponseMessage> RegisterCardAsync(SppCredentials credentials, bool shouldRegisterUsingPin)
        {
            _logger.Runtime.Log(Vendor.Hp, $"[{nameof(HpAuthController)}.{nameof(Register)}] Register called " + 
                                              $" shouldRegisterUsingPin: {shouldRegisterUsingPin}");
            
            ISession session = null;

            try
            {
                session = await GetAuthSessionAsync();
                using (_customerContextHelper.BeginCustomerContext(session.CustomerId, session.Device.AssetId.ToString(), session.User.UserId))
                {
                    // A blank card id in the request is filled from the session user, so a request
                    // with CardId "  " uses the stored card; if both are blank it stays blank.
                    if (string.IsNullOrWhiteSpace(credentials.CardId))
                    {
                        if (!string.IsNullOrWhiteSpace(session?.User?.CardId))
                        {
                            credentials.CardId = session.User.CardId;
                        }
                    }

                    AccessToken accessToken;
                    if (shouldRegisterUsingPin)
                    {
                        accessToken = await _authenticationService.RegisterCardUsingPinAsync(credentials, session.CustomerId, session.Device.AssetId);
                    }
                    else
                    {
                        accessToken = await _authenticationService.RegisterCardAsync(credentials, session.CustomerId, session.Device.AssetId);
                    }

                    return await ResolveAuthenticationRequestAsync(accessToken, credentials);
                }
            }
            catch (InvalidCredentialException e)
            {
                return await ResolveAuthenticationException(e);
            }
            catch (Exception e)
            {
                return await ResolveAuthenticationException(e);
            }
        }
        
        /// <summary>
        /// CallerMemberName fills callingMethodName with the caller's name, so the log shows
        /// AuthenticateUserAsync or RegisterCardAsync.
        /// </summary>
        private async Task<HttpResponseMessage> ResolveAuthenticationException(Exception e, [CallerMemberName] string callingMethodName = null)
        {
            _logger.Runtime.LogError(
                Vendor.Hp, 
                e, 
                $"Exception caught in [{callingMethodName}]");
            // The exception is turned into text using the language requested in the headers, and
            // that text decides between 503 and 403 in the resolver.
            return await ResolveAuthenticationRequestAsync(null,
                null,
                _stringLocalizer.GetAuthenticationErrorString(e, Request.Headers.GetRequestedLanguage(), Vendor.Hp));
        }
    }
}
