/*
 * Redirects a KM device panel to the secure print page. The action checks that the beacon device
 * id is a GUID and loads the session stored under it to obtain the user's access token. It hands
 * the secure print URL, this service's base URL, the device id, the token and the device's
 * profiling flag to the redirecter. The request's Accept-Language values are copied onto the
 * redirect response.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using Mps.Client.Mfp.Service.Commons.Profiling;
using Mps.Client.Mfp.Service.Commons.Profiling.Interfaces;
using Newtonsoft.Json;
using Evritro.Rest;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Interface;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Interfaces;
using ElteLix.Mps.Client.Mfp.Web.Commons.Implementation;
using ElteLix.Mps.Client.Mfp.Web.Commons.Interface;
using Evritro.Mfp.Services.Lib.Session.Interfaces;

namespace Mps.Client.Mfp.Km.Auth.WebApi.Controllers
{
    [RoutePrefix ("api/secureprint")]
    public class KmSecurePrintController : ApiController
    {
        readonly IWebServiceEnvironment _webEnvironment;
        readonly ISessionService _sessionService;
        readonly ISecurePrintRedirecter _securePrintRedirecter;
        readonly ILogProvider _logProvider;
        readonly IProfilingService _profilingService;
        readonly IKmEnvironment _kmEnvironment;

        public KmSecurePrintController (
            IWebServiceEnvironment webEnvironment,
            ISessionService sessionService,
            ISecurePrintRedirecter securePrintRedirecter,
            ILogProvider logProvider,
            IKmEnvironment kmEnvironment, IProfilingService profilingService
        )
        {
            _webEnvironment = webEnvironment;
            _sessionService = sessionService;
            _securePrintRedirecter = securePrintRedirecter;
            _logProvider = logProvider;
            _kmEnvironment = kmEnvironment;
            _profilingService = profilingService;
        }

        // GET: api/SecurePrint/5
        [HttpGet]
        [Route ("{sessionId=}/{beaconDeviceId=}/{securePrintUrl=}")]
        [SuppressMessage ("SonarQube", "csharpsquid:S3267", Justification = "For Loop used to find one and only one session that matches the device id passed in.")]
        public async Task<HttpResponseMessage> Index (string sessionId, string beaconDeviceId, string securePrintUrl)
        {
            _logProvider.Runtime.Log (Vendor.KM, "[KmSecurePrintController.Index] Arrived!", new object [0]);
            // A non-GUID id is rejected with 400 before any profiling or session work.
            if (!Guid.TryParse (beaconDeviceId, out Guid assetId))
            {
                return Request.CreateErrorResponse (HttpStatusCode.BadRequest, "Invalid Asset Id specified");
            }

            _profilingService.RecordCheckpointAndFlush (assetId.ToString (), Category.ManufacturerApiLogic, Vendor.KM, "[KmSecurePrintController.Get] Flushing OPEN API messages");

            _profilingService.RecordCheckpoint (assetId.ToString (), Category.SessionManagement, Vendor.KM, "[KmSecurePrintController.Get] Setting up SPP session data");
            // Both start null, so a failed lookup still leaves enough to build a redirect without
            // a token below.
            ISession securePrintSession = null;
            AccessToken secureSessionAccessToken = null;
            // Any failure here, whether there is no session or no user on it, is only logged, and
            // the redirect still proceeds.
            try
            {
                securePrintSession = await _sessionService.GetSessionAsync (assetId);
                secureSessionAccessToken = securePrintSession.User.AccessToken;
            }
            catch(Exception ex)
            {
                // The log records whether a session was found, which separates a missing session
                // from a session without a usable token.
                _logProvider.Runtime.LogError (Vendor.KM, ex, "[KmSecurePrintController.Index] Unable to find access token to send to Secure Print. Session found: " + 
                    (securePrintSession != null));
            }

            _profilingService.RecordCheckpoint (beaconDeviceId, Category.BrowserResponse, Vendor.KM, "[KmSecurePrintController.Get] Redirecting to SPP");
            // The secure print URL from the route goes to the constructor, and DeviceId keeps the
            // raw route string rather than the parsed GUID.
            var printRedirectData = new SecurePrintRedirectData(securePrintUrl)
            {
                InternalEndpoint = _webEnvironment.BaseUrl,
                DeviceId = beaconDeviceId,
                Token = ((AccessTokenResponse) secureSessionAccessToken)?.AccessToken,
                Profile = _profilingService.IsProfilingEnabled(beaconDeviceId),
                Vendor = "km"
            };

            var httpResponse = _securePrintRedirecter.GenerateRedirect (Request, printRedirectData);
            // Each Accept-Language value is copied as a plain string, so quality weights such as
            // ";q=0.8" are dropped from the response header.
            var acceptLanguageHeaders = Request.Headers.AcceptLanguage.Select (lang => lang.Value).AsEnumerable ();
            httpResponse.Headers.Add ("Accept-Language", acceptLanguageHeaders);
            return httpResponse;
        }
    }
}
