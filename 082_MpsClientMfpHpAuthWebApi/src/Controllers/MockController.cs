/*
 * Serves a test endpoint that fakes the HP authsession flow without a real device request, but
 * only when mocks are enabled. The route id picks the auth workflow string, and the optional asset
 * and customer ids pick or generate the identifiers. A session for that asset is then created, or
 * has its workflows updated, and is saved. It returns the same kind of redirect as the real
 * controller, and with mocks disabled every call gets 404 Not Found.
 */
using Mps.Client.Mfp.Hp.Auth.WebApi.Extensions;
using Mps.Client.Mfp.Hp.Auth.WebApi.Implementation;
using Mps.Client.Mfp.Hp.Auth.WebApi.Interfaces;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Service.Commons.Web.Interfaces;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using ElteLix.Mps.Client.Mfp.Common.Implementation;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;
using System.Net.Http;
using System.Web.Http;
using SessionClient = Evritro.Mfp.Services.Lib.Session;

namespace Mps.Client.Mfp.Hp.Auth.WebApi.Controllers
{
    /// <summary>
    /// Route ids mapped to workflow strings in SetupWorkflowType; any value other than 1 or 2,
    /// including CardAndKeyboard, falls to the combined default.
    /// </summary>
    public enum WorkflowType
    {
        CardOnly = 1,
        KeyboardOnly = 2,
        CardAndKeyboard = 3
    }
    [RoutePrefix("api/mock")]
    public class MockController : ApiController
    {
        private readonly IHpWebEnvironment _webEnvironment;
        private readonly IAwaRedirecter _awaRedirecter;
        private readonly ISessionService _sessionService;
        /// <summary>
        /// Rebuilt on every DefaultImplementation call and read only within that call.
        /// </summary>
        private HpAuthSessionData _ipqfsData;
        private readonly ICustomerIdResolver _customerIdResolver;
        private readonly ISecurePullPrintEnvironment _securePullPrintEnvironment;
        private readonly IDebuggingEnvironment _debuggingEnvironment;
        private readonly ILogProvider _logger;

        public MockController(ILogProvider logger, IHpWebEnvironment webEnvironment, IAwaRedirecter awaRedirecter,
            ISessionService sessionService, ICustomerIdResolver customerIdResolver, 
            ISecurePullPrintEnvironment securePullPrintEnvironment, IDebuggingEnvironment debuggingEnvironment)
        {
            _logger = logger;
            _webEnvironment = webEnvironment;
            _awaRedirecter = awaRedirecter;
            _sessionService = sessionService;
            _customerIdResolver = customerIdResolver;
            _securePullPrintEnvironment = securePullPrintEnvironment;
            _debuggingEnvironment = debuggingEnvironment;
        }

        [HttpGet]
        [HttpPost]
        [Route("{id}")]
        public HttpResponseMessage Default(int id, string custId = null, string assetId = null)
        {
            // GET and POST behave the same, and custId and assetId come from the query string when
            // given.
            if (_debuggingEnvironment.EnableMocks)
            {
                return DefaultImplementation(id, custId, assetId);
            }

            return new HttpResponseMessage(System.Net.HttpStatusCode.NotFound);
        }

        private HttpResponseMessage DefaultImplementation(int id, string customerId = null, string assetId = null)
        {
            _logger.Runtime.LogVerbose(Vendor.Hp, "[MockController.DefaultImplementation] called.");

            var assetIdGuid = GetAssetId(assetId);

            // ServerContextId is the plain asset Guid string and the authentication context id is
            // random on each call, so no header or body input is used.
            _ipqfsData = new HpAuthSessionData
            {
                ServerContextId = assetIdGuid.ToString(),
                OxPdAuthenticationContextId = Guid.NewGuid().ToString(),
                AW = SetupWorkflowType(id),
                UI = null,
                Vendor = "hp"
            };

            GetOrCreateSession(assetIdGuid, _ipqfsData, GetCustomerId(customerId));

            var awaRedirectData = _ipqfsData.ToAwaRedirectData(Request, assetIdGuid);

            _logger.Runtime.LogVerbose(Vendor.Hp, "[MockController.DefaultImplementation] Redirecting....");
            _logger.Runtime.LogVerbose(Vendor.Hp, $"[MockController.DefaultImplementation] awaRedirectData.SessionId: {awaRedirectData.SessionId}");
            _logger.Runtime.LogVerbose(Vendor.Hp, $"[MockController.DefaultImplementation] awaRedirectData.UI: {awaRedirectData.UI}");
            _logger.Runtime.LogVerbose(Vendor.Hp, $"[MockController.DefaultImplementation] awaRedirectData.Other: {awaRedirectData.Other}");
            _logger.Runtime.LogVerbose(Vendor.Hp, $"[MockController.DefaultImplementation] awaRedirectData.Vendor: {awaRedirectData.Vendor}");

            return _awaRedirecter.GenerateRedirect(Request.CreateResponse(), awaRedirectData);
        }

