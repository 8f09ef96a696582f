using System;
using System.Net;
using System.Net.Http;
using System.Security.Authentication;
using System.Text;
using System.Threading.Tasks;
using System.Web.Http;
using Mps.Client.Mfp.Ricoh.Auth.WebApi.Helpers;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Service.Commons.Extensions;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Service.Commons.Web.Interfaces;
using Newtonsoft.Json;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Evritro.Rest;
using Evritro.Rest.ClientRuntime;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Types;

namespace Mps.Client.Mfp.Ricoh.Auth.WebApi.Controllers
{
    /// <summary>
    /// Serves SPP Print User Authentication calls from Ricoh MFPs
    /// </summary>
    [RoutePrefix("api/auth")]
    public class RicohAuthController: ApiController
    {
        #region Dependencies
        private readonly ISppAuthenticationService _authenticationService;
        private readonly IOwinWebApiIpAddressResolver _ipAddressResolver;
        private readonly ISessionService _sessionService;
        private readonly ILogProvider _logger;
        private readonly IDeviceRequestHeaderParser _deviceRequestHeaderParser;
        private readonly IStringLocalizer _stringLocalizer;
        private readonly ICustomerIdResolver _customerIdResolver;
        private readonly ICustomerContextHelper _customerContextHelper;
        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="authenticationService"></param>
        /// <param name="ipAddressResolver"></param>
        /// <param name="sessionService"></param>
        /// <param name="logger"></param>
        /// <param name="deviceRequestHeaderParser"></param>
        /// <param name="stringLocalizer"></param>
        /// <param name="customerIdResolver"></param>
        /// <param name="customerContextHelper"></param>
        public RicohAuthController(ISppAuthenticationService authenticationService,
                                   IOwinWebApiIpAddressResolver ipAddressResolver,
                                   ISessionService sessionService,
                                   ILogProvider logger,
                                   IDeviceRequestHeaderParser deviceRequestHeaderParser,
                                   IStringLocalizer stringLocalizer,
                                   ICustomerIdResolver customerIdResolver,
                                   ICustomerContextHelper customerContextHelper)
        {
            _authenticationService = authenticationService;
            _ipAddressResolver = ipAddressResolver;
            _sessionService = sessionService;
            _logger = logger;
            _deviceRequestHeaderParser = deviceRequestHeaderParser;
            _stringLocalizer = stringLocalizer;
            _customerIdResolver = customerIdResolver;
            _customerContextHelper = customerContextHelper;
        }

        #endregion

        #region Api Endpoints

