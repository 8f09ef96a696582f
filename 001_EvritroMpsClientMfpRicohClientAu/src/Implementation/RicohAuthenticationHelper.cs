/*
 * Serves four device requests through one shared sequence: log in with user credentials, log in
 * with a PIN, register a card with credentials, and register a card with a PIN. Each method reads
 * the asset and customer ids from the request headers and decodes the base64 JSON credentials. It
 * then calls the matching authentication service method inside that customer's context, writes the
 * credentials and access token into the session stored for the asset, and turns the outcome into a
 * JSON response. A failure after the header step is caught, not thrown, and answered with a 403 or
 * 503 response carrying the exception message.
 */
using System;
using System.Net;
using System.Linq;
using System.Text;
using System.Net.Http;
using Newtonsoft.Json;
using System.Threading.Tasks;
using System.Globalization;
using System.Security.Authentication;
using System.Net.Http.Headers;
using ElteLix.Mps.Client.Mfp.Types;
using Evritro.Rest;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using ElteLix.Mps.Client.Mfp;
using static Evritro.Mps.SecurePullPrint.iMFP.DataService.HttpAttributes;
using Microsoft.Extensions.Logging;
using Evritro.MpsClientMfpLibCommons.Commons.Interface;
using Evritro.Mps.Client.Mfp.Ricoh.Client.Auth.Interface;
using Evritro.Mps.Client.Mfp.Ricoh.Client.Auth.Helpers;
using Evritro.MpsClientMfpClientAuthCommon.Interface;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using IDeviceRequestHeaderParser = Mps.Client.Mfp.Service.Commons.Interfaces.IDeviceRequestHeaderParser;
using Constants = ElteLix.Mps.Client.Mfp.Constants;

namespace Evritro.Mps.Client.Mfp.Ricoh.Client.Auth.Implementation
{
    public class RicohAuthenticationHelper : IRicohAuthenticationHelper
    {
        private readonly ISppAuthenticationService _authenticationService;
        private readonly ISessionService _sessionService;
        private readonly ILogger<RicohAuthenticationHelper> _logger;
        private readonly IDeviceRequestHeaderParser _deviceRequestHeaderParser;
        private readonly ICustomerContextHelper _customerContextHelper;

        public RicohAuthenticationHelper(ISppAuthenticationService authenticationService, ISessionService sessionService, ILogger<RicohAuthenticationHelper> logger, IDeviceRequestHeaderParser deviceRequestHeaderParser, ICustomerContextHelper customerContextHelper)
        {
            _authenticationService = authenticationService;
            _sessionService = sessionService;
            _logger = logger;
            _deviceRequestHeaderParser = deviceRequestHeaderParser;
            _customerContextHelper = customerContextHelper;
        }

        public async Task<HttpResponseMessage> AuthenticateUserWithCredentials([FromBody]string base64SppCredentials, HttpRequestHeaders requestHeaders)
        {
            _logger.LogInformation($"{Constants.Vendor.Ricoh}: {nameof(RicohAuthenticationHelper)}.{nameof(AuthenticateUserWithCredentials)} called");

            // Both ids stay Guid.Empty if header parsing throws, and the request still goes on
            // with those empty ids.
            Guid assetId = Guid.Empty;
            Guid customerId = Guid.Empty;
            try
            {
                assetId = _deviceRequestHeaderParser.GetAssetIdFromRequestHeaders(requestHeaders);
                customerId = _deviceRequestHeaderParser.GetCustomerIdFromRequestHeaders(requestHeaders);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Exception in [RicohAuthenticationHelper.AuthenticateUserWithCredentials].  Could not find asset id in Authorization header");
            }

            // The customer context wraps authentication and the session update, even when
            // customerId is Guid.Empty.
            using (_customerContextHelper.BeginCustomerContext(customerId))
            {
                try
                {
                    // A body that is not valid base64 or JSON yields null credentials here rather
                    // than an exception.
                    var credentials = DeserializeCredentials(base64SppCredentials);
                    // A null token from the service is not treated as an error here; it flows on
                    // and becomes a 403 response.
                    AccessToken accessToken = await _authenticationService.AuthenticateUserCredentialsAsync(credentials, customerId, assetId);

                    // The session is saved before the response is built, and a failure while
                    // saving is rethrown. So a successful authentication can still end in an error
                    // response.
                    await GetAndUpdateSessionAsync(assetId, credentials, accessToken);

                    return ResolveAuthenticationRequest(accessToken, credentials);
                }
                catch (Exception e)
                {
                    // Invalid credentials only change the log text; both branches give the same
                    // response. Example: a message "Error connecting to host" becomes errorNetwork
                    // with 503, and any other message gives 403.
                    if (e is InvalidCredentialException)
                    {
                        _logger.LogError(e, $"Exception caught in [{nameof(RicohAuthenticationHelper)}.{nameof(AuthenticateUserWithCredentials)}].  Invalid user credentials provided at device: {assetId}");
                    }
                    else
                    {
                        _logger.LogError(e, "Exception caught in [RicohAuthenticationHelper.AuthenticateUserWithCredentials]");
                    }
                    GetRequestedLanguage(requestHeaders);
                    return ResolveAuthenticationRequest(null, null, e.Message);
                }
            }
        }

