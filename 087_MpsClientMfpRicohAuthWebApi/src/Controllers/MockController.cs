/*
 * Provides a mock login entry point under the "mock" route that builds a device session the same
 * way a real login would, and answers 404 unless debugging mocks are enabled. The device id, or a
 * random GUID when it is missing or not a GUID, gives the asset id, which resolves the customer
 * and keys the new session. The session gets the card id and the enabled login methods, and a
 * non-blank card id is also authenticated. The session is then saved, and the AWA redirecter turns
 * the asset id into the client redirect.
 */
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Service.Commons.Web.Implementation;
using Mps.Client.Mfp.Service.Commons.Web.Interfaces;
using Mps.Client.Mfp.Ricoh.Auth.WebApi.Interfaces;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Evritro.Core.CustomerContext.Interfaces;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Evritro.Rest;
using ElteLix.Mps.Client.Mfp.Common.Implementation;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Types;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Web.Http;

namespace Mps.Client.Mfp.Ricoh.Auth.WebApi.Controllers
{
    [RoutePrefix("mock")]
    public class MockController : ApiController
    {
        private const string VENDOR = "ricoh";

        private readonly ISessionService _sessionService;
        private readonly IAwaRedirecter _awaRedirecter;
        private readonly IRicohWebEnvironment _ricohWebEnvironment;
        private readonly ILogProvider _logger;
        private readonly ISppAuthenticationService _authenticationService;
        private readonly ICustomerIdResolver _customerIdResolver;
        private readonly IDebuggingEnvironment _debuggingEnvironment;

        public MockController(
            ISessionService sessionService,
            IRicohWebEnvironment ricohWebEnvironment,
            IAwaRedirecter awaRedirecter,
            ILogProvider logger,
            ISppAuthenticationService authenticationService,
            ICustomerIdResolver customerIdResolver,
            IDebuggingEnvironment debuggingEnvironment)
        {
            _sessionService = sessionService;
            _ricohWebEnvironment = ricohWebEnvironment;
            _awaRedirecter = awaRedirecter;
            _logger = logger;
            _authenticationService = authenticationService;
            _customerIdResolver = customerIdResolver;
            _debuggingEnvironment = debuggingEnvironment;
        }

        [HttpGet]
        [HttpPost]
        [Route("")]
        public async Task<HttpResponseMessage> Default(string cardId = null, bool useProxCard = true, bool useKeyboard = true, string deviceId = null)
        {
            // When mocks are disabled the route answers 404 and creates or saves nothing.
            if (!_debuggingEnvironment.EnableMocks)
            {
                return new HttpResponseMessage(System.Net.HttpStatusCode.NotFound);
            }

            return await DefaultImplementation(cardId, useProxCard, useKeyboard, deviceId);
        }

        private async Task<HttpResponseMessage> DefaultImplementation(string cardId = null, bool useProxCard = true, bool useKeyboard = true, string deviceId = null)
        {
            // The card id on the session is Base64 of its ASCII bytes, so "1234" is stored as
            // "MTIzNA==", while a null card id stays null.
            var encodedCardId = cardId != null ? Convert.ToBase64String(Encoding.ASCII.GetBytes(cardId)) : null;

            var assetId = Guid.Empty;
            // TryParse fails on null or malformed input, and then a fresh random asset id is used,
            // so each such call produces a new session that no real device owns.
            if (!Guid.TryParse(deviceId, out assetId))
            {
                assetId = Guid.NewGuid();
            }

            var customerId = await _customerIdResolver.CustomerIdFromAssetIdAsync(assetId);

            var session = _sessionService.CreateSession(customerId, assetId);

            session.User.CardId = encodedCardId;
            // Sets which login methods the device offers, taken directly from the query flags,
            // which both default to true.
            session.Device.AuthWorkflows = new AuthenticationWorkflows
            {
                IsProximityCardEnabled = useProxCard,
                IsUserPasswordEnabled = useKeyboard
            };

            // A whitespace-only card id is still encoded onto the session, but no authentication
            // is attempted for it.
            if (!string.IsNullOrWhiteSpace(cardId))
            {
                await DoCardSwipe(cardId, session);
            }

            await _sessionService.SaveSessionAsync(session);

            // The redirect identifies the session by the asset id string, the same id the session
            // was created with.
            var awaRedirectData = new AwaRedirectData(Request)
            {
                SessionId = assetId.ToString(),
                Vendor = VENDOR
            };

            return _awaRedirecter.GenerateRedirect(Request.CreateResponse(), awaRedirectData);
        }

        /// <summary>
        /// Authenticates the raw card id, not the Base64 form stored on the session. On success it
        /// attaches the access token and the credential details to the user. Any exception leaves
        /// the token null, so the session keeps only the fields set before the call. The session is
        /// saved in either case.
        /// </summary>
        private async Task DoCardSwipe(string cardId, ISession session)
        {
            var credentials = new SppCredentials
            {
                CardId = cardId
            };
            AccessToken accessToken = null;
            try
            {
                accessToken = await _authenticationService.AuthenticateCardAsync(credentials, session.CustomerId, session.Device.AssetId, ElteLix.Mps.Client.Mfp.Constants.Vendor.Ricoh);
            }
            catch (Exception)
            {
            }

            if (accessToken != null)
            {
                session.User.AccessToken = accessToken;
                session.UpdateFromCredentials(credentials);
            }

            await _sessionService.SaveSessionAsync(session);
        }
    }
}
