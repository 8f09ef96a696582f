/*
 * Authenticates users from a Lexmark printer panel and registers their cards, then returns an
 * access token or a localized error as JSON. The four POST actions feed two helpers,
 * AuthenticateUserAsync and RegisterCardAsync, which read asset and customer ids from request
 * headers. Those helpers open a customer context, call the authentication service, and write the
 * outcome into the device session. Each request first looks up or creates that session to learn
 * the device vendor, which tags every log entry. A failure on any path becomes an error response
 * through ResolveExceptionAsync rather than an unhandled exception.
 */
using Autofac;
using Mps.Client.Mfp.Service.Commons;
using Mps.Client.Mfp.Service.Commons.Constants;
using Mps.Client.Mfp.Service.Commons.Extensions;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Service.Commons.Web.Interfaces;
using Mps.Client.Mfp.Service.Logging;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Evritro.Core.CustomerContext.Interfaces;
using Evritro.Mfp.Services.Lib.Device.Interfaces;
using Evritro.Mfp.Services.Lib.Session;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using Evritro.Rest;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Types;
using System;
using System.Net;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Security.Claims;
using System.Threading.Tasks;
using System.Web.Http;


namespace Mps.Client.Mfp.Lexmark.Auth.WebApi.Controllers
{
    /// <summary>
    /// Every action here is under api/auth, and each action only picks one of two helpers and sets
    /// the PIN flag.
    /// </summary>
    [RoutePrefix("api/auth")]
    public class LexmarkAuthController : ApiController
    {
        /// <summary>
        /// These services are set once in the constructor and shared by all requests this
        /// controller instance handles.
        /// </summary>
        private readonly ISppAuthenticationService _authenticationService;
        private readonly IOwinWebApiIpAddressResolver _ipAddressResolver;
        private readonly ISessionService _sessionService;
        private readonly ILogProvider _logger;
        private readonly IDeviceRequestHeaderParser _deviceRequestHeaderParser;
        private readonly IStringLocalizer _stringLocalizer;
        private readonly ICustomerContextHelper _customerContextHelper;
        private readonly ISppSettingsService _settingsService;

        public LexmarkAuthController(
            ISppAuthenticationService authenticationService,
            IOwinWebApiIpAddressResolver ipAddressResolver,
            ISessionService sessionService,
            ILogProvider logger,
            IDeviceRequestHeaderParser deviceRequestHeaderParser,
            IStringLocalizer stringLocalizer,
            ICustomerContextHelper customerContextHelper,
            ISppSettingsService settingsService)
        {
            _authenticationService = authenticationService;
            _ipAddressResolver = ipAddressResolver;
            _sessionService = sessionService;
            _logger = logger;

            _deviceRequestHeaderParser = deviceRequestHeaderParser;
            _stringLocalizer = stringLocalizer;
            _customerContextHelper = customerContextHelper;
            _settingsService = settingsService;
        }

        /// <summary>
        /// The empty route makes this POST api/auth; with the flag false the helper chooses between
        /// card and username/password login.
        /// </summary>
        [HttpPost]
        [Route("")]
        public async Task<HttpResponseMessage> AuthenticateUser([FromBody] SppCredentials credentials)
        {
            return await AuthenticateUserAsync(credentials, false);
        }

        [HttpPost]
        [Route("auth-using-pin")]
        public async Task<HttpResponseMessage> AuthenticateUserUsingPin([FromBody] SppCredentials credentials)
        {
            return await AuthenticateUserAsync(credentials, true);
        }

        [HttpPost]
        [Route("register")]
        public async Task<HttpResponseMessage> Register([FromBody] SppCredentials credentials)
        {
            return await RegisterCardAsync(credentials, false);
        }

        [HttpPost]
        [Route("register-using-pin")]
        public async Task<HttpResponseMessage> RegisterUsingPin([FromBody] SppCredentials credentials)
        {
            return await RegisterCardAsync(credentials, true);
        }

        //non-async because the calling CreateResponse is a non-async extension method
        private HttpResponseMessage ResolveAuthenticationRequest(AccessToken accessToken, SppCredentials credentials, string errorMessage = null)
        {
            // A null token means the login was refused, so the default is 403; an error message
            // alone does not change this.
            HttpStatusCode httpStatusCode = accessToken == null ? HttpStatusCode.Forbidden : HttpStatusCode.OK;

            if (!string.IsNullOrEmpty(errorMessage))
            {
                // The match ignores case: a message such as "Error connecting to server" is
                // replaced by the key "errorNetwork", and other messages pass through unchanged.
                errorMessage = errorMessage.ToLower().Contains("error connecting to") ? "errorNetwork" : errorMessage;
            }

            // Only the network key raises the status to 503, so a 403 with a network error becomes
            // 503 and a 403 with any other message stays 403.
            if (errorMessage == "errorNetwork") 
            {
                httpStatusCode = HttpStatusCode.ServiceUnavailable; 
            }

           // HomeFolder is blanked on the caller's object before it is echoed back, so it never
           // reaches the response body; the error path passes null credentials and skips this.
           if(credentials != null) credentials.HomeFolder = string.Empty;
            return Request.CreateResponse(httpStatusCode, new { AccessToken = accessToken, Creds = credentials, ErrorMessage = errorMessage});
        }

