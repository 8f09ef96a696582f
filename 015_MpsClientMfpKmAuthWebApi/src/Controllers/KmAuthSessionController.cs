/*
 * Handles the GET that starts a KM device session. It turns the route segments into a KmSession
 * keyed by the beacon device GUID, decrypts the device password, optionally loads a customer
 * context, and asks the session service to authenticate. On success it reads the stored session
 * back, upgrades its token and saves it, in that order; the upgrade and save act on that stored
 * copy, not on the local KmSession. Whether or not authentication succeeds, the response is a
 * redirect built from the KmSession's asset id, and profiling checkpoints mark the start of the
 * request and the redirect.
 */
using Mps.Client.Mfp.Km.Auth.WebApi.Interfaces;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Service.Commons.Implementation;
using Mps.Client.Mfp.Service.Commons.Profiling;
using Mps.Client.Mfp.Service.Commons.Profiling.Interfaces;
using Mps.Client.Mfp.Service.Commons.Web.Implementation;
using Mps.Client.Mfp.Service.Commons.Web.Interfaces;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Interface;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Interfaces;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using Evritro.Mfp.Services.Lib.Session;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Evritro.Core.CustomerContext.Interfaces;
using IAwaRedirectData = Mps.Client.Mfp.Service.Commons.Web.Interfaces.IAwaRedirectData;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Exceptions;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Exceptions.Interface;
using Evritro.Core.CustomerContext;
using Evritro.Core.CustomerContext.Implementations;
using Mps.Client.Mfp.Service.Commons;

namespace Mps.Client.Mfp.Km.Auth.WebApi.Controllers
{
    [RoutePrefix ("api/authsession")]
    public class KmAuthSessionController : ApiController
    {
        const string ContentTypeJson = "application/json";

        readonly ILogProvider _logger;
        readonly IKmWebEnvironment _webEnvironment;
        readonly ISessionService _sessionService;
        readonly IAwaRedirecter _awaRedirecter;
        readonly IKmEnvironment _kmEnvironment;
        readonly IProfilingService _profilingService;
        readonly ICustomerIdResolver _customerIdResolver;
        readonly ICustomerContextHelper _customerContextHelper;

        public KmAuthSessionController (ILogProvider logger,
            IKmWebEnvironment webEnvironment,
            ISessionService sessionService,
            IAwaRedirecter awaRedirecter,
            IKmEnvironment kmEnvironment,
            IProfilingService profilingService,
            ICustomerIdResolver customerIdResolver,
            ICustomerContextHelper customerContextHelper)
        {
            _logger = logger;
            _webEnvironment = webEnvironment;
            _sessionService = sessionService;
            _awaRedirecter = awaRedirecter;
            _kmEnvironment = kmEnvironment;
            _profilingService = profilingService;
            _customerIdResolver = customerIdResolver;
            _customerContextHelper = customerContextHelper;
        }

