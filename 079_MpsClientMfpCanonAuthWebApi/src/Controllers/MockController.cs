/*
 * Test entry point that imitates a device arriving to sign in, answered only when mocks are
 * enabled in the debugging environment and otherwise returning 404. It builds a session from query
 * values: device id or a random GUID, card id, and which login workflows are on. It tries a card
 * login when a card id is present, ignoring any failure. Then it saves the session and redirects
 * to the sign-in web app the same way the real entry point does.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using Mps.Client.Mfp.Canon.Auth.WebApi.Interfaces;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Service.Commons.Web.Implementation;
using Mps.Client.Mfp.Service.Commons.Web.Interfaces;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Evritro.Rest;
using ElteLix.Mps.Client.Mfp.Common.Implementation;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Types;

namespace Mps.Client.Mfp.Canon.Auth.WebApi.Controllers
{
    [RoutePrefix("mock")]
    public class MockController : ApiController
    {
        /// <summary>
        /// Plain string used as the vendor in the redirect data, instead of the vendor constant
        /// used for authentication.
        /// </summary>
        private const string VENDOR = "Canon";

        private readonly ISessionService _sessionService;
        private readonly IAwaRedirecter _awaRedirecter;
        private readonly ICanonWebEnvironment _canonWebEnvironment;
        private readonly ILogProvider _logger;
        private readonly ISppAuthenticationService _authenticationService;
        private readonly ICustomerIdResolver _customerIdResolver;
        private readonly IDebuggingEnvironment _debuggingEnvironment;

        public MockController(ISessionService sessionService, ICanonWebEnvironment CanonWebEnvironment, IAwaRedirecter awaRedirecter, ILogProvider logger, ISppAuthenticationService authenticationService, ICustomerIdResolver customerIdResolver, IDebuggingEnvironment debuggingEnvironment)
        {
            _sessionService = sessionService;
            _canonWebEnvironment = CanonWebEnvironment;
            _awaRedirecter = awaRedirecter;
            _logger = logger;
            _authenticationService = authenticationService;
            _customerIdResolver = customerIdResolver;
            _debuggingEnvironment = debuggingEnvironment;
        }

        [HttpGet]
        [HttpPost]
        [Route("")]
        public async Task<HttpResponseMessage> Default(string cardId = null, bool useProxCard = true,
            bool useKeyboard = true, string deviceId = null)
        {
            // With mocks off, the request gets 404 before any session or customer lookup.
            if (_debuggingEnvironment.EnableMocks) return await DefaultImplementation(cardId, useProxCard, useKeyboard, deviceId);
            return new HttpResponseMessage(HttpStatusCode.NotFound);
        }

        private async Task<HttpResponseMessage> DefaultImplementation(string cardId = null, bool useProxCard = true,
            bool useKeyboard = true, string deviceId = null)
        {
            Guid assetId;
            // A missing or non-GUID device id gets a new random asset id, so each such call starts
            // a separate session.
            if (!Guid.TryParse(deviceId, out assetId)) assetId = Guid.NewGuid(); // For safety.
            var customerId = await _customerIdResolver.CustomerIdFromAssetIdAsync(assetId);
            var session = _sessionService.CreateSession(customerId, assetId);
            session.User.CardId = cardId;
            // Both workflows default to on; the query can turn off the proximity card or the
            // keyboard login separately.
            session.Device.AuthWorkflows = new AuthenticationWorkflows
            {
                IsProximityCardEnabled = useProxCard,
                IsUserPasswordEnabled =  useKeyboard
            };

            //When the authentication type on the mfp is set at card only, this function tries to authenticate the user as soon as the page is called with the cardId populated.
            if (!string.IsNullOrWhiteSpace(cardId))
            {
                // DoCardSwipe saves the session itself, so with a card id the session is saved
                // twice.
                await DoCardSwipe(cardId, session);
            }

            await _sessionService.SaveSessionAsync(session);

            var data = new AwaRedirectData(Request)
                {SessionId = assetId.ToString(), Vendor = VENDOR};
            return _awaRedirecter.GenerateRedirect(Request.CreateResponse(), data);
        }

        /// <summary>
        /// Any exception from card authentication is swallowed and leaves the token null. The
        /// session gets the token and credentials only when a token came back, but it is saved in
        /// either case.
        /// </summary>
        private async Task DoCardSwipe(string cardId, ISession session)
        {
            var credentials = new SppCredentials {CardId = cardId};
            AccessToken accessToken = null;
            try
            {
                // Uses the customer and asset ids already stored in the session, not values from
                // the request.
                accessToken = await _authenticationService.AuthenticateCardAsync(credentials, session.CustomerId, session.Device.AssetId, ElteLix.Mps.Client.Mfp.Constants.Vendor.Canon);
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