        /// <summary>
        /// Entrypoint for authenticate user request. Authenticates the user using their username and password. 
        /// Returns an Http Response with status 403 Forbidden if the authentication was unsuccessful
        /// or an Http Response with a status of 200 OK and a message containing the Rest.AccessTokenl if the authentication was successful 
        /// Allows anonymous
        /// </summary>
        /// <param name="base64SppCredentials">base 64 encoded serialized SppCredentials instance</param>
        /// <returns><see cref="HttpRequestMessageExtensions.CreateResponse{T}(System.Net.Http.HttpRequestMessage,System.Net.HttpStatusCode,T)"/>
        /// which embeds a SppAuthenticationResponse as it's content with the following values set:
        /// AccessToken only, Http Status Code 200 OK if authentication successful.
        /// Credentials (with calling username filled in), ErrorMessage, Http Status Code 403 Forbidden if cretentials are incorrect
        /// Credentials (with calling username filled in), ErrorMessage, Http Status Code 503 Service Unavailable if credentials were valid but become there was a network error when trying to communicate with the Beacon Service.
        /// </returns>
        [HttpPost]
        [Route("")]
        public async Task<HttpResponseMessage> AuthenticateUserWithCredentials([FromBody]string base64SppCredentials)
        {
            _logger.Runtime.Log(Vendor.RICOH,
                "[RicohAuthController.AuthenticateUserWithCredentials] called");

            // Both ids start as Guid.Empty so that a header parse failure below still leaves
            // defined values; the request then goes on with the empty ids rather than being
            // rejected here.
            var assetId = Guid.Empty;
            var customerId = Guid.Empty;

            // A failure to read the asset or customer header is only logged. Whatever was parsed
            // before the throw is kept, so the asset id can be set while the customer id stays
            // empty.
            try
            {
                assetId = _deviceRequestHeaderParser.GetAssetIdFromRequestHeaders(Request.Headers);
                customerId = _deviceRequestHeaderParser.GetCustomerIdFromRequestHeaders(Request.Headers);
            }
            catch(Exception e)
            {
                _logger.Runtime.LogError(Vendor.RICOH, e,
                    $"Exception caught in [{nameof(RicohAuthController)}.{nameof(AuthenticateUserWithCredentials)}] Unable to parse asset and customer.  Asset:{assetId} customerId:{customerId}");
            }

            // The customer context is opened before any authentication or session work so that
            // every call inside it runs under this customer, even when the id is Guid.Empty.
            using (_customerContextHelper.BeginCustomerContext(customerId))
            {
                try
                {
                    // DeserializeCredentials returns null instead of throwing on bad input. The
                    // service call receives that null, and any exception it raises lands in the
                    // catch below.
                    var credentials = DeserializeCredentials(base64SppCredentials);

                    var accessToken = await _authenticationService.AuthenticateUserCredentialsAsync(credentials, customerId, assetId);

                    // The session is saved before the response is built. If saving fails, the
                    // rethrown exception makes the user see a failure response even though
                    // authentication succeeded.
                    await GetAndUpdateSessionAsync(assetId, credentials, accessToken);

                    return ResolveAuthenticationRequest(accessToken, credentials);
                }
                catch (Exception e)
                {
                    // Wrong credentials are an expected outcome and are logged at normal level.
                    // Anything else is logged as an error with the exception.
                    if (e is InvalidCredentialException)
                    {
                        _logger.Runtime.Log(Vendor.RICOH, $@"{nameof(AuthenticateUserWithCredentials)} Invalid user credentials provided at device: {assetId}");
                    }
                    else
                    {
                        _logger.Runtime.LogError(Vendor.RICOH, e, "Exception caught in [RicohAuthController.AuthenticateUserWithCredentials]");
                    }

                    var languageCode = Request.Headers.GetRequestedLanguage();

                    // The localized error text is matched later in ResolveAuthenticationRequest
                    // for "error connecting to", which decides between 403 and 503.
                    var requestErrorString = _stringLocalizer.GetAuthenticationErrorString(e, languageCode, Vendor.RICOH);

                    // No token and no credentials are passed, so every failure goes out with only
                    // the error message and a non-success status.
                    return ResolveAuthenticationRequest(null, null, requestErrorString);
                }
            }
        }