        private Guid GetAssetId(string assetId = null)
        {
            // A missing or malformed asset id yields a new random Guid, so such calls find no
            // existing session and each one creates a new session.
            if (!Guid.TryParse(assetId, out var guid))
            {
                return Guid.NewGuid();
            }

            return guid;
        }

        private string GetCustomerId(string customerId = null)
        {
            if (customerId != null)
            {
                return customerId;
            }

            // A cloud-based site service gets a fixed customer id. Otherwise the resolver is
            // queried with a newly generated asset Guid, and its result is waited on
            // synchronously.
            if (_securePullPrintEnvironment.IsCloudBasedSiteService)
            {
                return "4c0ee539-1d75-4507-a633-f1d7a4f2da06";
            }

            return _customerIdResolver.CustomerIdFromAssetIdAsync(Guid.NewGuid()).Result.ToString();
        }

        private ISession GetOrCreateSession(Guid assetId, HpAuthSessionData ipqfsData, string customerIdString)
        {
            ISession session = _sessionService.GetSessionAsync(assetId).Result;
            if (session == null)
            {
                // An unparseable customer id leaves customerId as Guid.Empty, which is then passed
                // to CreateSession.
                Guid.TryParse(customerIdString, out var customerId);
                session = _sessionService.CreateSession(customerId, assetId);
                session = CreateSession(session, ipqfsData);
            }
            else
            {
                // An existing session only gets its workflows replaced; its context ids are left
                // as they were.
                session = UpdateSession(session, ipqfsData);
            }

            return session;
        }

        private ISession CreateSession(ISession session, HpAuthSessionData ipqfsData)
        {
            var hpSession = SessionClient.HpSession.Convert(session);

            hpSession.AuthenticationContextId = ipqfsData.OxPdAuthenticationContextId;
            hpSession.ServerContextId = ipqfsData.ServerContextId;
            // Throws MissingFieldException for an empty AW, but SetupWorkflowType always returns a
            // non-empty string.
            UpdateAuthenticationWorkflow(hpSession, ipqfsData.AW);

            return _sessionService.SaveSessionAsync(hpSession).Result;
        }

        private ISession UpdateSession(ISession session, HpAuthSessionData ipqfsData)
        {
            UpdateAuthenticationWorkflow(session, ipqfsData.AW);

            return _sessionService.SaveSessionAsync(session).Result;
        }

        private void UpdateAuthenticationWorkflow(ISession hpSession, string workflows)
        {
            if (String.IsNullOrEmpty(workflows))
            {
                throw new MissingFieldException(nameof(HpAuthSessionController), nameof(IHpAuthSessionData.AW));
            }

            hpSession.Device.AuthWorkflows = new AuthenticationWorkflows(workflows);
        }

        private string SetupWorkflowType(int id)
        {
            var authWorkflows = "Card_UserPassword";
            // Casting any int to the enum succeeds. For example, id 1 gives Card, 2 gives
            // UserPassword, and 3 or 7 gives Card_UserPassword.
            switch ((WorkflowType)id)
            {
                case WorkflowType.CardOnly:
                    authWorkflows = "Card";
                    break;
                case WorkflowType.KeyboardOnly:
                    authWorkflows = "UserPassword";
                    break;
                default:
                    break;
            }

            return authWorkflows;
        }
    }
}
