namespace Mps.Client.Mfp.Solvimex.Auth.WebApi.Controllers
{
    using System;
    using System.Net.Http;
    using System.Web.Http;

    using Mps.Client.Mfp.Service.Commons.Web.Interfaces;
    using Mps.Client.Mfp.Solvimex.Auth.WebApi.Interfaces;

    public class SolvimexAuthSessionController : ApiController
    {
        private const string AssetIdErrorMessage = "Asset id is null or empty.";

        private readonly ElteLix.Mps.Client.Mfp.Interfaces.ILogProvider _logger;

        private readonly IAwaRedirecter _awaRedirecter;

        private readonly ISolvimexAuthSessionService _solvimexAuthService;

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

        private IAwaRedirectData CreateAwaRedirectData(Guid assetId)
        {
            var awaData = _awaRedirectData(Request);
            awaData.SessionId = assetId.ToString();
            awaData.Vendor = "solvimex";

            return awaData;
        }
    }
}