        /// <summary>
        /// Loads the session stored for the asset, copies the credentials and token into it, and
        /// saves it. Errors are logged and rethrown, so the caller's catch builds the error
        /// response.
        /// </summary>
        private async Task GetAndUpdateSessionAsync(Guid assetId, SppCredentials credentials, AccessToken accessToken)
        {
            // Reads credentials.Username, so credentials must not be null when this runs.
            _logger.LogInformation($"{Constants.Vendor.Ricoh},[{nameof(RicohAuthenticationHelper)}.{nameof(GetAndUpdateSessionAsync)}] called with user {credentials.Username} and asset {assetId}");
            try
            {
                var session = await _sessionService.GetSessionAsync(assetId);
                session.UpdateFromCredentials(credentials);
                session.User.AccessToken = accessToken;
                await _sessionService.SaveSessionAsync(session);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Exception caught in [RicohAuthenticationHelper.AuthenticateUserWithCredentials]");
                throw;
            }
        }

        /// <summary>
        /// Takes the first Accept-Language entry in header order, not by quality weight, and falls
        /// back to the current culture name. Null headers give an empty string. Example: "fr-FR,
        /// en;q=0.8" gives "fr-FR".
        /// </summary>
        public static string GetRequestedLanguage(HttpRequestHeaders requestHeaders)
        {
            var requestedLanguage = String.Empty;

            if (requestHeaders != null)
            {
                var result = requestHeaders.AcceptLanguage.FirstOrDefault();

                requestedLanguage = result != null ? result.Value : CultureInfo.CurrentCulture.Name.ToString();
            }

            return requestedLanguage;
        }

        /// <summary>
        /// Expects base64 of UTF-8 JSON for an SppCredentials object. A decode or JSON error is
        /// logged and returns null instead of throwing, so the caller carries on.
        /// </summary>
        private SppCredentials DeserializeCredentials(string base64EncodedCredentials)
        {
            try
            {
                byte[] decodedCredentials = Convert.FromBase64String(base64EncodedCredentials);

                return JsonConvert.DeserializeObject<SppCredentials>(Encoding.UTF8.GetString(decodedCredentials));
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Exception caught in [RicohAuthenticationHelper.AuthenticateUserWithCredentials]");
                return null;
            }
        }