        /// <summary>
        /// Entrypoint for register card request. Authenticates the user using their username and password then
        /// replaces their existing card id with the card id supplied in the request. 
        /// Returns an Http Response with status 403 Forbidden if the authentication was unsuccessful
        /// or an Http Response with a status of 200 OK and a message containing the Rest.AccessTokenl if the authentication was successful 
        /// Allows anonymous.
        /// </summary>
        /// <param name="base64SppCredentials">base 64 encoded serialized SppCredentials instance</param>
        /// <returns><see cref="HttpRequestMessageExtensions.CreateResponse{T}(System.Net.Http.HttpRequestMessage,System.Net.HttpStatusCode,T)"/>
        /// which embeds a SppAuthenticationResponse as it's content with the following values set:
        /// AccessToken only, Http Status Code 200 OK if authentication successful.
        /// Credentials (with calling username filled in), ErrorMessage, Http Status Code 403 Forbidden if cretentials are incorrect.
        /// Credentials (with calling username filled in), ErrorMessage, Http Status Code 503 Service Unavailable if credentials were valid but become there was a network error when trying to communicate with the Beacon Service.
        /// </returns>
        [HttpPost]
        [Route("register")]
        public async Task<HttpResponseMessage> RegisterWithCredentials([FromBody]string base64SppCredentials)
        {
            _logger.Runtime.Log(Vendor.RICOH,
                "[RicohAuthController.RegisterWithCredentials] Register called");
		    // Same header handling as AuthenticateUserWithCredentials: a parse failure is logged
		    // and the request continues with whatever ids were read.
		    var assetId = Guid.Empty;
            var customerId = Guid.Empty;

            try
            {
                assetId = _deviceRequestHeaderParser.GetAssetIdFromRequestHeaders(Request.Headers);
                customerId = _deviceRequestHeaderParser.GetCustomerIdFromRequestHeaders(Request.Headers);
            }
            catch(Exception e)
            {
                _logger.Runtime.LogError(Vendor.RICOH, e,
                    $"Exception caught in [{nameof(RicohAuthController)}.{nameof(RegisterWithCredentials)}] Unable to parse asset and customer.  Asset:{assetId} customerId:{customerId}");
            }

            using (_customerContextHelper.BeginCustomerContext(customerId))
            {
                try
                {
                    var credentials = DeserializeCredentials(base64SppCredentials);
                
                    // This logs the asset id and the username; the card id is not logged.
                    _logger.Runtime.Log(Vendor.RICOH,
                        $"[{nameof(RicohAuthController)}.{nameof(RegisterWithCredentials)}] Register called with {assetId} {credentials.Username}");

                    // The card id arrives URL-safe base64 encoded inside the already base64
                    // encoded credentials. It must be decoded before RegisterCardAsync so that the
                    // stored card id is the plain value.
                    credentials.CardId = StringHelpers.DecodeUrlSafeBase64AsString(_logger, credentials.CardId);

                    _logger.Runtime.Log(Vendor.RICOH, "[RicohAuthController.RegisterWithCredentials] card Id decoded");

                    var accessToken = await _authenticationService.RegisterCardAsync(credentials, customerId, assetId);

                    // The session receives the credentials with the decoded card id, because the
                    // decode above replaced the field in place.
                    await GetAndUpdateSessionAsync(assetId, credentials, accessToken);

                    return ResolveAuthenticationRequest(accessToken, credentials);
                }
                catch (Exception e)
                {
                    if (e is InvalidCredentialException)
                    {
                        _logger.Runtime.Log(Vendor.RICOH, $@"{nameof(RegisterWithCredentials)} Invalid user credentials provided at device: {assetId}");
                    }
                    else
                    {
                        _logger.Runtime.LogError(Vendor.RICOH, e, "Exception caught in [RicohAuthController.RegisterWithCredentials]");
                    }

                    var languageCode = Request.Headers.GetRequestedLanguage();

                    var requestErrorString = _stringLocalizer.GetAuthenticationErrorString(e, languageCode, Vendor.RICOH);

                    return ResolveAuthenticationRequest(null, null, requestErrorString);
                }
            }
        }

        /// <summary>
        /// Entrypoint for User authenticate with passcode request. Authenticates the user using their pin. 
        /// Returns an Http Response with status 403 Forbidden if the authentication was unsuccessful
        /// or an Http Response with a status of 200 OK and a message containing the Rest.AccessTokenl if the authentication was successful 
        /// Allows anonymous
        /// </summary>
        /// <param name="base64SppCredentials">base 64 encoded serialized SppCredentials instance</param>
        /// <returns><see cref="HttpRequestMessageExtensions.CreateResponse{T}(System.Net.Http.HttpRequestMessage,System.Net.HttpStatusCode,T)"/>
        /// which embeds a SppAuthenticationResponse as it's content with the following values set:
        /// AccessToken only, Http Status Code 200 OK if authentication successful.
        /// Credentials (with calling username filled in), ErrorMessage, Http Status Code 403 Forbidden if cretentials are incorrect
        /// Credentials (with calling username filled in), ErrorMessage, Http Status Code 503 Service Unavailable if credentials were valid but become there was a network error when trying to communicate with the Beacon Service.
        /// </returns>
        [HttpPost]
        [Route("auth-using-pin")]
        public async Task<HttpResponseMessage> AuthenticateUserUsingPasscode([FromBody]string base64SppCredentials)
        {
            _logger.Runtime.Log(Vendor.RICOH,
                "[RicohAuthController.AuthenticateUserUsingPasscode] called");

            // Same header handling as the other endpoints. Failures leave Guid.Empty in any id not
            // yet parsed.
            var assetId = Guid.Empty;
            var customerId = Guid.Empty;

            try
            {
                assetId = _deviceRequestHeaderParser.GetAssetIdFromRequestHeaders(Request.Headers);
                customerId = _deviceRequestHeaderParser.GetCustomerIdFromRequestHeaders(Request.Headers);
            }
            catch(Exception e)
            {
                _logger.Runtime.LogError(Vendor.RICOH, e,
                    $"Exception caught in [{nameof(RicohAuthController)}.{nameof(AuthenticateUserUsingPasscode)}] Unable to parse asset and customer.  Asset:{assetId} customerId:{customerId}");
            }

            using (_customerContextHelper.BeginCustomerContext(customerId))
            {
                try
                {
                    var credentials = DeserializeCredentials(base64SppCredentials);

                    // The PIN path uses the same flow as the password path and differs only in the
                    // service call.
                    var accessToken = await _authenticationService.AuthenticateUserUsingPinAsync(credentials, customerId, assetId);

                    await GetAndUpdateSessionAsync(assetId, credentials, accessToken);

                    return ResolveAuthenticationRequest(accessToken, credentials);
                }
                catch (Exception e)
                {
                    if (e is InvalidCredentialException)
                    {
                        _logger.Runtime.Log(Vendor.RICOH, $@"{nameof(AuthenticateUserUsingPasscode)} Invalid user credentials provided at device: {assetId}");
                    }
                    else
                    {
                        _logger.Runtime.LogError(Vendor.RICOH, e, "Exception caught in [RicohAuthController.AuthenticateUserUsingPasscode]");
                    }

                    var languageCode = Request.Headers.GetRequestedLanguage();

                    var requestErrorString = _stringLocalizer.GetAuthenticationErrorString(e, languageCode, Vendor.RICOH);

                    return ResolveAuthenticationRequest(null, null, requestErrorString);
                }
            }
        }

