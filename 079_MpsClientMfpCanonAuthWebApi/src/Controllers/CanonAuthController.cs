/*
 * Web API endpoints for a device to sign a user in, or to register a card, by credentials or by
 * PIN. All four POST routes go through two private workers. Each worker reads the asset and
 * customer ids from the request headers and calls the authentication service inside a customer
 * context. It then stores the credentials and resulting token in the session for that asset and
 * returns a JSON body holding the token, the credentials and an error message. Any exception is
 * logged and becomes a localized error with a null token, which is answered as 403, or 503 for
 * connection errors.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Web.Http;
using Mps.Client.Mfp.Service.Commons.Extensions;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Service.Commons.Web.Implementation;
using Mps.Client.Mfp.Service.Commons.Web.Interfaces;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Evritro.Rest;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Types;

namespace Mps.Client.Mfp.Canon.Auth.WebApi.Controllers
{
    [RoutePrefix("api/auth")]
    public class CanonAuthController : ApiController
    {
        private readonly ISppAuthenticationService _authenticationService;
        private readonly IOwinWebApiIpAddressResolver _ipAddressResolver;        
        private readonly ISessionService _sessionService;
        private readonly ILogProvider _logger;
        private readonly IDeviceRequestHeaderParser _deviceRequestHeaderParser;
        private readonly IStringLocalizer _stringLocalizer;
        private readonly ICustomerContextHelper _customerContextHelper;

        public CanonAuthController(ISppAuthenticationService authenticationService, IOwinWebApiIpAddressResolver ipAddressResolver, ISessionService sessionService, ILogProvider logger, IDeviceRequestHeaderParser deviceRequestHeaderParser, IStringLocalizer stringLocalizer, ICustomerContextHelper customerContextHelper)
        {
            _authenticationService = authenticationService;
            _ipAddressResolver = ipAddressResolver;
            _sessionService = sessionService;
            _logger = logger;
            _deviceRequestHeaderParser = deviceRequestHeaderParser;
            _stringLocalizer = stringLocalizer;
            _customerContextHelper = customerContextHelper;
        }

        /// <summary>
        /// Username and password login; the body credentials go straight to the service without a
        /// PIN.
        /// </summary>
        [HttpPost]
        [Route("")]
        public async Task<HttpResponseMessage> AuthenticateUser([FromBody] SppCredentials canonCredentials)
        {
            return await AuthenticateUserAsync(canonCredentials, false);
        }

        [HttpPost]
        [Route("register")]
        public async Task<HttpResponseMessage> Register([FromBody] SppCredentials canonCredentials)
        {
            return await RegisterCardAsync(canonCredentials, false);
        }

        /// <summary>
        /// Same flow as AuthenticateUser, but the service checks the PIN instead of the password.
        /// </summary>
        [HttpPost]
        [Route("auth-using-pin")]
        public async Task<HttpResponseMessage> AuthenticateUserUsingPin([FromBody] SppCredentials credentials)
        {
            return await AuthenticateUserAsync(credentials, true);
        }

        [HttpPost]
        [Route("register-using-pin")]
        public async Task<HttpResponseMessage> RegisterUsingPin([FromBody] SppCredentials credentials)
        {
            return await RegisterCardAsync(credentials, true);
        }

        /// <summary>
        /// Chooses the status from the token alone: a non-null token gives 200 even when an error
        /// message is passed. A null token gives 403. Any message containing "error connecting to"
        /// in any letter case is replaced by "errorNetwork" and raises the status to 503. For
        /// example, "Error connecting to host" becomes "errorNetwork" with 503, while "Bad
        /// password" stays as is with 403.
        /// </summary>
        private HttpResponseMessage ResolveAuthenticationRequest(AccessToken accessToken, SppCredentials credentials, string errorMessage = null)
        {
            var status = HttpStatusCode.OK;
            if (accessToken == null)
            {
                status = HttpStatusCode.Forbidden;
                if (!string.IsNullOrEmpty(errorMessage))
                    errorMessage = errorMessage.ToLower().Contains("error connecting to")
                        ? "errorNetwork"
                        : errorMessage;
                if (errorMessage == "errorNetwork")
                {
                    status = HttpStatusCode.ServiceUnavailable;
                }
            }

            // Blanks HomeFolder on the caller's own object so it is not sent back to the device;
            // the workers call this only after the session has been saved.
            if(credentials != null)
                credentials.HomeFolder = string.Empty;

            // On the exception path both accessToken and credentials are null, so only
            // errorMessage carries information.
            return Request.CreateResponse(status, new {accessToken, credentials, errorMessage});
        }

        /// <summary>
        /// Loads the session stored under the asset id, creating one for the header's customer id
        /// if none exists. It copies the credentials into it, sets the token (which may be null)
        /// and saves it. Errors are logged and rethrown so the calling worker's catch turns them
        /// into an error response.
        /// </summary>
        private async Task GetAndUpdateSessionAsync(Guid assetId, SppCredentials credentials, AccessToken accessToken)
        {
            const string methodName = "CanonAuthController.GetAndUpdateSessionAsync";
            // Reads credentials.Username before the try, so null credentials throw here and reach
            // the worker's catch unlogged by this method.
            _logger.Runtime.Log(Vendor.Canon,
                $"[{methodName}] called with user {credentials.Username} and asset {assetId}");
            try
            {
                var session = await _sessionService.GetSessionAsync(assetId);

                if (session == null)
                {
                    var customerId = _deviceRequestHeaderParser.GetCustomerIdFromRequestHeaders(Request.Headers);
                    session = _sessionService.CreateSession(customerId, assetId);
                }

                session.UpdateFromCredentials(credentials);

                session.User.AccessToken = accessToken;

                await _sessionService.SaveSessionAsync(session);
            }
            catch (Exception e)
            {
                _logger.Runtime.LogError(Vendor.Canon, e,
                    $"Exception caught in [{methodName}] continuing...");
                // Rethrows with the original stack; the "continuing" text only refers to the
                // worker carrying on with an error response.
                throw;
            }
        }

        /// <summary>
        /// Both branches end in the same session update and response building; only the service
        /// call and the password rewrite differ.
        /// </summary>
        private async Task<HttpResponseMessage> AuthenticateUserAsync(SppCredentials credentials, bool shouldUsePin)
        {
            const string methodName = "CanonAuthController.AuthenticateUserAsync";
            _logger.Runtime.Log(Vendor.Canon,$"[{methodName}] called");

            var assetId = Guid.Empty;
            var customerId = Guid.Empty;
            try
            {
                assetId = _deviceRequestHeaderParser.GetAssetIdFromRequestHeaders(Request.Headers);
                customerId = _deviceRequestHeaderParser.GetCustomerIdFromRequestHeaders(Request.Headers);

                // Disposing at the end of the using block closes the customer context on return or
                // on an exception, after all awaited calls inside it have finished.
                using (_customerContextHelper.BeginCustomerContext(customerId))
                {
                    AccessToken accessToken;

                    if (shouldUsePin)
                    {
                        accessToken = await _authenticationService.AuthenticateUserUsingPinAsync(credentials, customerId,
                            assetId);

                        // After a PIN login the PIN is written into Password, so the session and
                        // the response carry the PIN as the password.
                        credentials.Password = credentials.PinCode;
                    }
                    else
                    {
                        accessToken = await _authenticationService.AuthenticateUserCredentialsAsync(credentials,
                            customerId, assetId);
                    }

                    // Runs even when the service returned a null token without throwing, so a
                    // failed attempt still writes the credentials and a null token to the session.
                    await GetAndUpdateSessionAsync(assetId, credentials, accessToken);

                    return ResolveAuthenticationRequest(accessToken, credentials);
                }
            }
            catch (Exception e)
            {
                // Catches header parsing, authentication and session failures alike; all give the
                // same localized error response.
                return ResolveException(e, methodName);
            }
        }

        /// <summary>
        /// Mirrors AuthenticateUserAsync, but calls the service's card registration methods instead
        /// of its login methods.
        /// </summary>
        private async Task<HttpResponseMessage> RegisterCardAsync(SppCredentials credentials, bool shouldRegisterUsingPin)
        {
            const string methodName = "CanonAuthController.RegisterCardAsync";
            _logger.Runtime.Log(Vendor.Canon, $"[{methodName}] called");

            var assetId = Guid.Empty;
            var customerId = Guid.Empty;
            try
            {
                assetId = _deviceRequestHeaderParser.GetAssetIdFromRequestHeaders(Request.Headers);
                customerId = _deviceRequestHeaderParser.GetCustomerIdFromRequestHeaders(Request.Headers);

                using (_customerContextHelper.BeginCustomerContext(customerId))
                {
                    AccessToken accessToken;

                    if (shouldRegisterUsingPin)
                    {
                        accessToken = await _authenticationService.RegisterCardUsingPinAsync(credentials, customerId, assetId);
                        // Same PIN-as-password rewrite as in the PIN login path.
                        credentials.Password = credentials.PinCode;
                    }
                    else
                    {
                        accessToken = await _authenticationService.RegisterCardAsync(credentials, customerId, assetId);
                    }

                    await GetAndUpdateSessionAsync(assetId, credentials, accessToken);
                    return ResolveAuthenticationRequest(accessToken, credentials);
                }
            }
            catch (Exception e)
            {
                return ResolveException(e, methodName);
            }
        }

        /// <summary>
        /// The workers pass their own method name explicitly, so the CallerMemberName default is
        /// not what gets logged. The error text is localized from the exception and the language
        /// requested in the headers.
        /// </summary>
        private HttpResponseMessage ResolveException(Exception e, [CallerMemberName] string callingMethodName = null)
        {
            _logger.Runtime.LogError(Vendor.Canon, e, $"Exception caught in [{callingMethodName}] {e.Message}");
            return ResolveAuthenticationRequest(null, null, _stringLocalizer.GetAuthenticationErrorString(e, Request.Headers.GetRequestedLanguage(), Vendor.Canon));
        }
    }
}
