/*
 * Exposes four POST endpoints that change the server-side session of the device named in the
 * request. Each handler resolves the asset id through the header resolver, loads the session keyed
 * by that id, changes one part of it and saves it back with the session service. Failures are
 * logged and turned into bodiless status responses, mostly through HandleError, which upgrades
 * recognisable connection failures to 503. The keep-alive handler checks per-customer settings
 * first. The device-home handler answers 404 rather than 500 when no session exists.
 */
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.WebHost.Interfaces;
using Nancy;
using Newtonsoft.Json.Linq;
using Evritro.Mfp.Services.Lib.Session;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Web.Commons.Interface;
using System;
using System.Threading.Tasks;

namespace Mps.Client.Mfp.WebHost.Modules
{
    public class UserSessionModule : NancyModule
    {
        private readonly ILogProvider _logger;
        private readonly ISessionService _sessionService;
        private readonly IAuthorizationHeaderParser _authorizationHeaderParser;
        private readonly INancyHeaderResolver _nancyHeaderResolver;
        private readonly ISppSettingsService _sppSettingsService;

        public UserSessionModule(ILogProvider logger, ISessionService sessionService,
            IAuthorizationHeaderParser authorizationHeaderParser, INancyHeaderResolver nancyHeaderResolver,
            ISppSettingsService sppSettingsService)
        {
            _logger = logger;
            _sessionService = sessionService;
            _authorizationHeaderParser = authorizationHeaderParser;
            _nancyHeaderResolver = nancyHeaderResolver;
            _sppSettingsService = sppSettingsService;

            // Routes are registered in the constructor; each async lambda ignores the route
            // parameters and cancellation token and delegates to a public handler.
            Post["api/userSession/touchlessOptOut", true] = async (_, __) =>
            {
                return await TouchlessPrintOptOut();
            };

            Post["api/userSession/moreDeviceFunctionsDeviceRelock", true] = async (_, __) =>
            {
                return await MoreDeviceFunctionsRelock();
            };

            Post["api/userSession/keepAlive", true] = async (_, __) =>
            {
                return await RenewTtl();
            };

            Post["api/userSession/navigateToDeviceHome", true] = async (_, __) =>
            {
                return await NavigateToDeviceHome();
            };
        }

        public async Task<Response> TouchlessPrintOptOut()
        {
            var methodName = $"[{nameof(UserSessionModule)}.{nameof(TouchlessPrintOptOut)}]";

            try
            {
                // The session is looked up by asset id alone; vendor and customer id are resolved
                // from the request but the lookup does not use them.
                var assetId = _nancyHeaderResolver.GetAssetIdFromRequest(Request);
                var vendor = _nancyHeaderResolver.GetVendorFromRequest(Request);
                var customerId = _nancyHeaderResolver.GetCustomerIdFromRequest(Request);

                var session = await _sessionService.GetSessionAsync(assetId);
                // No session gives 500 through HandleError; its message has none of the network
                // phrases, so the status stays 500.
                if (session == null)
                {
                    _logger.Runtime.LogError(
                        Vendor.Unknown,
                        $"{methodName} Attempted to update a user setting without a session.");
                    return HandleError(HttpStatusCode.InternalServerError,
                        new Exception("Attempted to update a user setting without a session."));
                }
                // If session.User is null, this throws NullReferenceException. The catch below
                // then logs it, and HandleError returns 500 because that message does not match
                // the network phrases.
                session.User.UserFeatureSettings.TouchlessPrintUserOptOut = true;
                await _sessionService.SaveSessionAsync(session);

                return new Response
                {
                    StatusCode = HttpStatusCode.OK
                };
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Unknown, ex, $"{methodName} Error updating user session.");
                return HandleError(HttpStatusCode.InternalServerError, ex);
            }
        }

