/*
 * Defines an API controller that is given logging, web environment, redirect, authentication,
 * session, customer-id, customer-context and settings services through its constructor. It stores
 * each of them in a read-only field and declares no action methods or routes, so no request is
 * served by this class as written.
 */
using Mps.Client.Mfp.Lexmark.Auth.WebApi.Implementation;
using Mps.Client.Mfp.Lexmark.Auth.WebApi.Interfaces;
using Mps.Client.Mfp.Service.Commons;
using Mps.Client.Mfp.Service.Commons.Attributes;
using Mps.Client.Mfp.Service.Commons.Constants;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Service.Commons.Models;
using Mps.Client.Mfp.Service.Commons.Web.Interfaces;
using Mps.Client.Mfp.Service.Logging;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using System.Net.Http;
using System.Web.Http;

namespace Mps.Client.Mfp.Lexmark.Auth.WebApi.Controllers
{
    /// <summary>
    /// As shown, the class has only its fields and constructor, so none of the injected services is
    /// called here.
    /// </summary>
    public class LexmarkAuthSessionController : ApiController
    {
        private readonly ILogProvider _logger;
        private readonly ILexmarkWebEnvironment _webEnvironment;
        private readonly IAwaRedirecter _awaRedirecter;
        private readonly ISppAuthenticationService _authenticationService;
        private readonly ISessionService _sessionService;
        private readonly ICustomerIdResolver _customerIdResolver;
        private readonly ICustomerContextHelper _customerContextHelper;
        private readonly ISppSettingsService _settingsService;
        
        /// <summary>
        /// Each parameter is assigned to its matching field without checks, so a null argument is
        /// stored as null.
        /// </summary>
        public LexmarkAuthSessionController(
                ILogProvider logger, 
                ILexmarkWebEnvironment webEnvironment, 
                ISessionService sessionService, 
                IAwaRedirecter awaRedirecter, 
                ISppAuthenticationService authenticationService,
                ICustomerIdResolver customerIdResolver,
                ICustomerContextHelper customerContextHelper,
                ISppSettingsService settingsService)
        {
            _logger = logger;
            _webEnvironment = webEnvironment;
            _sessionService = sessionService;
            _awaRedirecter = awaRedirecter;
            _authenticationService = authenticationService;
            _customerIdResolver = customerIdResolver;
            _customerContextHelper = customerContextHelper;
            _settingsService = settingsService;
        }
    }


}