        /// <summary>
        /// Entrypoint for User register with passcode request. Authenticates the user using their pin then
        /// replaces their existing card id with the card id supplied in the request.
        /// Returns an Http Response with status 403 Forbidden if the authentication was unsuccessful
        /// or an Http Response with a status of 200 OK and a message containing the Rest.AccessTokenl if the authentication was successful 
        /// Allows anonymous.
        /// </summary>
        /// <param name="base64SppCredentials">base 64 encoded serialized SppCredentials instance</param>
        /// <returns><see cref="HttpRequestMessageExtensions.CreateResponse{T}(System.Net.Http.HttpRequestMessage,System.Net.HttpStatusCode,T)"/>
        /// which embeds a SppAuthenticationResponse as it's content with the following values set:
        /// AccessToken only, Http Status Code 200 OK if authentication successful.
        /// Credentials (with calling username filled in), ErrorMessage, Http Status Code 403 Forbidden if cretentials are incorrect.
        /// Credentials (with calling username filled in), ErrorMessage, Http Status Code 503 Service Unavailable if credentials were valid but become there was a network error when trying to communicate with the Beacon Service.
        /// </returns>
        [HttpPost]
        [Route("register-using-pin")]
        public async Task<HttpResponseMessage> RegisterUsingPasscode([FromBody]string base64SppCredentials)
        {
            _logger.Runtime.Log(Vendor.RICOH,
                "[RicohAuthController.RegisterUsingPasscode] RegisterUsingPasscode called");
            // Same header handling as the other endpoints. Failures leave Guid.Empty in any id not
            // yet parsed.
            var assetId = Guid.Empty;
            var customerId = Guid.Empty;

            try
            {
                assetId = _deviceRequestHeaderParser.GetAssetIdFromRequestHeaders(Request.Headers);
                customerId = _deviceRequestHeaderParser.GetCustomerIdFromRequestHeaders(Request.Headers);
            }
            catch(Exception e)
            {
                _logger.Runtime.LogError(Vendor.RICOH, e,
                    $"Exception caught in [{nameof(RicohAuthController)}.{nameof(RegisterUsingPasscode)}] Unable to parse asset and customer.  Asset:{assetId} customerId:{customerId}");
            }

            using (_customerContextHelper.BeginCustomerContext(customerId))
            {
                try
                {
                    var credentials = DeserializeCredentials(base64SppCredentials);

                    // Decoded before the service call, as in RegisterWithCredentials. This
                    // endpoint does not log the raw card id.
                    credentials.CardId = StringHelpers.DecodeUrlSafeBase64AsString(_logger, credentials.CardId);

                    var accessToken = await _authenticationService.RegisterCardUsingPinAsync(credentials, customerId, assetId);

                    await GetAndUpdateSessionAsync(assetId, credentials, accessToken);

                    return ResolveAuthenticationRequest(accessToken, credentials);
                }
                catch (Exception e)
                {
                    if (e is InvalidCredentialException)
                    {
                        _logger.Runtime.Log(Vendor.RICOH, $@"{nameof(RegisterUsingPasscode)} Invalid user credentials provided at device: {assetId}");
                    }
                    else
                    {
                        _logger.Runtime.LogError(Vendor.RICOH, e, "Exception caught in [RicohAuthController.RegisterUsingPasscode]");
                    }

                    var languageCode = Request.Headers.GetRequestedLanguage();

                    var requestErrorString = _stringLocalizer.GetAuthenticationErrorString(e, languageCode, Vendor.RICOH);

                    return ResolveAuthenticationRequest(null, null, requestErrorString);
                }
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Deserializes the base 64 encoded authentication request body to a SppCredentials object
        /// </summary>
        /// <param name="base64EncodedCredentials"></param>
        /// <returns></returns>
        private SppCredentials DeserializeCredentials(string base64EncodedCredentials)
        {
            // The body is base64 of UTF-8 JSON, so all three steps must run in this order. Any
            // failure (bad base64, null input, bad JSON) is logged and turned into a null return
            // instead of an exception.
            try
            {
                var realUTF8Bytes = Convert.FromBase64String(base64EncodedCredentials);
                var json = Encoding.UTF8.GetString(realUTF8Bytes);
                var credentials = JsonConvert.DeserializeObject<SppCredentials>(json);

                return credentials;
            }
            catch (Exception e)
            {
                _logger.Runtime.LogError(Vendor.RICOH, e,
                    "Exception caught in [RicohAuthController.DeserializeCredentials]");
                return null;
            }
        }

        /// <summary>
        /// This runs only after a token was issued. It loads the device's session by asset id,
        /// copies the credentials and token into it and saves it back.
        /// </summary>
        private async Task GetAndUpdateSessionAsync(Guid assetId, SppCredentials credentials, AccessToken accessToken)
        {
            _logger.Runtime.Log(Vendor.RICOH, $"[{nameof(RicohAuthController)}.{nameof(GetAndUpdateSessionAsync)}] called with user {credentials.Username} and asset {assetId}");

            try
            {
                var session = await _sessionService.GetSessionAsync(assetId);

                // UpdateFromCredentials runs before the token is set, so the token is assigned
                // last and is not overwritten by the credentials update.
                session.UpdateFromCredentials(credentials);
                session.User.AccessToken = accessToken;

                await _sessionService.SaveSessionAsync(session);
            }
            catch (Exception e)
            {
                _logger.Runtime.LogError(Vendor.RICOH, e,
                    "Exception caught in [RicohAuthController.GetAndUpdateSessionAsync] continuing...");

                // The exception is rethrown despite the "continuing" log text, so a session
                // failure fails the whole endpoint call.
                throw;
            }
        }

        private HttpResponseMessage ResolveAuthenticationRequest(AccessToken accessToken,
                                                                 SppCredentials credentials,
                                                                 string errorMessage = null)
        {
            // Status rule: a token gives 200. No token gives 403, or 503 when the error message
            // mentions a connection failure.
            HttpStatusCode statusCode;

            // If an access token isn't returned, users hit the sorry screen with the relevant message.
            if (accessToken == null)
            {
                statusCode = HttpStatusCode.Forbidden;

                if (!string.IsNullOrEmpty(errorMessage))
                {
                    // The match is case-insensitive. Any message containing "error connecting to"
                    // is replaced by the key "errorNetwork", so the device receives that key and
                    // not the localized text.
                    errorMessage = errorMessage.ToLower().Contains("error connecting to") ? "errorNetwork" : errorMessage;
                }

                if (errorMessage == "errorNetwork")
                {
                    // This is as per Ricoh documentation.
                    // Submitting a status code in the range of 500 - 599 will attempt authentication
                    // again after 20 seconds and the user remains at the auth screen until this succeeds.
                    statusCode = HttpStatusCode.ServiceUnavailable;
                }
            }
            else
            {
                statusCode = HttpStatusCode.OK;
            }

            // The credentials are null on every failure path, so only successful responses carry
            // credentials.
            if (credentials != null)
            {
                credentials.HomeFolder = string.Empty; // There's no point returning this in the message contents, so stripping it out.
            }

            // The anonymous type serializes with the property names accessToken, credentials and
            // errorMessage. Renaming the locals changes the response the device reads.
            var responseContent = new
            {
                accessToken,
                credentials,
                errorMessage
            };

            var message = Request.CreateResponse(statusCode, responseContent);

            return message;
        }

        #endregion
    }
}