        public async Task<Response> MoreDeviceFunctionsRelock()
        {
            var methodName = $"[{nameof(UserSessionModule)}.{nameof(MoreDeviceFunctionsRelock)}]";

            try
            {
                _logger.Runtime.LogError(Vendor.Unknown, $"{methodName} Attempted to update MoreDeviceFunctionsRelock.");
                var assetId = _nancyHeaderResolver.GetAssetIdFromRequest(Request);
                var vendor = _nancyHeaderResolver.GetVendorFromRequest(Request);
                var customerId = _nancyHeaderResolver.GetCustomerIdFromRequest(Request);

                var session = await _sessionService.GetSessionAsync(assetId);
                if (session == null)
                {
                    _logger.Runtime.LogError(
                        Vendor.Unknown,
                        $"{methodName} Attempted to update a user setting without a session.");
                    return HandleError(HttpStatusCode.InternalServerError,
                        new Exception("Attempted to update a user setting without a session."));
                }
                // Same load, set-flag, save sequence as the touchless opt-out, but it sets the
                // relock flag instead.
                session.User.UserFeatureSettings.MoreDeviceFunctionsDeviceRelock = true;

                await _sessionService.SaveSessionAsync(session);

                return new Response
                {
                    StatusCode = HttpStatusCode.OK
                };
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Unknown, ex, $"{methodName} Error updating user session.");
                return HandleError(HttpStatusCode.InternalServerError, ex);
            }
        }

        //user keep alive
        public async Task<Response> RenewTtl()
        {
            var methodName = $"[{nameof(UserSessionModule)}.{nameof(RenewTtl)}]";

            try
            {
                var assetId = _nancyHeaderResolver.GetAssetIdFromRequest(Request);
                var vendor = _nancyHeaderResolver.GetVendorFromRequest(Request);
                var customerId = _nancyHeaderResolver.GetCustomerIdFromRequest(Request);

                // The setting is checked before the session is loaded, so a disabled customer gets
                // 400 with a reason phrase even when no session exists.
                if (!await _sppSettingsService.GetEnableUserAuthTtlAsync(customerId))
                {
                    return new Response
                    {
                        ReasonPhrase = "TTL renewal not enabled.",
                        StatusCode = HttpStatusCode.BadRequest
                    };
                }

                var session = await _sessionService.GetSessionAsync(assetId);
                if (session == null)
                {
                    _logger.Runtime.LogError(
                        Vendor.Unknown,
                        $"{methodName} [{customerId}][{assetId}] Attempted to renew TTL without a session.");
                    return HandleError(HttpStatusCode.InternalServerError,
                        new Exception("Attempted to renew TTL without a session."));
                }

                _logger.Runtime.LogVerbose(Vendor.Unknown,
                    $"{methodName} [{customerId}][{assetId}] attempting to renew TTL.");

                // When the session has no user, the TTL renewal is skipped but the session is
                // still saved and 200 is returned.
                var userInfo = session.User;
                if (userInfo != null)
                {
                    // The TTL value comes from per-customer settings on every call and is handed
                    // to the user object, which performs the renewal itself.
                    int userAuthTtl = await _sppSettingsService.GetUserAuthTtlAsync(customerId);
                    userInfo.RenewAccessTokenTtl(userAuthTtl);
                }

                await _sessionService.SaveSessionAsync(session);

                return new Response
                {
                    StatusCode = HttpStatusCode.OK
                };
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Unknown, ex, $"{methodName} Error renewing TTL in user session.");
                return HandleError(HttpStatusCode.InternalServerError, ex);
            }
        }

        public async Task<Response> NavigateToDeviceHome()
        {
            var methodName = $"[{nameof(UserSessionModule)}.{nameof(NavigateToDeviceHome)}]";

            try
            {
                var assetId = _nancyHeaderResolver.GetAssetIdFromRequest(Request);

                // Fetch session to determine vendor for logging
                var session = await _sessionService.GetSessionAsync(assetId);
                // Unlike the other handlers, a missing session is logged at verbose level and
                // answered with 404, and HandleError is not used.
                if (session == null)
                {
                    _logger.Runtime.LogVerbose(Vendor.Unknown,
                        $"{methodName} No session found for asset {assetId}. Cannot track device home navigation.");
                    return HttpStatusCode.NotFound;
                }

                // The vendor is used only for the log line below; it falls back to Unknown when
                // the device or its vendor is absent.
                var vendor = session.Device?.Vendor ?? Vendor.Unknown;

                // Store AppState to prevent card swipe race conditions when user navigates back to device home
                // This handles the scenario where a card is swiped after user triggers exit but before fresh values are written
                session.AdditionalInfo["AppStateTimestamp"] = DateTime.UtcNow.ToString("o");
                // Both keys are written through the indexer, which replaces any earlier values,
                // and the timestamp uses the round-trip "o" format in UTC. They are set before the
                // single save so they are stored together.
                session.AdditionalInfo["AppState"] = "NavigatingToDeviceHome";

                await _sessionService.SaveSessionAsync(session);

                _logger.Runtime.LogVerbose(vendor,
                    $"{methodName} User navigating to device home for asset {assetId}. " +
                    $"Stored AppState=NavigatingToDeviceHome at {session.AdditionalInfo["AppStateTimestamp"]} " +
                    $"to prevent card swipe race conditions.");

                // Nancy converts the status code implicitly into a bodiless Response; the catch
                // below does the same with 500.
                return HttpStatusCode.OK;
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Unknown, ex, $"{methodName} Failed to track device home navigation.");
                return HttpStatusCode.InternalServerError;
            }
        }

        /// <summary>
        /// Picks the final status from the exception message, and errorString only drives that
        /// choice; no message reaches the client. For example, the message "Error connecting to
        /// host" lowercases to a string containing "error connecting to", becomes "errorNetwork",
        /// and the status changes to 503.
        /// </summary>
        private Response HandleError(HttpStatusCode statusCode, Exception e)
        {
            var errorString = e.Message;
            if (!string.IsNullOrEmpty(errorString))
            {
                var ms = errorString.ToLower();
                // Matching is on lowercase substrings. When the outer message is non-empty, the
                // inner exception is never examined.
                if (ms.Contains("error connecting to") || ms.Contains("did not properly respond") || ms.Contains("failed to respond"))
                {
                    errorString = "errorNetwork";
                }
            }
            else if (e.InnerException != null && e.InnerException.Message.ToLower().Contains("unable to connect"))
            {
                errorString = "errorNetwork";
            }
            if (errorString == "errorNetwork")
            {
                statusCode = HttpStatusCode.ServiceUnavailable;
            }

            return new Response
            {
                StatusCode = statusCode
            };
        }
    }
}
