/*
 * Web API controller under api/auth that signs a user in on a device by password or PIN, or
 * registers a card, then stores the resulting token in the device's session and returns it. It
 * also forwards unlock, show-menu and logout requests to the vendor auth service. The four sign-in
 * routes all go through AuthenticateUserAsync or RegisterCardAsync. These read asset and customer
 * ids from request headers, call the authentication service inside a customer context, update the
 * session, and shape the reply in ResolveAuthenticationRequest. Any exception on that path is
 * logged by ResolveException and returned through the same shaper with a null token, so the caller
 * gets a body with AccessToken, UserCredentials and Message rather than an unhandled error.
 * Unlock, show-menu and logout take the asset id from headers or, failing that, from the
 * authorization token, and answer with a plain 200 or 403 text.
 */
namespace Mps.Client.Mfp.Solvimex.Auth.WebApi.Controllers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Threading.Tasks;
    using System.Web.Http;

    using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
    using Mps.Client.Mfp.Service.Commons.Extensions;
    using Mps.Client.Mfp.Service.Commons.Interfaces;
    using Mps.Client.Mfp.Solvimex.Auth.WebApi.Interfaces;

    using Evritro.Mfp.Services.Lib.Session.Interfaces;
    using Evritro.Rest;

    using ElteLix.Mps.Client.Mfp.Constants;
    using ElteLix.Mps.Client.Mfp.Types;
    using ElteLix.Mps.Client.Mfp.Web.Commons.Interface;

    [RoutePrefix("api/auth")]
    public class SolvimexAuthController : ApiController
    {
        private readonly ISppAuthenticationService _authenticationService;

        private readonly IAuthorizationHeaderParser _authorizationHeaderParser;

        private readonly ISessionService _sessionService;

        private readonly ElteLix.Mps.Client.Mfp.Interfaces.ILogProvider _logger;

        private readonly IDeviceRequestHeaderParser _deviceRequestHeaderParser;

        private readonly IStringLocalizer _stringLocalizer;

        private readonly ICustomerContextHelper _customerContextHelper;

        private readonly ISolvimexAuthService _solvimexAuthService;

        /// <summary>
        /// Several providers may be registered; GetUserMetadataHandler picks the first one that
        /// reports support for this vendor.
        /// </summary>
        private readonly IEnumerable<IVendorSpecificUserMetadataProvider> _vendorSpecificUserMetadataProvider;

        /// <summary>
        /// Matched against the lowercased exception message, so it must stay lowercase to match
        /// anything.
        /// </summary>
        private const string ConnectionErrorSubstring = "error connecting to";

        /// <summary>
        /// Replaces a connection-failure message and then serves as the marker that turns a 403
        /// into a 503; the replacement exception carrying it is what gets localized.
        /// </summary>
        private const string NetworkErrorMessage = "errorNetwork";

        private const string UnlockSuccess = "Successfully unlocked MFP";

        private const string UnlockFail = "Failed to unlock MFP";

        private const string ShowMenuSuccess = "Successfully redirected to menu";

        private const string ShowMenuFail = "Failed to redirect to menu";

        private const string LogoutSuccess = "Successfully cleared the user session";

        private const string LogoutFail = "Failed to logout from the MFP";

        public SolvimexAuthController(
            ISppAuthenticationService authenticationService,
            IAuthorizationHeaderParser authorizationHeaderParser,
            ISessionService sessionService,
            ElteLix.Mps.Client.Mfp.Interfaces.ILogProvider logger,
            IDeviceRequestHeaderParser deviceRequestHeaderParser,
            IStringLocalizer stringLocalizer,
            ICustomerContextHelper customerContextHelper,
            ISolvimexAuthService solvimexAuthService,
            IEnumerable<IVendorSpecificUserMetadataProvider> vendorSpecificUserMetadataProvider)
        {
            _authenticationService = authenticationService;
            _authorizationHeaderParser = authorizationHeaderParser;
            _sessionService = sessionService;
            _logger = logger;
            _deviceRequestHeaderParser = deviceRequestHeaderParser;
            _stringLocalizer = stringLocalizer;
            _customerContextHelper = customerContextHelper;
            _solvimexAuthService = solvimexAuthService;
            _vendorSpecificUserMetadataProvider = vendorSpecificUserMetadataProvider;
        }

        /// <summary>
        /// Password sign-in; the PIN route below takes the same path and differs only in the
        /// service call and in copying the PIN into Password.
        /// </summary>
        [HttpPost]
        [Route("")]
        public async Task<HttpResponseMessage> AuthenticateUser([FromBody]SppCredentials credentials)
        {
            return await AuthenticateUserAsync(credentials, false);
        }

        [HttpPost]
        [Route("register")]
        public async Task<HttpResponseMessage> Register([FromBody]SppCredentials credentials)
        {
            return await RegisterCardAsync(credentials, false);
        }

        [HttpPost]
        [Route("auth-using-pin")]
        public async Task<HttpResponseMessage> AuthenticateUserUsingPin([FromBody]SppCredentials credentials)
        {
            return await AuthenticateUserAsync(credentials, true);
        }

        [HttpPost]
        [Route("register-using-pin")]
        public async Task<HttpResponseMessage> RegisterUsingPin([FromBody]SppCredentials credentials)
        {
            return await RegisterCardAsync(credentials, true);
        }

        [HttpPost]
        [Route("unlock")]
        public async Task<HttpResponseMessage> Unlock([FromBody] string accessToken)
        {
            // Metadata is saved before the service unlocks the device, so it is recorded even when
            // the unlock then fails.
            var assetId = GetAssetId(Request);
            var userMetadataHandler = GetUserMetadataHandler(assetId.ToString());
            await userMetadataHandler.SaveUserMetadataInfo(assetId);
            var unlockSucceeded = await _solvimexAuthService.UnlockAsync(accessToken, assetId);
            return CreateHttpResponse(unlockSucceeded, UnlockSuccess, UnlockFail);
        }

        [HttpPost]
        [Route("showmenu")]
        public async Task<HttpResponseMessage> ShowMenu([FromBody] string accessToken)
        {
            var assetId = GetAssetId(Request);
            var showMenuSucceeded = await _solvimexAuthService.ShowMenuAsync(accessToken, assetId);
            return CreateHttpResponse(showMenuSucceeded, ShowMenuSuccess, ShowMenuFail);
        }

        [HttpPost]
        [Route("logout")]
        public async Task<HttpResponseMessage> Logout()
        {
            var assetId = GetAssetId(Request);
            // The customer id comes only from headers; unlike the asset id it has no fallback to
            // the authorization token.
            var customerId = _deviceRequestHeaderParser.GetCustomerIdFromRequestHeaders(Request.Headers);
            var userMetadataHandler = GetUserMetadataHandler(assetId.ToString());
            await userMetadataHandler.SaveUserMetadataInfo(assetId);
            // Current metadata is saved first, then expired entries for this asset and customer
            // are removed, both before the service logout, whose result alone decides between 200
            // and 403.
            await userMetadataHandler.RemoveExpiredUserInfo(assetId, customerId.ToString());

            var logoutSucceeded = await _solvimexAuthService.LogoutAsync(assetId);
            return CreateHttpResponse(logoutSucceeded, LogoutSuccess, LogoutFail);
        }

        /// <summary>
        /// Builds the sign-in reply: 200 when a token exists, 403 when it is null, and 503 when it
        /// is null and the failure was a connection error. Example: a null token with the exception
        /// message "Error connecting to host" lowercases to contain the marker, so the message
        /// becomes the network key, a new exception carries it, and the status is 503. A null token
        /// with no exception gives 403 with a null Message.
        /// </summary>
        private HttpResponseMessage ResolveAuthenticationRequest(
            AccessToken accessToken,
            SppCredentials credentials,
            Exception exception = null)
        {
            var authResult = HttpStatusCode.OK;
            string exceptionMessage = null;

            if (exception != null)
            {
                exceptionMessage = exception.Message;
            }

            if (accessToken == null)
            {
                authResult = HttpStatusCode.Forbidden;

                if (!string.IsNullOrEmpty(exceptionMessage) && exceptionMessage.ToLower().Contains(ConnectionErrorSubstring))
                {
                    // If there is a connection error
                    exceptionMessage = NetworkErrorMessage;
                    // The new exception replaces the original so the localizer below sees the
                    // network key rather than the raw text.
                    exception = new Exception(exceptionMessage);
                }

                if (exceptionMessage == NetworkErrorMessage)
                {
                    // special code if there is a network error
                    authResult = HttpStatusCode.ServiceUnavailable;
                }
            }

            // clear out the home folder from the credentials response.
            if (credentials != null)
            {
                // The credentials object is changed in place; on the sign-in paths this happens
                // after the session was already updated from it.
                credentials.HomeFolder = string.Empty;
            }

            if (exception != null)
            {
                // Only failures get a localized message, in the request's language; successful
                // replies carry a null Message.
                exceptionMessage = _stringLocalizer.GetAuthenticationErrorString(
                    exception,
                    Request.Headers.GetRequestedLanguage(),
                    Vendor.Solvimex);
            }

            return Request.CreateResponse(authResult, new
            {
                AccessToken = accessToken,
                UserCredentials = credentials,
                Message = exceptionMessage
            });
        }

        /// <summary>
        /// Loads the session for the asset, or creates one for the customer named in the headers,
        /// then copies the credentials and token onto it and saves it. It runs whether or not the
        /// token is null. Failures are logged and rethrown, so the caller's catch turns them into
        /// an error reply.
        /// </summary>
        private async Task GetAndUpdateSessionAsync(Guid assetId, SppCredentials credentials, AccessToken accessToken)
        {
            var methodName = nameof(SolvimexAuthController) + "." + nameof(this.GetAndUpdateSessionAsync);

            _logger.Runtime.Log(
                Vendor.Solvimex,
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
            catch (Exception exception)
            {
                _logger.Runtime.LogError(Vendor.Solvimex,
                    exception,
                    $"Exception caught in [{methodName}] continuing...");
                throw;
            }
        }

        private async Task<HttpResponseMessage> AuthenticateUserAsync(SppCredentials credentials, bool shouldUsePin)
        {
            var methodName = nameof(SolvimexAuthController) + "." + nameof(AuthenticateUserAsync);

            _logger.Runtime.Log(Vendor.Solvimex, $"[{methodName}] called");
            var assetId = Guid.Empty;
            var customerId = Guid.Empty;
            try
            {
                assetId = _deviceRequestHeaderParser.GetAssetIdFromRequestHeaders(Request.Headers);
                customerId = _deviceRequestHeaderParser.GetCustomerIdFromRequestHeaders(Request.Headers);

                // The customer context is disposed when the block exits, including on the return
                // below and on exceptions.
                using (_customerContextHelper.BeginCustomerContext(customerId))
                {
                    AccessToken accessToken;
                    if (shouldUsePin)
                    {
                        accessToken = await _authenticationService.AuthenticateUserUsingPinAsync(credentials, customerId, assetId);
                        // This is set after the service call, so authentication sees the original
                        // fields while the session saved next stores the PIN as the password.
                        credentials.Password = credentials.PinCode;
                    }
                    else
                    {
                        accessToken = await _authenticationService.AuthenticateUserCredentialsAsync(credentials, customerId, assetId);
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
        /// Mirrors AuthenticateUserAsync step for step, calling the card-registration methods
        /// instead of the sign-in ones.
        /// </summary>
        private async Task<HttpResponseMessage> RegisterCardAsync(SppCredentials credentials, bool shouldRegisterUsingPin)
        {
            var methodName = nameof(SolvimexAuthController) + "." + nameof(RegisterCardAsync);

            _logger.Runtime.Log(Vendor.Solvimex, $"[{methodName}] called");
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
        /// CallerMemberName fills the name only when the argument is omitted; both callers pass
        /// their own method name explicitly. Passing a null token and null credentials yields 403,
        /// or 503 for connection errors, with a localized message.
        /// </summary>
        private HttpResponseMessage ResolveException(Exception exception, [System.Runtime.CompilerServices.CallerMemberName]string callingMethodName = null)
        {
            _logger.Runtime.LogError(
                Vendor.Solvimex,
                exception,
                "Exception caught in [" + callingMethodName + "] " + exception.Message.ToString());

            return ResolveAuthenticationRequest(null, null, exception);
        }

        /// <summary>
        /// A true result gives 200 with the success text and a false result gives 403 with the
        /// failure text, each as a string body.
        /// </summary>
        private HttpResponseMessage CreateHttpResponse(bool result, string successMessage, string failMessage)
        {
            return Request.CreateResponse(
                result ? HttpStatusCode.OK : HttpStatusCode.Forbidden,
                result ? successMessage : failMessage);
        }

        /// <summary>
        /// Tries the asset-id header first. If that parsing throws for any reason, the token from
        /// the authorization header is read instead and must parse as a GUID; otherwise Guid.Parse
        /// throws out of the calling action.
        /// </summary>
        private Guid GetAssetId(HttpRequestMessage request)
        {
            try
            {
                return _deviceRequestHeaderParser.GetAssetIdFromRequestHeaders(request.Headers);
            }
            catch (Exception)
            {
                return Guid.Parse(_authorizationHeaderParser.TryRetrieveTokenFromHeader(request.Headers));
            }
        }

        /// <summary>
        /// Returns the handler from the first registered provider that supports this vendor, or
        /// logs an error and returns null when none does.
        /// </summary>
        private IVendorSpecificUserMetadataHandler GetUserMetadataHandler(string assetId)
        {
            var provider = _vendorSpecificUserMetadataProvider.FirstOrDefault(p => p.SupportsVendor(Vendor.Solvimex.ToString()));

            if (provider == null)
            {
                _logger.Runtime.LogError(
                    Vendor.Solvimex,
                    "[" + nameof(SolvimexAuthController) + "." + nameof(this.GetUserMetadataHandler) + "] No UserMetadata Provider Found.");
                return null;
            }
            return provider.GetVendorSpecificHandler();
        }
    }
}