        private async Task<string> GetManufacturerNameAsync(Guid customerId, Guid assetId)
        {
            // Device settings are fetched per customer and asset; the result is used only to name
            // the manufacturer.
            SecurePrinterSettingsResponse settings = await _settingsService.GetDeviceSettingsAsync(customerId, assetId);

            // The ?. guards a null settings object and a null AdminCredentials.
            if (settings?.AdminCredentials?.Manufacturer != null)
            {
                return settings.AdminCredentials.Manufacturer;
            }

            // When the settings have no manufacturer, this returns the name of Vendor.None, which
            // the caller parses back to Vendor.None.
            return Vendor.None.ToString();
        }

        private async Task<Vendor> GetVendorNameWithSessionAsync()
        {
            const string methodName = nameof(LexmarkAuthController) + "." + nameof(GetVendorNameWithSessionAsync);

            // The asset id comes from the request headers, so every caller, including the
            // exception path, resolves the same session for a given request.
            Guid assetId = _deviceRequestHeaderParser.GetAssetIdFromRequestHeaders(Request.Headers);

            ISession session = await _sessionService.GetSessionAsync(assetId);

            try
            {
                // A session that already exists keeps its stored vendor, and no settings call is
                // made; only a new session is given its vendor from the device settings.
                if (session == null)
                {
                    Guid customerId = _deviceRequestHeaderParser.GetCustomerIdFromRequestHeaders(Request.Headers);

                    session = _sessionService.CreateSession(customerId, assetId);

                    string manufacturerName = await GetManufacturerNameAsync(customerId, assetId);
                    // Parsing ignores case, so a manufacturer stored as "lexmark" still maps to
                    // Vendor.Lexmark; a name that is not a Vendor member leaves the new session's
                    // default vendor.
                    if (!string.IsNullOrEmpty(manufacturerName) && Enum.TryParse(manufacturerName, true, out Vendor vendor))
                    {
                        session.Device.Vendor = vendor;
                    }
                }

                // The vendor value is the only result; the created session is not saved here.
                return session.Device.Vendor;
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(session.Device.Vendor, ex, "Exception caught in [" + methodName + "] continuing...");
                throw;
            }
        }

        private async Task GetAndUpdateSessionAsync(Guid assetId, SppCredentials credentials, AccessToken accessToken)
        {
            const string methodName = nameof(LexmarkAuthController) + "." + nameof(GetAndUpdateSessionAsync);

            // The session is read before the vendor lookup, so if none exists yet this method
            // creates its own session from the headers and copies the vendor into it.
            ISession session = await _sessionService.GetSessionAsync(assetId);
            Vendor vendorName = await GetVendorNameWithSessionAsync();

            try
            {
                if (session == null)
                {
                    Guid customerId = _deviceRequestHeaderParser.GetCustomerIdFromRequestHeaders(Request.Headers);

                    session = _sessionService.CreateSession(customerId, assetId);
                    session.Device.Vendor = vendorName;
                }

                // The credentials and token are written even when the token is null, so a refused
                // login is also recorded in the saved session.
                session.UpdateFromCredentials(credentials);
                session.User.AccessToken = accessToken;

                _logger.Runtime.Log(vendorName, String.Format("[{0}] called with user {1} and asset {2}", methodName, credentials.Username, assetId));

                await _sessionService.SaveSessionAsync(session);
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(vendorName, ex, "Exception caught in [" + methodName + "] continuing...");
                throw;
            }
        }


        /// <summary>
        /// Shared by both login actions; shouldUsePin chooses the PIN call, otherwise CardId
        /// decides between card and credential login.
        /// </summary>
        private async Task<HttpResponseMessage> AuthenticateUserAsync(SppCredentials credentials, bool shouldUsePin)
        {
            const string methodName = nameof(LexmarkAuthController) + "." + nameof(AuthenticateUserAsync);

            Guid assetId = _deviceRequestHeaderParser.GetAssetIdFromRequestHeaders(Request.Headers);
            Guid customerId = _deviceRequestHeaderParser.GetCustomerIdFromRequestHeaders(Request.Headers);

            // This runs before the try block, so a failure while resolving the session or vendor
            // is not turned into an error response here.
            var vendor = await GetVendorNameWithSessionAsync(); //populates session data and obtains device vendor

            _logger.Runtime.Log(vendor, $"[{methodName}] called");

            try
            {
                // The customer context stays open for the authentication and session calls, and
                // the using block closes it on both return and throw.
                using (_customerContextHelper.BeginCustomerContext(customerId))
                {
                    var accessToken = default(AccessToken);

                    if (shouldUsePin)
                    {
                        accessToken = await _authenticationService.AuthenticateUserUsingPinAsync(credentials, customerId, assetId);
                    }
                    else
                    {
                        // A CardId that is blank or only whitespace falls through to
                        // username/password login; on this path a null request body throws inside
                        // the try and becomes an error response.
                        if (!string.IsNullOrWhiteSpace(credentials.CardId))
                        {
                            // The card value is normalised by FlattenLineSeparatedString before
                            // lookup, and card login always passes Vendor.Lexmark.
                            credentials.CardId = credentials.CardId.FlattenLineSeparatedString(); 
                            accessToken = await _authenticationService.AuthenticateCardAsync(credentials, customerId, assetId, Vendor.Lexmark);
                        }
                        else
                        {
                            accessToken = await _authenticationService.AuthenticateUserCredentialsAsync(credentials, customerId, assetId);
                        }
                    }

                    var username = GetUsername(credentials);
                    // FirstName is overwritten with the derived user name before the session
                    // update, so the session and the response both carry that name.
                    credentials.FirstName = username;

                    // The session update runs before ResolveAuthenticationRequest, which blanks
                    // HomeFolder on this same object, so the session is given HomeFolder as it
                    // arrived.
                    await GetAndUpdateSessionAsync(assetId, credentials, accessToken);
                    return ResolveAuthenticationRequest(accessToken, credentials);
                }
            }
            catch (Exception e)
            {
                return await ResolveExceptionAsync(e, methodName);
            }
        }