        /// <summary>
        /// Registers the user's card. The card id arrives url-safe base64 encoded inside the
        /// credentials and is decoded before RegisterCardAsync.
        /// </summary>
        public async Task<HttpResponseMessage> RegisterWithCredentials([FromBody]string base64SppCredentials, HttpRequestHeaders requestHeaders)
        {
            _logger.LogInformation($"{Constants.Vendor.Ricoh}: {nameof(RicohAuthenticationHelper)}.{nameof(RegisterWithCredentials)} Register called");

            // As in the login path, a header parse failure is logged and leaves the ids as
            // Guid.Empty.
            Guid assetId = Guid.Empty;
            Guid customerId = Guid.Empty;
            try
            {
                assetId = _deviceRequestHeaderParser.GetAssetIdFromRequestHeaders(requestHeaders);
                customerId = _deviceRequestHeaderParser.GetCustomerIdFromRequestHeaders(requestHeaders);
            }
            catch (Exception e)
            {
                _logger.LogError(e, $"Exception caught in [{nameof(RicohAuthenticationHelper)}.{nameof(RegisterWithCredentials)}]  Unable to parse asset and customer.  Asset:{assetId} customerId:{customerId}");
            }

            using (_customerContextHelper.BeginCustomerContext(customerId))
            {
                try
                {
                    var credentials = DeserializeCredentials(base64SppCredentials);
                    // The inner catch keeps a card id decode failure from stopping registration;
                    // the still-encoded card id is then sent to the service as it is.
                    try
                    {
                        // If credentials are null, this line throws, the inner catch's log line
                        // throws again, and the outer catch answers 403.
                        _logger.LogInformation($"Vendor.Ricoh, [{nameof(RicohAuthenticationHelper)}.{nameof(RegisterWithCredentials)}] Register called with {assetId} {credentials.Username}");


                        credentials.CardId = StringHelper.DecodeUrlSafeBase64AsString(credentials.CardId);

                        _logger.LogInformation("Vendor.Ricoh,[RicohAuthenticationHelper.RegisterWithCredentials] card Id decoded");
                    }
                    catch (Exception e)
                    {
                        _logger.LogError(e, "Exception caught in [RicohAuthenticationHelper.DecodeUrlSafeBase64AsString] Exception cought while decoding CardId: " + credentials.CardId);
                    }

                    // Registration goes through the same session update and response building as
                    // login.
                    AccessToken accessToken = await _authenticationService.RegisterCardAsync(credentials, customerId, assetId);

                    await GetAndUpdateSessionAsync(assetId, credentials, accessToken);

                    return ResolveAuthenticationRequest(accessToken, credentials);
                }
                catch (Exception e)
                {
                    if (e is InvalidCredentialException)
                    {
                        _logger.LogError(e, $"Exception caught in [{nameof(RicohAuthenticationHelper)}.{nameof(RegisterWithCredentials)} Invalid user credentials provided at device: {assetId}]");
                    }
                    else
                    {
                        _logger.LogError(e, "Exception caught in [RicohAuthenticationHelper.RegisterWithCredentials]");
                    }
                    GetRequestedLanguage(requestHeaders);
                    return ResolveAuthenticationRequest(null, null, e.Message);
                }
            }
        }


        /// <summary>
        /// Same flow as credential login, but authentication goes through
        /// AuthenticateUserUsingPinAsync, and no card id is decoded on this path.
        /// </summary>
        public async Task<HttpResponseMessage> AuthenticateUserUsingPasscode([FromBody]string base64SppCredentials, HttpRequestHeaders requestHeaders)
        {
            _logger.LogInformation($"{Constants.Vendor.Ricoh}, [{nameof(RicohAuthenticationHelper)}.{nameof(AuthenticateUserUsingPasscode)}] called");

            var assetId = Guid.Empty;
            var customerId = Guid.Empty;
            try
            {
                assetId = _deviceRequestHeaderParser.GetAssetIdFromRequestHeaders(requestHeaders);
                customerId = _deviceRequestHeaderParser.GetCustomerIdFromRequestHeaders(requestHeaders);
            }
            catch (Exception e)
            {
                _logger.LogError(e, $"Exception caught in [{nameof(RicohAuthenticationHelper)}.{nameof(AuthenticateUserUsingPasscode)}] Unable to parse asset and customer.  Asset:{assetId} customerId:{customerId}");
            }

            using (_customerContextHelper.BeginCustomerContext(customerId))
            {
                try
                {
                    var credentials = DeserializeCredentials(base64SppCredentials);
                    var accessToken = await _authenticationService.AuthenticateUserUsingPinAsync(credentials, customerId, assetId);
                    // A null token is also written to the session, replacing the token stored
                    // there.
                    await GetAndUpdateSessionAsync(assetId, credentials, accessToken);
                    return ResolveAuthenticationRequest(accessToken, credentials);
                }
                catch (Exception e)
                {
                    if (e is InvalidCredentialException)
                    {
                        _logger.LogError(e, $"Exception caught in [{nameof(RicohAuthenticationHelper)}.{nameof(AuthenticateUserUsingPasscode)}] Invalid user credentials provided at device: {assetId}");
                    }
                    else
                    {
                        _logger.LogError(e, "Exception caught in [RicohAuthenticationHelper.AuthenticateUserUsingPasscode]");
                    }
                    GetRequestedLanguage(requestHeaders);
                    return ResolveAuthenticationRequest(null, null, e.Message);
                }
            }
        }

