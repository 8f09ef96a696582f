/*
 * Handles the device authentication endpoints under api/auth. These cover sign-in with credentials
 * or PIN, card registration, unlocking, locking, logout, showing the device menu, storing an
 * access token and reporting the supported auth function version. Each action resolves the device
 * asset id from the request headers and loads the stored session for that asset. Sign-in and
 * registration go through the authentication service and then ResolveAuthenticationRequest, which
 * saves the updated session and returns the token and credentials. Device actions build a device
 * object from the caller's remote IP address and the session's stored password and MAC address,
 * then hand it to the device manager. Every action catches its own exceptions and turns them into
 * a status code instead of letting them escape.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Authentication;
using System.Threading.Tasks;
using System.Web.Http;
using Microsoft.Owin;
using Mps.Client.Mfp.Km.Auth.WebApi.Helpers;
using Mps.Client.Mfp.Km.Auth.WebApi.Implementation;
using Mps.Client.Mfp.Km.OpenApiService.Interface;
using Mps.Client.Mfp.SecureJobIndexerProxy.Extensions;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Service.Commons.Extensions;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Service.Commons.Profiling;
using Mps.Client.Mfp.Service.Commons.Profiling.Interfaces;
using Evritro.Mfp.Services.Lib.Session;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Evritro.Rest;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Interface;
using ElteLix.Mps.Client.Mfp.Types;
using ElteLix.Mps.Client.Mfp.Web.Commons.Interface;

using ICustomerContextHelper = Mps.Client.Mfp.Service.Commons.Interfaces.ICustomerContextHelper;
using IStringLocalizer = Mps.Client.Mfp.Service.Commons.Interfaces.IStringLocalizer;
using IKmDevice = Mps.Client.Mfp.Km.Commons.Interface.IKmDevice;

namespace Mps.Client.Mfp.Km.Auth.WebApi.Controllers
{
	/// <summary>
	///     Exposes Authentication APIs
	/// </summary>
	[RoutePrefix("api/auth")]
	public class KmAuthController : ApiController
	{
		private readonly ISppAuthenticationService authenticationService;
		private readonly IAuthorizationHeaderParser authorizationHeaderParser;
		/// <summary>
		/// Called once per DeviceFromRequest, so each request works on a freshly built device
		/// object rather than a shared one.
		/// </summary>
		private readonly Func<IKmDevice> kmDeviceFactory;
		private readonly IStringLocalizer stringLocalizer;
		private readonly ISessionService sessionService;
		private readonly IKmDeviceManager deviceManager;
		/// <summary>
		/// Media type for the responses that are serialized by hand with JavaScriptSerializer
		/// instead of through CreateResponse.
		/// </summary>
		private const string ContentTypeJson = "application/json";
		private readonly IDeviceRequestHeaderParser deviceRequestHeaderParser;
		private readonly ILogProvider logger;
		private readonly IProfilingService profilingService;
		private readonly ICustomerContextHelper customerContextHelper;

		/// <summary>
		///     Creates a new instance of the <see cref="KmAuthController" /> class.
		/// </summary>
		/// <param name="authenticationService"></param>
		/// <param name="authorizationHeaderParser"></param>
		/// <param name="deviceRequestHeaderParser"></param>
		/// <param name="sessionService"></param>
		/// <param name="deviceManager"></param>
		/// <param name="logger"></param>
		/// <param name="kmEnvironment"></param>
		/// <param name="kmDeviceFactory"></param>
		/// <param name="profilingService"></param>
		/// <param name="stringLocalizer"></param>
		/// <param name="customerContextHelper"></param>
		public KmAuthController(ISppAuthenticationService authenticationService, IAuthorizationHeaderParser authorizationHeaderParser,
			IDeviceRequestHeaderParser deviceRequestHeaderParser, ISessionService sessionService, IKmDeviceManager deviceManager,
			ILogProvider logger, IProfilingService profilingService, IKmEnvironment kmEnvironment, IStringLocalizer stringLocalizer,
			Func<IKmDevice> kmDeviceFactory, Mps.Client.Mfp.Service.Commons.Interfaces.ICustomerContextHelper customerContextHelper)
		{
			this.authenticationService = authenticationService;
			this.authorizationHeaderParser = authorizationHeaderParser;
			this.sessionService = sessionService;
			this.deviceManager = deviceManager;
			this.logger = logger;
			this.profilingService = profilingService;
			this.stringLocalizer = stringLocalizer;
			this.kmDeviceFactory = kmDeviceFactory;
			this.customerContextHelper = customerContextHelper;
			this.deviceRequestHeaderParser = deviceRequestHeaderParser;
		}

		/// <summary>
		///     Posts the specified credentials.
		/// </summary>
		/// <param name="credentials">The credentials.</param>
		/// <returns></returns>
		[HttpPost]
		[Route("")]
		public async Task<HttpResponseMessage> Post([FromBody] SppCredentials credentials) =>
			await AuthenticateUserAsync(credentials, false);

		/// <summary>
		///     Registers the card.
		/// </summary>
		/// <param name="credentials">The credentials.</param>
		/// <returns></returns>
		[HttpPost]
		[Route("register")]
		public async Task<HttpResponseMessage> Register([FromBody] SppCredentials credentials) =>
			await RegisterCardAsync(credentials, false);

		/// <summary>
		///     Posts the specified credentials.
		/// </summary>
		/// <param name="credentials">The credentials.</param>
		/// <returns></returns>
		[HttpPost]
		[Route("auth-using-pin")]
		public async Task<HttpResponseMessage> AuthenticateUserUsingPinAsync([FromBody] SppCredentials credentials) =>
			await AuthenticateUserAsync(credentials, true);

		/// <summary>
		///     Registers the card.
		/// </summary>
		/// <param name="credentials">The credentials.</param>
		/// <returns></returns>
		[HttpPost]
		[Route("register-using-pin")]
		public async Task<HttpResponseMessage> RegisterUsingPin([FromBody] SppCredentials credentials) =>
			await RegisterCardAsync(credentials, true);

		/// <summary>
		/// Unlocks the device for the holder of a token. A null or empty token gives 403 with an
		/// empty message and never reaches the device. Otherwise the token is turned into
		/// credentials and the device manager's unlock result decides between 200 and 403.
		/// </summary>
		[HttpPost]
		[Route("unlock")]
		public async Task<HttpResponseMessage> Unlock([FromBody] string token)
		{
			var methodName = "KmAuthController.Unlock";
			this.logger.Runtime.LogVerbose(Vendor.km, "Method [" + methodName + "] called.");

			try
			{
				// A missing session or device throws on the next line and lands in the catch,
				// which answers 500.
				var session = await this.GetSessionAsync();

				// The checkpoint is recorded before the token is checked, so it is flushed even
				// for requests that are later refused.
				this.profilingService.RecordCheckpointAndFlush(session.Device.AssetId.ToString(), Category.DeviceUnlock, Vendor.km,
					$"[{methodName}] Finished authenticating credentials");
				HttpStatusCode status;
				var message = string.Empty;

				if (string.IsNullOrEmpty(token))
				{
					status = HttpStatusCode.Forbidden;
				}
				else
				{
					var device = this.DeviceFromRequest(session);

					var accessToken = new AccessToken { AccessToken = token };
					var credentials = await this.authenticationService.GetCredentialsFromAccessTokenAsync(accessToken, session.Device.AssetId);
					// The home folder returned by the token lookup is blanked before the
					// credentials reach the device manager, so the unlock never carries it.
					credentials.HomeFolder = string.Empty;

					var unlocked = await this.deviceManager.Unlock(device, accessToken, credentials, session);

					if (unlocked)
					{
						status = HttpStatusCode.OK;
						message = "Successfully unlocked MFP";
					}
					else
					{
						status = HttpStatusCode.Forbidden;
						message = "Failed to unlock MFP";
					}
				}

				// The anonymous object serializes as a single message property; on the empty-token
				// path that property is an empty string.
				return this.Request.CreateResponse(status, new { message });
			}

			catch (Exception ex)
			{
				this.logger.Runtime.LogError(Vendor.km, ex,
					$"Exception in [{methodName}].");
				return this.Request.CreateResponse(HttpStatusCode.InternalServerError, "Failed to unlock MFP");
			}
		}

		/// <summary>
		/// Resolves authentication requests.
		/// </summary>
		/// <param name="session"></param>
		/// <param name="accessToken"></param>
		/// <param name="credentials"></param>
		/// <param name="errorMessage"></param>
		/// <returns></returns>
		private async Task<HttpResponseMessage> ResolveAuthenticationRequest(ISession session, AccessToken accessToken, SppCredentials credentials, string errorMessage = null)
		{
			// Status depends only on whether a token came back. For example, the error paths pass
			// a null token, giving 403 with null accessToken and credentials and only errorMessage
			// filled.
			var statusCode = accessToken is null ? HttpStatusCode.Forbidden : HttpStatusCode.OK;

			// The error paths pass a null session, so a failed attempt never overwrites the stored
			// session.
			if (session != null)
			{
				session.UpdateFromCredentials(credentials);
				await this.sessionService.SaveSessionAsync(session);
			}

			// Return the access token and the credentials as payload in the JSON result
			var response = this.Request.CreateResponse(statusCode, new { accessToken, credentials, errorMessage });
			// The vendor header is added to success and failure responses alike.
			response.Headers.Add("PHS-Vendor", "km");
			return response;
		}

		/// <summary>
		/// Locks the MFP.
		/// </summary>
		/// <returns></returns>
		[HttpPost]
		[Route("lock")]
		public async Task<HttpResponseMessage> Lock()
		{
			var methodName = "KmAuthController.Lock";
			this.logger.Runtime.Log(Vendor.km, "[" + methodName + "] called.");

			try
			{
				// The asset id is read before the session so the profiling checkpoint can be
				// recorded even if the session lookup later fails.
				var assetId = this.GetAssetId();
				this.profilingService.RecordCheckpointAndFlush(assetId.ToString(), Category.DeviceLock, Vendor.km,
					$"[{methodName}] Locking device without clearing user session");

				var session = await this.GetSessionAsync();
				// Answers 400 when the session, its device or its user is missing, since the
				// customer context below needs all three.
				if (session?.Device == null || session.User == null)
				{
					return this.Request.CreateResponse(HttpStatusCode.BadRequest, "Invalid session");
				}

				// The customer context is disposed when the using block ends, on every return path
				// inside it.
				using (this.customerContextHelper.BeginCustomerContext(session.CustomerId, session.Device.AssetId.ToString(), session.User.UserId))
				{
					var kmSession = KmSession.Convert(session);

					// An already locked device gets 200 without contacting the device or changing
					// the stored session.
					if (!kmSession.IsUnlocked)
					{
						this.logger.Runtime.Log(Vendor.km,$"[{methodName}] Device already locked for asset {assetId}. User session preserved.");
						return this.Request.CreateResponse(HttpStatusCode.OK, new { message = "Device already locked" });
					}

					var device = this.DeviceFromRequest(session);
					// The intent is saved before the device manager is called, so the stored
					// session carries it while the lock runs.
					KmSessionLockIntentHelper.SetPreserveSessionIntent(session);
					await this.sessionService.SaveSessionAsync(kmSession);
					var success = await this.deviceManager.Lock(device, session.Device.AssetId, preserveSession: false);

					if (success)
					{
						// IsUnlocked is cleared only after the device confirms the lock, then
						// saved a second time.
						kmSession.IsUnlocked = false;
						await this.sessionService.SaveSessionAsync(kmSession);
						this.logger.Runtime.Log(Vendor.km, $"[{methodName}] Device locked successfully for asset {assetId}. User session preserved.");
						return this.Request.CreateResponse(HttpStatusCode.OK, new { message = "Successfully locked the MFP" });
					}

					// On failure the intent is cleared and saved again, leaving the session
					// unlocked and without the intent, followed by a 403.
					KmSessionLockIntentHelper.ClearLockIntent(session);
					await this.sessionService.SaveSessionAsync(kmSession);
					this.logger.Runtime.LogError(Vendor.km, $"[{methodName}] DeviceManager.Lock failed for asset {assetId}. User session preserved.");
					return this.Request.CreateResponse(HttpStatusCode.Forbidden, new { message = "Failed to lock the MFP" });
				}
			}
			catch (Exception ex)
			{
				this.logger.Runtime.LogError(Vendor.km, ex, $"Exception in [{methodName}].");
				return this.Request.CreateResponse(HttpStatusCode.InternalServerError, "Failed to lock the Device");
			}
		}

		/// <summary>
		/// Logs out the User.
		/// </summary>
		/// <returns></returns>
		[HttpPost]
		[Route("logout")]
		public async Task<HttpResponseMessage> Logout()
		{
			string methodName = "KmAuthController.Logout";
            this.logger.Runtime.LogVerbose(Vendor.km, $"Method [{methodName}] called.");

			try
			{
				var message = string.Empty;
				HttpStatusCode status;

				// The asset id comes from the device header, or from the authorization header if
				// that read throws.
				var assetId = this.GetAssetId();

                this.profilingService.RecordCheckpointAndFlush(
                    assetId.ToString(),
                    Category.DeviceLock,
					Vendor.km,
                    "[KmAuthController.Logout] Finished authenticating credentials");

                // User data is removed and saved before any lock attempt, so the user session is
                // already cleared even when the lock later fails and 403 is returned.
                var session = await this.sessionService.RemoveUserDataAndSaveSessionAsync(assetId);

				IKmDevice device = this.DeviceFromRequest(session);

				KmSession kmSession = KmSession.Convert(session);
				using (this.customerContextHelper.BeginCustomerContext(session.CustomerId, session.Device.AssetId.ToString(), session.User.UserId))
				{
					// A device that was never unlocked is not contacted at all; the answer is 200
					// with a message saying only the session was cleared.
					if (kmSession.IsUnlocked)
					{
						// Unlike the lock endpoint, this call asks the device manager to preserve
						// the session.
						var locked = await this.deviceManager.Lock(device, session.Device.AssetId,preserveSession: true);

						if (locked)
						{
							status = HttpStatusCode.OK;
							message = "Successfully locked the MFP";
						}
						else
						{
							status = HttpStatusCode.Forbidden;

							message = "Failed to lock the MFP";
						}
					}
					else
					{
						status = HttpStatusCode.OK;
						message = "Device wasn't locked. Successfully cleared the user session";
					}
				}

				return this.Request.CreateResponse(status, new { message });
			}
			catch (Exception ex)
			{
				this.logger.Runtime.LogError(Vendor.km, ex,
					$"Exception in [{methodName}].");
				// Any exception, including one raised after the user data was removed, ends here
				// with 500.
				return this.Request.CreateResponse(HttpStatusCode.InternalServerError, "Failed to lock the engine");
			}
		}

		/// <summary>
		/// Sends the device back to its menu. Only the presence of the token is checked, and its
		/// value is not passed on. The engine session id stored in the session's additional info is
		/// what identifies the device session.
		/// </summary>
		[HttpPost]
		[Route("showmenu")]
		public async Task<HttpResponseMessage> ShowMenu([FromBody] string token)
		{
			var methodName = "KmAuthController.ShowMenu";
			this.logger.Runtime.LogVerbose(Vendor.km, "Method [" + methodName + "] called.");

			try
			{
				var session = await this.GetSessionAsync();
				var status = HttpStatusCode.OK;
				var message = string.Empty;

				if (string.IsNullOrEmpty(token))
				{
					status = HttpStatusCode.Forbidden;
				}
				else
				{
					var device = this.DeviceFromRequest(session);

					// The navigation call is synchronous. If the "EngineSessionId" entry cannot be
					// read, the exception is caught below and the answer is 500.
					var redirectedToMenu = this.deviceManager.NavigateToMenu(device, session.AdditionalInfo["EngineSessionId"],
						session.Device.AssetId);

					if (redirectedToMenu)
					{
						status = HttpStatusCode.OK;
						message = "Successfully redirected to menu";
					}
					else
					{
						status = HttpStatusCode.Forbidden;
						message = "Failed to redirect to menu";
					}
				}

				return this.Request.CreateResponse(status, new { message });
			}
			catch (Exception ex)
			{
				this.logger.Runtime.LogError(Vendor.km, ex,
					$"Exception in [{methodName}].");
				return this.Request.CreateResponse(HttpStatusCode.InternalServerError, "Failed to show MFP menu");
			}
		}

		/// <summary>
		/// Method to retrieve the supported authentication API version
		/// </summary>
		/// <returns>Http.Response</returns>
		[HttpGet]
		[Route("supported-auth-function-version")]
		public async Task<HttpResponseMessage> GetSupportedAuthFunctionVersion()
		{
			var methodName = "KmAuthController.GetSupportedAuthFunctionVersion";
			this.logger.Runtime.LogVerbose(Vendor.km, "Method [" + methodName + "] called.");

			// The response is built by hand so the success body and the failure body are both JSON
			// strings with the same content type.
			var response = new HttpResponseMessage();
			try
			{
				var session = await this.GetSessionAsync();
				// The stored auth function version is serialized as is; a session that cannot be
				// converted throws into the catch.
				var authFunctionVersion = KmSession.Convert(session).AuthFunctionVersion;
				var serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
				var result = serializer.Serialize(authFunctionVersion);

				response.StatusCode = HttpStatusCode.OK;
				response.Content = new StringContent(result, System.Text.Encoding.UTF8, ContentTypeJson);
			}
			catch (Exception ex)
			{
				// Failures answer 403 rather than 500, and only the exception message is logged.
				response.StatusCode = HttpStatusCode.Forbidden;
				var serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
				var serializedErrorMessage = serializer.Serialize("unable to get supported version.");
				response.Content = new StringContent(serializedErrorMessage, System.Text.Encoding.UTF8, ContentTypeJson);
				this.logger.Runtime.LogError(Vendor.km, "Exception caught in [" + methodName + "]: " + ex.Message);
			}
			return response;
		}

		/// <summary>
		/// Sets the access token in the session.
		/// </summary>
		/// <param name="token">The access token.</param>
		/// <returns>Returns an HTTP response message indicating the success or failure of the operation.</returns>
		/// <remarks>
		/// This method sets the access token in the session and retrieves the user information associated with the token.
		/// It then returns the user information as payload in the HTTP response.
		/// </remarks>
		[HttpPost]
		[Route("set-access-token")]
		public async Task<HttpResponseMessage> SetAccessTokenInSession([FromBody] string token)
		{
			var methodName = "KmAuthController.SetAccessTokenInSession";
			this.logger.Runtime.LogVerbose(Vendor.km, "Method [" + methodName + "] called.");

			var response = new HttpResponseMessage();
			try 
			{
				// The raw body string is wrapped without validation; a null or empty token is
				// stored as given.
				var accessToken = new Evritro.Rest.AccessToken
				{
					AccessToken = token
				};
				var session = await this.GetSessionAsync();
				// Set the access token in the session
				session.User.AccessToken = accessToken;
				// The token is saved before the user lookup, so it stays in the session even if
				// the lookup throws and the caller gets 403.
				await this.sessionService.SaveSessionAsync(session);

				var assetId = this.GetAssetId();
				// Retrieve the user information associated with the token
				var userId = accessToken.GetUserIdFromToken(assetId, this.authenticationService) % 30000;
				// UserId is the token's user id reduced modulo 30000. For example, 45123 becomes
				// "15123" and 12000 stays "12000".
				var userInfo = new KmAuthParameters()
				{
					UserId = userId.ToString(),
					UserName = session.User.Username.ToString(),
					AuthAppName = "MpsAuthentication".ToString(),
					AuthAppId = "YOUR_AUTH_APP_ID".ToString(),
				};

				// Return the user information as payload in the JSON result
				var serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
				// The user name and the two fixed application fields are sent alongside the
				// reduced user id.
				var result = serializer.Serialize(userInfo);

				response.StatusCode = HttpStatusCode.OK;
				response.Content = new StringContent(result, System.Text.Encoding.UTF8, ContentTypeJson);
			}
			catch (Exception ex)
			{
				response.StatusCode = HttpStatusCode.Forbidden;
				var serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
				var serializedErrorMessage = serializer.Serialize("Unable to fetch user information.");
				response.Content = new StringContent(serializedErrorMessage, System.Text.Encoding.UTF8, ContentTypeJson);
				this.logger.Runtime.LogError(Vendor.km, "Exception caught in [" + methodName + "]: " + ex.Message);
			}
			return response;
		}

		/// <summary>
		/// Shared by the credential and PIN sign-in endpoints. Every outcome goes through
		/// ResolveAuthenticationRequest, so the response shape is the same on success and failure.
		/// </summary>
		private async Task<HttpResponseMessage> AuthenticateUserAsync(SppCredentials credentials, bool usePin)
		{
			var deviceId = "";
			try
			{
				var session = await GetSessionAsync();

				using (this.customerContextHelper.BeginCustomerContext(session.CustomerId, session.Device.AssetId.ToString(), session.User.UserId))
				{
					AccessToken accessToken;
					// The flag only picks which authentication service method runs; both receive
					// the same credentials, customer id and asset id.
					if (usePin)
					{
						accessToken =
							await this.authenticationService.AuthenticateUserUsingPinAsync(credentials, session.CustomerId,
								session.Device.AssetId);
					}
					else
					{
						accessToken =
							await this.authenticationService.AuthenticateUserCredentialsAsync(credentials, session.CustomerId,
								session.Device.AssetId);
					}

					deviceId = session.Device.AssetId.ToString();
					// A null token from the service is not an exception here; it becomes a 403
					// with the session still updated from the credentials and saved.
					return await ResolveAuthenticationRequest(session, accessToken, credentials);
				}
			}
			catch (InvalidCredentialException ex)
			{
				this.logger.Runtime.Log(Vendor.km, "Post Invalid user credentials provided at device: " + deviceId);

				// The error text is localized from the language requested in the headers. The two
				// catch blocks differ only in log level and logged text.
				var locale = this.Request.Headers.GetRequestedLanguage();
				var errorMessage = this.stringLocalizer.GetAuthenticationErrorString(ex, locale, Vendor.km);

				return await ResolveAuthenticationRequest(null, null, null, errorMessage);
			}
			catch (Exception ex)
			{
				this.logger.Runtime.LogError(Vendor.km, ex, "Exception caught in [Post]");
				var locale = this.Request.Headers.GetRequestedLanguage();
				var errorMessage = this.stringLocalizer.GetAuthenticationErrorString(ex, locale, Vendor.km);

				return await ResolveAuthenticationRequest(null, null, null, errorMessage);
			}
		}


		/// <summary>
		/// Shared by the two registration endpoints. It mirrors AuthenticateUserAsync but requires
		/// a card id first.
		/// </summary>
		private async Task<HttpResponseMessage> RegisterCardAsync(SppCredentials credentials, bool usePin)
		{
			var deviceId = "";
			try
			{
				var session = await GetSessionAsync();

				using (this.customerContextHelper.BeginCustomerContext(session.CustomerId, session.Device.AssetId.ToString(), session.User.UserId))
				{
					// A missing card id throws inside the try, so it is caught by the
					// invalid-credential handler and returns 403 with a localized message without
					// calling the service.
					if (string.IsNullOrEmpty(credentials.CardId))
					{
						throw new InvalidCredentialException("Card ID is required for card registration.");
					}

					// The PIN flag picks between the two registration calls; their result is
					// resolved exactly like a sign-in.
					var accessToken = usePin
						? await this.authenticationService.RegisterCardUsingPinAsync(credentials, session.CustomerId, session.Device.AssetId)
						: await this.authenticationService.RegisterCardAsync(credentials, session.CustomerId, session.Device.AssetId);

					deviceId = session.Device.AssetId.ToString();
					return await ResolveAuthenticationRequest(session, accessToken, credentials);
				}
			}
			catch (InvalidCredentialException ex)
			{
				this.logger.Runtime.Log(Vendor.km, "Register Invalid user credentials provided at device: " + deviceId);

				var locale = this.Request.Headers.GetRequestedLanguage();
				var errorMessage = this.stringLocalizer.GetAuthenticationErrorString(ex, locale, Vendor.km);

				return await ResolveAuthenticationRequest(null, null, null, errorMessage);
			}
			catch (Exception ex)
			{
				this.logger.Runtime.LogError(Vendor.km, ex, "Exception caught in [Register]");
				
				var locale = this.Request.Headers.GetRequestedLanguage();
				var errorMessage = this.stringLocalizer.GetAuthenticationErrorString(ex, locale, Vendor.km);

				return await ResolveAuthenticationRequest(null, null, null, errorMessage);
			}
		}

		/// <summary>
		/// Combines request and session data into a device: the IP address comes from the caller's
		/// connection, and the password and MAC address come from the stored session.
		/// </summary>
		private IKmDevice DeviceFromRequest(ISession session)
		{
			var kmSession = KmSession.Convert(session);
			// The IP address comes from the OWIN context in the request properties. If that
			// property is absent or of another type, the lookup or cast throws and the calling
			// action answers with its error status.
			var ipAddress = ((OwinContext)this.Request.Properties["MS_OwinContext"]).Request.RemoteIpAddress;
			var device = this.kmDeviceFactory();
			device.IpAddress = ipAddress;
			device.Password = kmSession.DevicePassword;
			// The MAC address is read through SessionWrapper, so the converted session must be of
			// that type or the cast throws.
			device.MacAddress = ((SessionWrapper)kmSession).Device.MACAddress;
			return device;
		}

		/// <summary>
		/// Every action loads its session this way, so the session is keyed by the asset id found
		/// in the headers.
		/// </summary>
		private async Task<ISession> GetSessionAsync()
		{
			var assetId = this.GetAssetId();
			return await this.sessionService.GetSessionAsync(assetId);
		}

		/// <summary>
		/// Reads the asset id from the device request headers first. If that throws, it falls back
		/// to the authorization header.
		/// </summary>
		private Guid GetAssetId()
		{
			try
			{
				return this.deviceRequestHeaderParser.GetAssetIdFromRequestHeaders(Request.Headers);
			}
			catch (Exception)
			{
				// The fallback parses the authorization token text itself as a GUID. Any text that
				// is not a GUID makes Guid.Parse throw to the calling action.
				return Guid.Parse(this.authorizationHeaderParser.TryRetrieveTokenFromHeader(this.Request.Headers));
			}
		}

		/// <summary>
		///     Extracts the Engine's sessionId from our User-agent
		///     Usually of the form
		///     (OAP=906d7144-b2c2-427a-83a3-efa917e7b7f5)
		///     the BDH MFP026.23.0.372.1 (PSDKconnector v6.91.46.67678/Player/http-daemon 3.9.6)
		///     We take from this the "OAP=906d7144-b2c2-427a-83a3-efa917e7b7f5" and return
		///     the "906d7144-b2c2-427a-83a3-efa917e7b7f5" value
		///     If Engine didn't include an OAP token with the REST call - we simply return a Null or Empty string
		/// </summary>
		private string ExtractKmEngineSessionId()
		{
			// Stays null when there is no User-Agent header, no value containing "(OAP=", or the
			// split below does not give exactly two parts.
			string sessionId = null;
			if (Request.Headers.TryGetValues("User-Agent", out var userAgentHeaderValues))
			{
				// Only the first header value containing the marker is used; any later ones are
				// ignored.
				var userAgent = userAgentHeaderValues.Where(x => x.Contains("(OAP=")).FirstOrDefault();
				if (!string.IsNullOrWhiteSpace(userAgent))
				{
					// Trim strips parentheses only at the two ends of the whole value, and the
					// split needs exactly one '=' for the second part to be returned.
					var pairs = userAgent.Trim("()".ToCharArray()).Split('=');
					if (pairs.Length == 2)
					{
						sessionId = pairs[1];
					}
				}
			}

			return sessionId;
		}
	}
}