        [HttpGet]
        [Route ("{device=}/{key=}/{beaconDeviceId=}/{workflow=}/{unlocked:bool=false}/{token=}/{authFunctionVersion=}/{customerId=}")]
        public async Task<HttpResponseMessage> Default (string device, string key, string beaconDeviceId, string workflow, bool unlocked, string token, string authFunctionVersion, string customerId)
        {
            // The flush is keyed by the raw beaconDeviceId string before it is parsed, so it runs
            // even when the Guid.Parse below fails.
            _profilingService.RecordCheckpointAndFlush (beaconDeviceId, Category.ManufacturerApiLogic, Vendor.KM, "[KmAuthSessionController.Get] Flushing OPEN API messages by /app/authsession ");

            // Guid.Parse throws FormatException for a value that is not a GUID, and nothing in
            // this action catches it, so such a request never reaches the redirect.
            var kmSession = new KmSession (Guid.Parse (beaconDeviceId));
            // The asset id is the key the session is read back by below and the value that becomes
            // the redirect's SessionId, so it must match the beacon device id.
            kmSession.Device.AssetId = Guid.Parse (beaconDeviceId);
            _logger.Runtime.Log (Vendor.KM, "[KmAuthSessionController.Get] beaconDeviceId = '" + kmSession.Device.AssetId + "' authFunctionVersion = '" + authFunctionVersion + "'", new object [0]);
            kmSession.Token = token;
            // The start page gives the device's admin password encrypted as the key; the panel's device calls sign in with it.
            kmSession.DevicePassword = string.IsNullOrEmpty(key) ? null : SimpleAesEncryptor.FipsDecrypt(key);

            _logger.Runtime.Log (Vendor.KM, "[KmAuthSessionController.Get] 1/2 Authenticating with api authentication service...", new object [0]);

            // Stays null when no customerId is given or when loading fails, and AuthenticateClient
            // is then called with a null context.
            ICustomerContext customerContext = null;
            if (customerId != null)
            {
                // Either the id resolution or the context load may throw; both handlers below only
                // log, so a failed load never stops authentication.
                try
                {
                    Guid deviceId = Guid.Parse(beaconDeviceId);
                    Guid customerGuid = _customerIdResolver.IdToGuid(customerId);
                    customerContext = _customerContextHelper.LoadFromCustomerOrFallback(customerGuid, deviceId);
                    _logger.Runtime.Log(Vendor.KM, "[KmAuthSessionController.Get] CustomerContext Loaded for CustomerID:" + customerId + "\n", new object[0]);
                    CustomerContextHelper.SerializeDebug(customerContext, _logger);
                }
                catch (CustomerContextRetrievalException ex)
                {
                    _logger.Runtime.Log(Vendor.KM, "[KmAuthSessionController.Get] CustomerContextRetrievalException! " + ex.ToString() + "\n", new object[0]);
                }
                catch (Exception ex)
                {
                    _logger.Runtime.Log(Vendor.KM, "[KmAuthSessionController.Get] OtherException: " + ex.ToString() + "\n", new object[0]);
                }
            }
            else
            {
                _logger.Runtime.Log(Vendor.KM, "[KmAuthSessionController.Get] No customerId provided", new object[0]);
            }

            ISession session;
            // The version text loses its dots before conversion: "1.2" becomes "12",
            // Convert.ToInt16 gives 12, and that number is cast to AuthFunctionVersion. A null
            // version throws before authenticating, and digits above 32767 overflow.
            bool authSuccess = await _sessionService.AuthenticateClient(kmSession, (AuthFunctionVersion) Convert.ToInt16(authFunctionVersion.Replace(".", "")), customerContext);
            // A failed authentication skips the token upgrade but still falls through to the
            // redirect below.
            if (authSuccess)
            {
                // Upgrade the temporary token to the real one asynchronously
                _logger.Runtime.Log (Vendor.KM, "[KmAuthSessionController.Get] 2/2 Success! Now starting an asynchornous process to upgrade the token...", new object [0]);
                // Reads the session stored under the asset id. The save must follow the upgrade
                // for the upgraded token to be persisted.
                session = await _sessionService.GetSessionAsync (kmSession.Device.AssetId);
                // The version is converted the same way as for authentication, so both calls
                // receive the same enum value.
                await _sessionService.UpgradeTokenAsync (session, (AuthFunctionVersion) Convert.ToInt16(authFunctionVersion.Replace(".", "")));
                await _sessionService.SaveSessionAsync (session);
            }


            _logger.Runtime.Log (Vendor.KM, "[KmAuthSessionController.Get] Constructing the redirect...", new object [0]);
            // Built from the local KmSession, so the redirect carries the asset id whether or not
            // authentication succeeded.
            IAwaRedirectData awaRedirectData = CreateAwaRedirectData (kmSession);
            _profilingService.RecordCheckpoint (awaRedirectData.SessionId, Category.BrowserRedirect, Vendor.KM, "[KmAuthSessionController.Get] Authenticated and Redirecting to path: " + awaRedirectData.FullRedirectPath);
            return _awaRedirecter.GenerateRedirect (Request.CreateResponse (), awaRedirectData);
        }

        /// <summary>
        /// Only session.Device.AssetId is read; nothing else on the session affects the redirect.
        /// </summary>
        IAwaRedirectData CreateAwaRedirectData (ISession session)
        {
            IAwaRedirectData redirectData = new AwaRedirectData (Request)
            {
                // Our ASPX pages need both the sessionId and the deviceId. Right now they're the same thing
                SessionId = session.Device.AssetId.ToString (),
                UI = null,
                Vendor = "km"
            };

            return redirectData;
        }
    }
}