        /// <summary>
        /// Registers a card with a PIN. The card id is decoded as in RegisterWithCredentials, and a
        /// decode failure leaves it encoded while registration continues.
        /// </summary>
        public async Task<HttpResponseMessage> RegisterUsingPasscode([FromBody]string base64SppCredentials, HttpRequestHeaders requestHeaders)
        {
            _logger.LogInformation($"{Constants.Vendor.Ricoh}: {nameof(RicohAuthenticationHelper)}.{nameof(RegisterUsingPasscode)} RegisterUsingPasscode called");

            Guid assetId = Guid.Empty;
            Guid customerId = Guid.Empty;
            try
            {
                assetId = _deviceRequestHeaderParser.GetAssetIdFromRequestHeaders(requestHeaders);
                customerId = _deviceRequestHeaderParser.GetCustomerIdFromRequestHeaders(requestHeaders);
            }
            catch (Exception e)
            {
                _logger.LogError(e, $"Exception caught in [{nameof(RicohAuthenticationHelper)}.{nameof(RegisterUsingPasscode)}] Unable to parse asset and customer.  Asset:{assetId} customerId:{customerId}");
            }

            using (_customerContextHelper.BeginCustomerContext(customerId))
            {
                try
                {
                    var credentials = DeserializeCredentials(base64SppCredentials);

                    try
                    {
                        credentials.CardId = StringHelper.DecodeUrlSafeBase64AsString(credentials.CardId);
                    }
                    catch (Exception e)
                    {
                        _logger.LogError(e, "Exception caught in [RicohAuthenticationHelper.DecodeUrlSafeBase64AsString] Exception cought while decoding CardId: " + credentials.CardId);
                    }

                    AccessToken accessToken = await _authenticationService.RegisterCardUsingPinAsync(credentials, customerId, assetId);

                    await GetAndUpdateSessionAsync(assetId, credentials, accessToken);

                    return ResolveAuthenticationRequest(accessToken, credentials);
                }
                catch (Exception e)
                {
                    if (e is InvalidCredentialException)
                    {
                        _logger.LogError(e, $"Exception caught in [{nameof(RicohAuthenticationHelper)}.{nameof(RegisterUsingPasscode)} Invalid user credentials provided at device: {assetId}]");
                    }
                    else
                    {
                        _logger.LogError(e, "Exception caught in [RicohAuthenticationHelper.RegisterUsingPasscode]");
                    }
                    GetRequestedLanguage(requestHeaders);
                    return ResolveAuthenticationRequest(null, null, e.Message);
                }
            }
        }

        /// <summary>
        /// A token gives 200. No token gives 403, or 503 when the lower-cased message contains
        /// "error connecting to", in which case the message is replaced by errorNetwork. Example:
        /// "Error connecting to server" yields errorNetwork and 503; a null or empty message stays
        /// 403.
        /// </summary>
        private HttpResponseMessage ResolveAuthenticationRequest(AccessToken accessToken, SppCredentials credentials, string errorMessage = null)
        {
            HttpStatusCode statusCode;
            if (accessToken == null)
            {
                statusCode = HttpStatusCode.Forbidden;

                if (!String.IsNullOrEmpty(errorMessage))
                {
                    errorMessage = errorMessage.ToLower().Contains("error connecting to") ? "errorNetwork" : errorMessage;
                }

                // Only the errorNetwork value switches to 503, whether it came from the mapping
                // above or was passed in directly.
                if (errorMessage == "errorNetwork")
                {
                    statusCode = HttpStatusCode.ServiceUnavailable;
                }
            }
            else
            {
                statusCode = HttpStatusCode.OK;
            }

            // HomeFolder is blanked on the same credentials object after the session was saved, so
            // the response never carries it; on error, callers pass null credentials.
            if (credentials != null)
            {
                credentials.HomeFolder = String.Empty;
            }

            // The JSON property names come from the variable names: accessToken, credentials and
            // errorMessage.
            var responseContent = new { accessToken, credentials, errorMessage };
            return GetResponseMessage(statusCode, responseContent);
        }

        private HttpResponseMessage GetResponseMessage(HttpStatusCode statusCode, object responseContent)
        {
            var responseMessage = new HttpResponseMessage(statusCode);
            // The runtime type is passed because the anonymous type has no name usable at compile
            // time; the JSON formatter writes it into the body.
            var objectContent = new ObjectContent(responseContent.GetType(), responseContent, new System.Net.Http.Formatting.JsonMediaTypeFormatter());
            responseMessage.Content = objectContent;

            return responseMessage;
        }
    }
}
