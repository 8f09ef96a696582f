using System.Web.Http;
using Mps.Client.Mfp.Canon.Auth.WebApi.Interfaces;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Service.Commons.Web.Interfaces;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.Canon.Auth.WebApi.Controllers
{
    public class CanonAuthSessionController : ApiController
    {
        private readonly ILogProvider _logger;
        private readonly ICanonWebEnvironment _webEnvironment;
        private readonly IAwaRedirecter _awaRedirecter;
        private readonly ISppAuthenticationService _authenticationService;
        private readonly ISessionService _sessionService;
        private readonly ICustomerIdResolver _customerIdResolver;
        private readonly ICustomerContextHelper _customerContextHelper;

        public CanonAuthSessionController(ILogProvider logger, ICanonWebEnvironment webEnvironment, ISessionService sessionService, IAwaRedirecter awaRedirecter, ISppAuthenticationService authenticationService, ICustomerIdResolver customerIdResolver, ICustomerContextHelper customerContextHelper)
        {
            _logger = logger;
            _webEnvironment = webEnvironment;
            _sessionService = sessionService;
            _awaRedirecter = awaRedirecter;
            _authenticationService = authenticationService;
            _customerIdResolver = customerIdResolver;
            _customerContextHelper = customerContextHelper;
        }
    }
}