        private async Task<HttpResponseMessage> RegisterCardAsync(SppCredentials credentials, bool shouldRegisterUsingPin)
        {
            const string methodName = nameof(LexmarkAuthController) + "." + nameof(RegisterCardAsync);

            Guid assetId = _deviceRequestHeaderParser.GetAssetIdFromRequestHeaders(Request.Headers);
            Guid customerId = _deviceRequestHeaderParser.GetCustomerIdFromRequestHeaders(Request.Headers);

            Vendor vendor = await GetVendorNameWithSessionAsync(); //populates session data and obtains device vendor

            _logger.Runtime.Log(vendor, $"[{methodName}] called");

            try
            {
                using (_customerContextHelper.BeginCustomerContext(customerId))
                {
                    var accessToken = default(AccessToken);

                    if (shouldRegisterUsingPin)
                    {
                        accessToken = await _authenticationService.RegisterCardUsingPinAsync(credentials, customerId, assetId);
                    }
                    else
                    {
                        accessToken = await _authenticationService.RegisterCardAsync(credentials, customerId, assetId);
                    }

                    await GetAndUpdateSessionAsync(assetId, credentials, accessToken);
                    // Registration returns the same token shape as login, so a null token from
                    // either register call gives a 403.
                    return ResolveAuthenticationRequest(accessToken, credentials, null);
                }
            }
            catch (Exception e)
            {
                return await ResolveExceptionAsync(e, methodName);
            }
        }

        /// <summary>
        /// callingMethodName is passed explicitly by both callers; CallerMemberName fills it only
        /// when a caller leaves it out.
        /// </summary>
        private async Task<HttpResponseMessage> ResolveExceptionAsync(Exception e, [CallerMemberName] string callingMethodName = null)
        {
            Guid assetId = _deviceRequestHeaderParser.GetAssetIdFromRequestHeaders(Request.Headers);
            Guid customerId = _deviceRequestHeaderParser.GetCustomerIdFromRequestHeaders(Request.Headers);

            // The vendor lookup runs again only to tag the log entry; if it throws, that exception
            // leaves this method instead of becoming a response.
            var vendor = await GetVendorNameWithSessionAsync(); //populates session data and obtains device vendor

            _logger.Runtime.LogError(vendor, e, $"Exception caught in [{callingMethodName}] {e.Message.ToString()}");

            // The localized message depends on the exception and the requested language; the token
            // and credentials are null, so the status is 403, or 503 for the network key.
            return ResolveAuthenticationRequest(null, null, _stringLocalizer.GetAuthenticationErrorString(e, Request.Headers.GetRequestedLanguage(), Vendor.Lexmark));
        }

        private string GetUsername(SppCredentials credentials)
        {
            // A valid email address takes priority over Username, and for a value of the form
            // local@domain only the local part is returned.
            if (!string.IsNullOrEmpty(credentials?.EmailAddress))
            {
                if (IsValidEmailAddress(credentials?.EmailAddress))
                {
                    return GetUsernameFromEmailAddress(credentials.EmailAddress);
                }
            }

            // When no email address is usable, a Username that parses as an address is also cut to
            // its local part; otherwise Username is returned unchanged.
            if (IsValidEmailAddress(credentials?.Username))
            {
                return GetUsernameFromEmailAddress(credentials.Username);
            }
            else
            {
                return credentials.Username;
            }
        }

        private string GetUsernameFromEmailAddress(string emailAddress)
        {
            // Split keeps everything before the first '@', and the validity check above ensures
            // one is present.
            return emailAddress.Split('@')[0];
        }

        private bool IsValidEmailAddress(string emailaddress)
        {
            if (string.IsNullOrEmpty(emailaddress))
            {
                return false;
            }

            try
            {
                // The MailAddress constructor throws FormatException on a malformed address, and
                // that exception is the validity test; the object itself is discarded.
                new System.Net.Mail.MailAddress(emailaddress);
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
        }
    }
}
