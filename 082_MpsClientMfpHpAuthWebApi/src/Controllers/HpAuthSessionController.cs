/*
 * Handles the HP device's POST to authsession. It decodes the server context id from the body and
 * opens a customer context for that customer and asset. It then fills in defaults on the body from
 * the request headers and query string. It finds or creates the device session for the asset,
 * carries card-reader and accessory state across, and sets the authentication context, lock flag,
 * attestation token and auth workflows before saving. The reply is a redirect built by the
 * redirecter from the body data, and any exception on the way is logged and answered with 500
 * Internal Server Error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using Mps.Client.Mfp.Hp.Auth.WebApi.Extensions;
using Mps.Client.Mfp.Hp.Auth.WebApi.Implementation;
using Mps.Client.Mfp.Hp.Auth.WebApi.Interfaces;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Service.Commons.Web.Interfaces;
using Evritro.Core.CustomerContext.Interfaces;
using Evritro.Mfp.Services.Lib.Hp.Interfaces.ServerContext;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using ElteLix.Mps.Client.Mfp.Common.Implementation;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using SessionClient = Evritro.Mfp.Services.Lib.Session;

namespace Mps.Client.Mfp.Hp.Auth.WebApi.Controllers
{
    [RoutePrefix("authsession")]
    public class HpAuthSessionController : ApiController
    {
        private readonly IHpWebEnvironment _webEnvironment;
        private readonly IAwaRedirecter _awaRedirecter;
        private readonly ISessionService _sessionService;
        private readonly ILogProvider _logger;
        private readonly IDeviceRequestHeaderParser _deviceRequestHeaderParser;
        private readonly ICustomerContextHelper _customerContextHelper;
        private readonly IServerContextIdSerializer _serverContextIdSerializer;

        /// <summary>
        /// Prefixes written at the start of log messages so each entry shows which method produced
        /// it.
        /// </summary>
        private static string MethodNameDefault = "[HpAuthSessionController.Default]";
        private static string MethodNameDefaultImplementation = "[HpAuthSessionController.DefaultImplementation]";
        private static string MethodNameSetupSessionAsync = "[HpAuthSessionController.SetupSessionAsync]";

        public HpAuthSessionController(ILogProvider logger, ISessionService sessionService,
            IDeviceRequestHeaderParser deviceRequestHeaderParser,
            IHpWebEnvironment webEnvironment, IAwaRedirecter awaRedirecter, ICustomerContextHelper customerContextHelper, IServerContextIdSerializer serverContextIdSerializer)
        {
            _logger = logger;
            _sessionService = sessionService;
            _webEnvironment = webEnvironment;
            _awaRedirecter = awaRedirecter;
            _deviceRequestHeaderParser = deviceRequestHeaderParser;
            _customerContextHelper = customerContextHelper;
            _serverContextIdSerializer = serverContextIdSerializer;
        }

        [HttpPost]
        [Route("")]
        public async Task<HttpResponseMessage> Default([FromBody] HpAuthSessionData ipqfsData)
        {
            try
            {
                // A failed decode is only logged, and execution carries on with serverContextId as
                // the serializer left it. Any exception raised by its use below ends in the 500
                // response.
                if (!_serverContextIdSerializer.TryDeserialize(ipqfsData?.ServerContextId, out var serverContextId))
                {
                    _logger.Runtime.LogError(Vendor.Hp, $"{MethodNameDefault} - Error Unable to deserialize server context id: {ipqfsData?.ServerContextId}");
                }

                // The customer context stays open for the whole of DefaultImplementation and is
                // disposed when it returns or throws; the last argument is an empty string.
                using (var customerContext = _customerContextHelper.BeginCustomerContext(serverContextId.CustomerId, serverContextId.AssetId.ToString(), ""))
                {
                    // customerId stays Guid.Empty when the context, its customer or its id is null
                    // or not a Guid.
                    Guid.TryParse(customerContext?.Customer?.Id, out var customerId);
                    return await DefaultImplementation(ipqfsData, customerId, serverContextId);
                }
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Hp, ex, $"{MethodNameDefault} - Error");
            }

            return Request.CreateResponse(System.Net.HttpStatusCode.InternalServerError);
        }

        private async Task<HttpResponseMessage> DefaultImplementation(HpAuthSessionData ipqfsData, Guid customerId, IServerContextId serverContextId)
        {
            _logger.Runtime.LogVerbose(Vendor.Hp, $"{MethodNameDefaultImplementation} called.");

            // The first value of the OXPd.AuthenticationContextId header becomes the context id.
            // Without the header the literal DefaultAuthContext is used, which SetupSessionAsync
            // treats as no new context.
            if (Request.Headers.TryGetValues("OXPd.AuthenticationContextId", out var haci))
            {
                ipqfsData.OxPdAuthenticationContextId = haci.FirstOrDefault();
            }
            else
            {
                ipqfsData.OxPdAuthenticationContextId = "DefaultAuthContext";
            }

            if (String.IsNullOrEmpty(ipqfsData.Vendor))
            {
                ipqfsData.Vendor = "hp";
            }

            // Other is replaced on every call, so values sent in the body are discarded and only
            // the query flags below remain.
            ipqfsData.Other = new List<string>();
            if (GetAuthenticationModeRequestUIParameter())
            {
                ipqfsData.Other.Add("hp:IsAuthMode");
            }

            if (GetButtonModeRequestUIParameter())
            {
                ipqfsData.Other.Add("hp:IsButtonMode");
            }

            // Exceptions from session setup, such as an empty AW, propagate to Default and become
            // a 500.
            await SetupSessionAsync(customerId, serverContextId.AssetId, ipqfsData);

            var awaRedirectData = ipqfsData.ToAwaRedirectData(Request, serverContextId.AssetId);
            return _awaRedirecter.GenerateRedirect(Request.CreateResponse(), awaRedirectData);
        }

        private async Task<ISession> SetupSessionAsync(Guid customerId, Guid assetId, HpAuthSessionData ipqfsData)
        {

            _logger.Runtime.LogVerbose(Vendor.Hp, $"{MethodNameSetupSessionAsync} Searching for existing session with asset id: {assetId}");
            // Values on the existing session are read first because a new session may replace it
            // below.
            ISession session = await _sessionService.GetSessionAsync(assetId);
            string cardReaderAttachedMessageId = null;
            string cardReaderAttachedEvent = null;
            string accessoryContextId = null;
            if (session != null)
            {
                var hpSession = SessionClient.HpSession.Convert(session);
                // The card reader event is taken only when its message id is set, so the two stay
                // paired.
                if (hpSession.CardReaderAttachedMessageId != null)
                {
                    cardReaderAttachedMessageId = hpSession.CardReaderAttachedMessageId;
                    cardReaderAttachedEvent = hpSession.CardReaderAttachedEvent;
                }

                accessoryContextId = hpSession.AccessoryContextId;
            }

            // A blank UN forces a fresh session even when one exists, but the card reader and
            // accessory values read above are still written to it.
            if (session == null || String.IsNullOrWhiteSpace(ipqfsData.UN))
            {
                _logger.Runtime.LogVerbose(Vendor.Hp,
                    $"{MethodNameSetupSessionAsync} Creating new session for device with asset ID {assetId}.");
                session = _sessionService.CreateSession(customerId, assetId);
            }

            // The attestation token is the first Authorization header value, or null when the
            // header is missing or Request is null.
            session.Device.AttestationToken = Request?.Headers.Contains("Authorization") ??
                                              false
                ? Request.Headers.GetValues("Authorization").First()
                : null;
            var hpSessionNew = SessionClient.HpSession.Convert(session);

            hpSessionNew.CardReaderAttachedMessageId = cardReaderAttachedMessageId;
            hpSessionNew.CardReaderAttachedEvent = cardReaderAttachedEvent;
            hpSessionNew.AccessoryContextId = accessoryContextId;
            // Example: with no context header the id is DefaultAuthContext, so if the session
            // already holds id X, X is kept and IsUnlocked becomes true. Any other header value,
            // or a session with no id, stores the request's id and sets IsUnlocked to false.
            if (String.IsNullOrWhiteSpace(hpSessionNew.AuthenticationContextId) ||
                !String.Equals(ipqfsData.OxPdAuthenticationContextId, "DefaultAuthContext", StringComparison.OrdinalIgnoreCase))
            {
                hpSessionNew.AuthenticationContextId = ipqfsData.OxPdAuthenticationContextId;
                hpSessionNew.IsUnlocked = false;
            }
            else
            {
                hpSessionNew.IsUnlocked = true;
            }
            hpSessionNew.ServerContextId = ipqfsData.ServerContextId;

            // Throws MissingFieldException when AW is null or empty, before the session is saved.
            UpdateAuthenticationWorkflow(session, ipqfsData.AW);

            return _sessionService.SaveSessionAsync(session).Result;
        }

        private bool GetAuthenticationModeRequestUIParameter()
        {
            // Key and value must match exactly, so IsAuthMode=True or isauthmode=true does not set
            // the flag.
            return Request.GetQueryNameValuePairs().Where(kvp => kvp.Key == "IsAuthMode" && kvp.Value == "true").Count() > 0;
        }

        private bool GetButtonModeRequestUIParameter()
        {
            return Request.GetQueryNameValuePairs().Where(kvp => kvp.Key == "IsButtonMode" && kvp.Value == "true").Count() > 0;
        }

        private void UpdateAuthenticationWorkflow(ISession hpSession, string workflows)
        {
            if (String.IsNullOrEmpty(workflows))
            {
                throw new MissingFieldException(nameof(HpAuthSessionController), nameof(IHpAuthSessionData.AW));
            }

            hpSession.Device.AuthWorkflows = new AuthenticationWorkflows(workflows);
        }
    }
}
