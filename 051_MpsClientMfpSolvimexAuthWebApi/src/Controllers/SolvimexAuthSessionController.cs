/*
 * Handles the GET redirect at api/authSession. The session service turns the query values into an
 * asset id, and an empty GUID is answered with 400 and a logged error. Any other id becomes the
 * session id of redirect data that is sent through the redirecter.
 */
namespace Mps.Client.Mfp.Solvimex.Auth.WebApi.Controllers
{
    using System;
    using System.Net;
    using System.Net.Http;
    using System.Threading.Tasks;
    using System.Web.Http;

    using Mps.Client.Mfp.Service.Commons.Web.Interfaces;
    using Mps.Client.Mfp.Solvimex.Auth.WebApi.Interfaces;
    using ElteLix.Mps.Client.Mfp.Constants;

    public class SolvimexAuthSessionController : ApiController
    {
        private const string AssetIdErrorMessage = "Asset id is null or empty.";

        private readonly ElteLix.Mps.Client.Mfp.Interfaces.ILogProvider _logger;

        private readonly IAwaRedirecter _awaRedirecter;

        private readonly ISolvimexAuthSessionService _solvimexAuthService;

        /// <summary>
        /// Factory called once per request to build redirect data from that request; the controller
        /// then sets the session id and vendor on the result.
        /// </summary>
        private readonly Func<HttpRequestMessage, IAwaRedirectData> _awaRedirectData;

        public SolvimexAuthSessionController(
            ElteLix.Mps.Client.Mfp.Interfaces.ILogProvider logger,
            IAwaRedirecter awaRedirecter,
            ISolvimexAuthSessionService solvimexAuthService,
            Func<HttpRequestMessage, IAwaRedirectData> awaRedirectData)
        {
            _logger = logger;
            _awaRedirecter = awaRedirecter;
            _solvimexAuthService = solvimexAuthService;
            _awaRedirectData = awaRedirectData;
        }

        /// <summary>
        /// Query values that are omitted keep these defaults: empty strings, a null device id and
        /// false for isEwb.
        /// </summary>
        [HttpGet]
        [Route("api/authSession")]
        public async Task<HttpResponseMessage> Get([FromUri] string token = "", [FromUri] string deviceId = null, [FromUri] string workflow = "", [FromUri] bool isEwb = false, [FromUri] string cardId = "")
        {
            var assetId = await _solvimexAuthService.GetAuthsessionAsync(token, deviceId, workflow, isEwb, cardId);
            if (assetId == Guid.Empty)
            {
                _logger.Runtime.LogError(Vendor.Solvimex, $"[{nameof(SolvimexAuthSessionController)}.{nameof(Get)}] {AssetIdErrorMessage}");
                return Request.CreateResponse(HttpStatusCode.BadRequest, AssetIdErrorMessage);
            }

            // The redirecter receives an empty response created from the request and fills it in
            // with the redirect.
            return _awaRedirecter.GenerateRedirect(Request.CreateResponse(), CreateAwaRedirectData(assetId));
        }

        private IAwaRedirectData CreateAwaRedirectData(Guid assetId)
        {
            var awaData = _awaRedirectData(Request);
            awaData.SessionId = assetId.ToString();
            awaData.Vendor = "solvimex";

            return awaData;
        }
    }
}
