/*
 * Signs print-device users in against an identity client by card, by username and password, or by
 * PIN. It also registers a card against a user's login, runs device-code authorization, and turns
 * an access token back into credentials or a claims identity. The public methods check the fields
 * their mode needs, then hand off to private helpers. Those helpers build a Forwarded header from
 * the asset id and "mfp", call the auth client between profiling checkpoints, and log error
 * results. The credential and registration paths map identity-service error codes to
 * ValidationException or InvalidCredentialException message keys. On success they copy the result
 * into the caller's SppCredentials object and return its AccessToken.
 */
using Mps.Client.Mfp.SecureJobIndexerProxy.Extensions;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Evritro.IdentityModel;
using Evritro.IdentityModel.AuthenticationMethods;
using Evritro.IdentityModel.ForwardedHeader;
using Evritro.IdentityModel.Extensions;
using Evritro.IdentityModel.Results;
using Evritro.Rest;
using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Authentication;
using System.Security.Claims;
using System.Threading.Tasks;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Types;
using Mps.Client.Mfp.Service.Commons.Profiling;
using Mps.Client.Mfp.Service.Commons.Profiling.Interfaces;
using ElteLix.Mps.Client.Mfp.Constants;
using Evritro.IdentityModel.Claims;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Implementations
{
    public class SppAuthenticationService : ISppAuthenticationService
    {
        private readonly ILogProvider _logger;
        private readonly IProfilingService _profilingService;
        private readonly IMfpAuthenticationClient _authClient;
        private readonly ISecurePullPrintEnvironment _environment;
        private readonly ISignInTelemetryHelper _signInTelemetryHelper;
        /// <summary>
        /// Factory called once per GetCredentialsFromAccessTokenAsync call, so each caller gets a
        /// new SppCredentials filled from user info rather than a shared instance.
        /// </summary>
        private readonly Func<SppCredentials> _createUserInfo;
        private readonly ISppSettingsService _sppSettingsService;

        /// <summary>
        /// Space-separated OAuth scope list sent with every card, PIN, password, device-code and
        /// device-authorization request made here.
        /// </summary>
        private const string userScopes = "openid profile email urn:mps:scope:customer-id urn:mps:scope:imfp:user urn:mps:scope:profile";
        /// <summary>
        /// Sent as the AccessPolicy header only in the PIN flows, and only when the settings
        /// service reports guest printing disabled for the customer and asset.
        /// </summary>
        private const string denyGuestsAccessPolicy = "deny-guests";
        /// <summary>
        /// Identity-service error code that maps to errorDenyGuest only when guest printing is
        /// disabled; with guest printing enabled it falls through to errorInvalidUserPass.
        /// </summary>
        private const string accessDenied = "access_denied";
        /// <summary>
        /// Identity-service error code that the credential and registration paths map to the
        /// errorPincodeExpired message key.
        /// </summary>
        private const string pincodeExpired = "expired_pin_code";

        public SppAuthenticationService(ILogProvider logger, ISecurePullPrintEnvironment environment, IProfilingService profilingService,
            IMfpAuthenticationClient authClient, ISignInTelemetryHelper signInTelemetryHelper, Func<SppCredentials> createUserInfo,
            ISppSettingsService sppSettingsService)
        {
            _logger = logger;
            _profilingService = profilingService;
            _authClient = authClient;
            _environment = environment;
            _signInTelemetryHelper = signInTelemetryHelper;
            _createUserInfo = createUserInfo;
            _sppSettingsService = sppSettingsService;
        }

        /// <summary>
        /// Requires a non-empty Username and Password; the CardId is checked later in the private
        /// overload, because registration binds that card to the login.
        /// </summary>
        public async Task<AccessToken> RegisterCardAsync(SppCredentials credentials, Guid customerId, Guid assetId)
        {
            ThrowIfInvalidIdentityOrSecret(credentials);
            return await RegisterCardAsync(credentials, customerId, assetId, false);
        }

        /// <summary>
        /// PIN variant of registration: only PinCode is checked here, and the private overload then
        /// also requires a CardId.
        /// </summary>
        public async Task<AccessToken> RegisterCardUsingPinAsync(SppCredentials credentials, Guid customerId, Guid assetId)
        {
            ThrowIfInvalidPin(credentials);
            return await RegisterCardAsync(credentials, customerId, assetId, true);
        }

        /// <summary>
        /// Password login: Username and Password must both be non-empty, otherwise
        /// ArgumentNullException is thrown before any network call.
        /// </summary>
        public async Task<AccessToken> AuthenticateUserCredentialsAsync(SppCredentials credentials, Guid customerId, Guid assetId)
        {
            ThrowIfInvalidIdentityOrSecret(credentials);
            return await AuthenticateUserCredentialsAsync(credentials, customerId, assetId, false);
        }

        /// <summary>
        /// PIN login: only PinCode is checked; Username and Password may be empty.
        /// </summary>
        public async Task<AccessToken> AuthenticateUserUsingPinAsync(SppCredentials credentials, Guid customerId, Guid assetId)
        {
            ThrowIfInvalidPin(credentials);
            return await AuthenticateUserCredentialsAsync(credentials, customerId, assetId, true);
        }

        /// <summary>
        /// The stopwatch covers validation, the card request and the credential update, so the
        /// telemetry time is the whole sign-in as seen by this method.
        /// </summary>
        public async Task<AccessToken> AuthenticateCardAsync(SppCredentials credentials, Guid customerId, Guid assetId, Vendor vendor)
        {
            Stopwatch signInTimeStopwatch = new Stopwatch();
            signInTimeStopwatch.Start();
            string methodName = "[SppAuthenticationService.AuthenticateCardAsync]";
            _logger.Runtime.Log(Vendor.Mfp, $"{methodName} asset Id = [{assetId}]");
            ThrowIfInvalidCardId(credentials);

            AuthenticationResult authResult = await AuthenticateUsingCardAsync(credentials.CardId, customerId, assetId);

            // There is no IsError check or error mapping on this path, unlike the password and PIN
            // paths; the result is applied to credentials whatever it is.
            credentials.UpdateFromAuthenticationResult(authResult);

            signInTimeStopwatch.Stop();
            long signinTime = signInTimeStopwatch.ElapsedMilliseconds;

            // Telemetry is posted only when a token was produced and the vendor is not CloudPrint;
            // the call is not awaited, so the token is returned without waiting for the post.
            if (authResult.ToAccessToken() != null && vendor != Vendor.CloudPrint)
            {
                _signInTelemetryHelper.PostSignInEventAsync(signinTime, customerId, vendor);
            }

            return authResult.ToAccessToken();
        }

        /// <summary>
        /// Returns an <see cref="AccessToken" /> for the supplied card identifier.
        /// </summary>
        /// <param name="cardId">The card identifier to be used in the authentication.</param>
        /// <param name="customerId">The customer Id of the tenant.</param>
        /// <param name="assetId">The device identifier where the key will be used.</param>
        /// <returns>The <see cref="AccessToken" />, or null when an account selection is needed.</returns>
        public async Task<AccessToken> GetAccessTokenForCardAsync(string cardId, Guid customerId, Guid assetId)
        {
            string methodName = "[SppAuthenticationService.GetAccessTokenForCardAsync]";
            _logger.Runtime.Log(Vendor.Mfp, $"{methodName} device Id = [{assetId}]");

            // An empty card id is rejected before the identity service is contacted.
            if (string.IsNullOrEmpty(cardId))
            {
                _logger.Runtime.LogError(Vendor.Mfp, methodName + " Card Id was null.");
                throw new ArgumentNullException();
            }

            AuthenticationResult authResult = await AuthenticateUsingCardAsync(cardId, customerId, assetId);
            // When the identity service asks the user to pick an account, null is returned instead
            // of a token, so callers must treat null as "selection needed" rather than as failure.
            if (authResult.NeedAccountSelection())
            {
                return null;
            }

            return authResult.ToAccessToken();
        }
        /// <summary>
        /// Resolves a token to a new credentials object by loading user info; a missing token gives
        /// ArgumentNullException, and an error result gives ValidationException
        /// "errorInvalidAccessToken".
        /// </summary>
        public async Task<SppCredentials> GetCredentialsFromAccessTokenAsync(AccessToken accessToken, Guid assetId)
        {
            string methodName = "[SppAuthenticationService.GetCredentialsFromAccessTokenAsync]";
            string token = accessToken?.AccessToken;
            if (string.IsNullOrEmpty(token))
            {
                throw new ArgumentNullException();
            }

            _profilingService.RecordCheckpoint(assetId.ToString(), Category.AuthTokenProcessing, Vendor.Mfp, methodName + " Getting access token claims.");
            UserInfoResult result = await _authClient.LoadUserInfo(token);
            // Uses the flushing checkpoint variant, unlike GetClaimsIdentityAsync, which records
            // its closing checkpoint without the flush call.
            _profilingService.RecordCheckpointAndFlush(assetId.ToString(), Category.AuthTokenProcessing, Vendor.Mfp, methodName + " Done getting access token claims.");

            if (result.IsError)
            {
                throw new ValidationException("errorInvalidAccessToken");
            }

            var credentials = _createUserInfo();
            credentials.UpdateFromUserInfoResult(result);
            return credentials;
        }

        /// <summary>
        /// Same user-info lookup and error handling as GetCredentialsFromAccessTokenAsync, but it
        /// returns the principal's identity instead of building SppCredentials.
        /// </summary>
        public async Task<ClaimsIdentity> GetClaimsIdentityAsync(AccessToken accessToken, Guid assetId)
        {
            string methodName = "[SppAuthenticationService.GetClaimsIdentityAsync]";
            if (string.IsNullOrEmpty(accessToken?.AccessToken))
            {
                throw new ArgumentNullException();
            }

            _profilingService.RecordCheckpoint(assetId.ToString(), Category.AuthTokenProcessing, Vendor.Mfp, $"{methodName} Getting access token claims.");
            UserInfoResult result = await _authClient.LoadUserInfo(accessToken.AccessToken);
            _profilingService.RecordCheckpoint(assetId.ToString(), Category.AuthTokenProcessing, Vendor.Mfp, $"{methodName} Done getting access token claims.");

            if (result.IsError)
            {
                throw new ValidationException("errorInvalidAccessToken");
            }

            // Takes only the first identity of the principal; it yields null if the principal
            // carries no identities.
            return result.Principal.Identities.FirstOrDefault();
        }

        /// <summary>
        /// To make device authorization request using the IAuthenticationClient
        /// </summary>
        /// <param name="customerId">The customer Id.</param>
        /// <param name="assetId">The asset Id making the request.</param>
        /// <param name="routingKey">The routing key.</param>
        /// <param name="displayName">The display name.</param>
        /// <returns>The <see cref="DeviceAuthorizationResult"/>.</returns>
        public async Task<DeviceAuthorizationResult> DeviceAuthorizationAsync(Guid customerId, Guid assetId, string routingKey = null, string displayName = null)
        {
            string methodName = "[SppAuthenticationService.DeviceAuthorizationAsync]";

            _logger.Runtime.Log(Vendor.Mfp, methodName + " Attempting device authorization.");
            try
            {
                // The asset id is passed as a string together with the fixed user scopes;
                // routingKey and displayName pass through unchanged, including null.
                DeviceAuthorizationResult authResult = await _authClient.RequestDeviceAuthorizationForMfpAsync(customerId, assetId.ToString(), userScopes, routingKey, displayName);

                // An error result is turned into an exception here so that it reaches the catch
                // below, where it is logged and wrapped in the same way as a transport failure.
                if (authResult.IsError)
                {
                    throw new Exception(authResult.ErrorDescription);
                }

                _logger.Runtime.Log(Vendor.Mfp, methodName + " Device authorization attempt completed.");
                return authResult;
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Mfp, ex, methodName + " Unexpected exception during device authorization.");
                // Every failure leaves as ApplicationException with the original exception as
                // InnerException, so callers never see the client's own exception types directly.
                throw new ApplicationException("Unexpected error occurred during device authorization.", ex);
            }
        }

        /// <summary>
        /// To authenticate using the device code approval.
        /// </summary>
        /// <param name="customerId">The customer Id.</param>
        /// <param name="assetId">The asset Id making the request.</param>
        /// <param name="deviceCode">The device code.</param>
        /// <param name="isApproved">The is approved value.</param>
        /// <returns>The <see cref="AuthenticationResult"/>.</returns>
        public async Task<AuthenticationResult> AuthenticateUsingDeviceCodeAsync(Guid customerId, Guid assetId, string deviceCode, bool isApproved)
        {
            string methodName = "[SppAuthenticationService.AuthenticateUsingDeviceCodeAsync]";
            // Unlike the credential flows, this returns the raw result without mapping errors; an
            // error is only logged, so callers must check IsError themselves.
            object forwardedHeader = new { Forwarded = _authClient.ForwardedFor(assetId.ToString(), "mfp") };
            _profilingService.RecordCheckpoint(assetId.ToString(), Category.Authentication, Vendor.Mfp, methodName + " Authenticating using device code.");
            AuthenticationResult authResult = await _authClient.AuthenticateDeviceCodeAsync(customerId, deviceCode, isApproved, null, userScopes, forwardedHeader);
            _profilingService.RecordCheckpointAndFlush(assetId.ToString(), Category.Authentication, Vendor.Mfp, methodName + " Done authenticating with device code.");
            LogAuthenticationErrorIfNeeded(authResult);
            return authResult;
        }
        /// <summary>
        /// CallerMemberName fills in the public method's name, for example
        /// "RegisterCardUsingPinAsync", so the log prefix shows which entry point rejected the
        /// input.
        /// </summary>
        private void ThrowIfInvalidPin(SppCredentials credentials, [CallerMemberName]string callingMethodName = null)
        {
            if (string.IsNullOrEmpty(credentials.PinCode))
            {
                _logger.Runtime.LogError(Vendor.Mfp, "[SppAuthenticationService." + callingMethodName + "] Card Id was null.");
                throw new ArgumentNullException();
            }
        }

        private void ThrowIfInvalidCardId(SppCredentials credentials, [CallerMemberName]string callingMethodName = null)
        {
            if (string.IsNullOrEmpty(credentials.CardId))
            {
                _logger.Runtime.LogError(Vendor.Mfp, "[SppAuthenticationService." + callingMethodName + "] Card Id was null.");
                throw new ArgumentNullException();
            }
        }

        /// <summary>
        /// Username is checked before Password, so when both are empty only the username message is
        /// logged; both cases throw ArgumentNullException with no parameter name.
        /// </summary>
        private void ThrowIfInvalidIdentityOrSecret(SppCredentials credentials, [CallerMemberName]string callingMethodName = null)
        {
            if (string.IsNullOrEmpty(credentials.Username))
            {
                _logger.Runtime.LogError(Vendor.Mfp, "[SppAuthenticationService." + callingMethodName + "] Username was null.");
                throw new ArgumentNullException();
            }

            if (string.IsNullOrEmpty(credentials.Password))
            {
                _logger.Runtime.LogError(Vendor.Mfp, "[SppAuthenticationService." + callingMethodName + "] Password was null.");
                throw new ArgumentNullException();
            }
        }

        /// <summary>
        /// Logs at normal level, not error level, with the calling method's name as the prefix,
        /// such as "AuthenticateUsingCardAsync failed. Description: [...] Raw response: [...]".
        /// </summary>
        private void LogAuthenticationErrorIfNeeded(AuthenticationResult result, [CallerMemberName] string source = "")
        {
            if (result.IsError)
            {
                _logger.Runtime.Log(Vendor.Mfp, $"{source} failed. Description: [{result.ErrorDescription}] Raw response: [{result.Raw}]");
            }
        }

        private async Task<AuthenticationResult> AuthenticateUsingCardAsync(string card, Guid customerId, Guid assetId)
        {
            string methodName = "[SppAuthenticationService.AuthenticateUsingCardAsync]";
            object forwardedHeader = new { Forwarded = _authClient.ForwardedFor(assetId.ToString(), "mfp") };
            // Authentication method reference passed to the card request alongside the fixed
            // scopes; the default cancellation token means the call cannot be cancelled from here.
            string amr = "managed-print-solutions:raw:card";
            _profilingService.RecordCheckpoint(assetId.ToString(), Category.Authentication, Vendor.Mfp, methodName + " Authenticating card.");
            AuthenticationResult authResult = await _authClient.AuthenticateCardAsync(customerId, card, null, userScopes, forwardedHeader, default(System.Threading.CancellationToken), amr);
            // The flushing checkpoint runs whether or not the card request failed; the failure is
            // logged afterwards.
            _profilingService.RecordCheckpointAndFlush(assetId.ToString(), Category.Authentication, Vendor.Mfp, methodName + " Done authenticating card.");
            LogAuthenticationErrorIfNeeded(authResult);
            return authResult;
        }

        /// <summary>    
        ///     Register a card using credentials or a pincode
        /// </summary>
        /// <param name="credentials">The add card summary</param>
        /// <param name="customerId">The <see cref="Customer"/> identifier.</param>
        /// <param name="assetId">The device identifier.</param>
        /// <param name="shouldRegisterUsingPin">The flag to determine if it uses a pin or username/password.</param> 
        /// <returns>The <see cref="AccessToken"/>.</returns>
        private async Task<AccessToken> RegisterCardAsync(SppCredentials credentials, Guid customerId, Guid assetId, bool shouldRegisterUsingPin)
        {
            string methodName = "[SppAuthenticationService.RegisterCardAsync]";
            _logger.Runtime.Log(Vendor.Mfp, $"{methodName} asset Id = [{assetId}]  shouldRegisterUsingPin: {shouldRegisterUsingPin}");
            // The card id is required in both modes, because it becomes the claim that the
            // identity service receives with the login.
            ThrowIfInvalidCardId(credentials);
            try
            {
                var authResult = await RegisterCardWithIdentityServiceAsync(credentials, customerId, assetId, shouldRegisterUsingPin);
                if (authResult.IsError)
                {
                    // Error checks run in order: LDAP failure gives errorNetwork, access_denied
                    // with guests disabled gives errorDenyGuest, and an expired PIN gives
                    // errorPincodeExpired. Any other error, including access_denied while guest
                    // printing is enabled, ends as InvalidCredentialException
                    // "errorInvalidUserPass".
                    if (authResult.Error == "LDAPConnectionError")
                    {
                        throw new ValidationException("errorNetwork");
                    }
                    if (authResult.Error == accessDenied )
                    {
                        // The guest-print setting is read again here; in PIN mode it was already
                        // read when the request headers were built, so the two reads are separate
                        // calls.
                        if (! await _sppSettingsService.GetGuestPrintEnabledAsync(customerId, assetId))
                        {
                            throw new ValidationException("errorDenyGuest");
                        }

                    }
                    if (authResult.Error == pincodeExpired)
                    {
                        throw new ValidationException("errorPincodeExpired");
                    }
                    throw new InvalidCredentialException("errorInvalidUserPass");
                }

                // Credentials are updated only after a successful result, so a failed registration
                // leaves the caller's object unchanged.
                credentials.UpdateFromAuthenticationResult(authResult);

                return authResult.ToAccessToken();
            }
            catch (InvalidCredentialException)
            {
                throw;
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Mfp, ex, "Exception caught in " + methodName);

                throw;
            }
        }

        /// <summary>
        /// Registers a card using the credentials service
        /// </summary>
        /// <param name="credentials">The credentials.</param>
        /// <param name="customerId">The <see cref="Customer"/> identifier.</param>
        /// <param name="assetId">The MFP asset Id.</param>
        /// <param name="shouldRegisterUsingPin">The flag to determine if it uses a pin or username/password.</param> 
        private async Task<AuthenticationResult> RegisterCardWithIdentityServiceAsync(SppCredentials credentials,
            Guid customerId, Guid assetId, bool shouldRegisterUsingPin)
        {
            string methodName = "[SppAuthenticationService.RegisterCardWithIdentityServiceAsync]";
            _profilingService.RecordCheckpoint(assetId.ToString(), Category.Registration, Vendor.Mfp, methodName + " Registering card.");
            // The card id goes into a claims collection that is sent with the login. That is what
            // separates registration from plain authentication, which passes null claims.
            var claims = new ClaimsCollection().AddCardAuthentication(_authClient, credentials.CardId);
            AuthenticationResult authResult;

            if (shouldRegisterUsingPin)
            {
                object headers;
                // When guest printing is disabled, the deny-guests access policy is added next to
                // the Forwarded header, so the identity service can refuse guest PINs.
                if (!await _sppSettingsService.GetGuestPrintEnabledAsync(customerId, assetId))
                {
                    headers = new { Forwarded = _authClient.ForwardedFor(assetId.ToString(), "mfp"), AccessPolicy = denyGuestsAccessPolicy };
                }
                else
                {
                    headers = new { Forwarded = _authClient.ForwardedFor(assetId.ToString(), "mfp") };
                }

                authResult = await _authClient.AuthenticatePinCodeAsync(customerId, credentials.PinCode, claims, userScopes, headers);
            }
            else
            {
                // The password path never sends the access policy, whatever the guest-print
                // setting; only the PIN path uses it.
                authResult = await _authClient.AuthenticateWithIdentityAndSecretAsync(customerId, credentials.Username, credentials.Password,
                    claims, userScopes, new { Forwarded = _authClient.ForwardedFor(assetId.ToString(), "mfp") });
            }

            // The checkpoint is flushed before the error is logged, and this happens for failed
            // results too.
            _profilingService.RecordCheckpointAndFlush(assetId.ToString(), Category.Registration, Vendor.Mfp, methodName + " Done registering card.");
            LogAuthenticationErrorIfNeeded(authResult);
            return authResult;
        }

        /// <summary>
        /// Authenticate the user using credentials or a pincode
        /// </summary>
        private async Task<AccessToken> AuthenticateUserCredentialsAsync(SppCredentials credentials, Guid customerId, Guid assetId, bool shouldUsePin)
        {
            string methodName = "[SppAuthenticationService.AuthenticateUserCredentialsAsync]";
            _logger.Runtime.Log(Vendor.Mfp, methodName ?? "");
            try
            {
                var authResult = await AuthenticateWithIdentityService(credentials, customerId, assetId, shouldUsePin);
                if (authResult.IsError)
                {
                    if (authResult.Error == "LDAPConnectionError")
                    {
                        throw new ValidationException("errorNetwork");
                    }
                    if (authResult.Error == accessDenied)
                    {
                        if (!await _sppSettingsService.GetGuestPrintEnabledAsync(customerId, assetId))
                        {
                            throw new ValidationException("errorDenyGuest");
                        }
                    }
                    if (authResult.Error == pincodeExpired)
                    {
                        throw new ValidationException("errorPincodeExpired");
                    }
                    throw new InvalidCredentialException("errorInvalidUserPass");
                }

                credentials.UpdateFromAuthenticationResult(authResult);
                return authResult.ToAccessToken();
            }
            catch (InvalidCredentialException)
            {
                throw;
            }
            catch (Exception ex)
            {
                // Only the presence of the username, password and PIN is logged, never their
                // values; the null-conditional operators keep the log line from throwing on null
                // credentials.
                _logger.Runtime.LogError(Vendor.Mfp, ex, $"Exception caught in {methodName} logging in user. Have username: {credentials?.Username != null}. Have password: {credentials?.Password != null} shouldUsePin: {shouldUsePin} Have pin: {credentials?.PinCode != null}");
                throw;
            }
        }

        /// <summary>
        /// Authenticate the user using the credentials service by either a username and password or a pin code
        /// </summary>
        /// <param name="credentials">The credentials.</param>
        /// <param name="customerId">The <see cref="Customer"/> identifier.</param>
        /// <param name="assetId">The asset/device identifier.</param>
        /// <param name="shouldUsePin">The flag to determine if it uses a pin or username/password.</param>
        private async Task<AuthenticationResult> AuthenticateWithIdentityService(SppCredentials credentials, Guid customerId, Guid assetId, bool shouldUsePin)
        {
            string methodName = "[SppAuthenticationService.AuthenticateWithIdentityService]";
            _profilingService.RecordCheckpoint(assetId.ToString(), Category.Authentication, Vendor.Mfp, $"{methodName} Authenticating with credentials. shouldUsePin: {shouldUsePin}");

            _logger.Runtime.Log(Vendor.Mfp, $"{methodName} Attempting to log in with credentials. shouldUsePin: {shouldUsePin}");

            AuthenticationResult authResult;

            // The PIN branch adds the deny-guests policy when guest printing is off, just as
            // registration does; the password branch below always sends only the Forwarded header.
            if (shouldUsePin)
            {
                object headers;
                if (!await _sppSettingsService.GetGuestPrintEnabledAsync(customerId, assetId))
                {
                    headers = new { Forwarded = _authClient.ForwardedFor(assetId.ToString(), "mfp"), AccessPolicy = denyGuestsAccessPolicy };
                }
                else
                {
                    headers = new { Forwarded = _authClient.ForwardedFor(assetId.ToString(), "mfp") };
                }

                // Claims are null here, so the PIN is only checked and no card is linked.
                authResult = await _authClient.AuthenticatePinCodeAsync(customerId, credentials.PinCode, null, userScopes, headers);
            }
            else
            {
                _logger.Runtime.Log(Vendor.Mfp, methodName + " Checking before authclient");
                authResult = await _authClient.AuthenticateWithIdentityAndSecretAsync(customerId, credentials.Username, credentials.Password,
                    null, userScopes, new { Forwarded = _authClient.ForwardedFor(assetId.ToString(), "mfp") });
            }

            // The checkpoint is flushed before the error is logged, so an authentication failure
            // still records its timing.
            _profilingService.RecordCheckpointAndFlush(assetId.ToString(), Category.Authentication, Vendor.Mfp, methodName + " Done authenticating with credentials.");
            LogAuthenticationErrorIfNeeded(authResult);

            return authResult;
        }
    }
}
