/*
 * Serves GET api/getClientState, which tells a Lexmark device which client features to show for
 * the asset id in the query string. The string is parsed to a Guid, the owning customer is
 * resolved, and a session is created for that customer and asset. Each flag and setting on the
 * ClientState comes from IClientStateSettingsResolver, using the vendor key "lexmark" where the
 * resolver asks for one. A parse failure or any exception produces the same ClientState object
 * with an error message, sent as 403, or as 503 when the message reports a connection failure.
 */
using Mps.Client.Mfp.Lexmark.Auth.WebApi.Implementation;
using Mps.Client.Mfp.Service.Commons;
using Mps.Client.Mfp.Service.Commons.Constants;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Service.Commons.Web.Interfaces;
using Mps.Client.Mfp.Service.Logging;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;

namespace Mps.Client.Mfp.Lexmark.Auth.WebApi.Controllers
{
    public class LexmarkClientStateController : ApiController
    {
        private readonly ILogProvider _logger;
        private readonly ISecurePullPrintEnvironment _sppEnvironment;
        private readonly IClientStateSettingsResolver _clientStateSettingsResolver;
        private readonly ISessionService _sessionService;
        private readonly ICustomerIdResolver _customerIdResolver;
        
        public LexmarkClientStateController(ILogProvider logger, ISessionService sessionService, ISecurePullPrintEnvironment sppEnvironment, IClientStateSettingsResolver clientStateSettingsResolver, 
            ICustomerIdResolver customerIdResolver) {
            _logger = logger;
            _sessionService = sessionService;
            _sppEnvironment = sppEnvironment;
            _clientStateSettingsResolver = clientStateSettingsResolver;
            _customerIdResolver = customerIdResolver;
        }

        /// <summary>
        /// The asset id arrives as a raw string from the query, such as ?assetIdString=..., so that
        /// a malformed value yields an error body and not a binding failure.
        /// </summary>
        [HttpGet]
        [Route("api/getClientState")]
        public async Task<HttpResponseMessage> Get([FromUri] string assetIdString)
        {
            string methodName = "LexmarkClientStateController.Get";
            _logger.Runtime.LogVerbose(Vendor.Lexmark, "[" + methodName + "] GET called with assetIdString " + assetIdString);
            // One ClientState instance is shared by the success and error paths, so settings
            // filled in before a failure are still present in the error response.
            ClientState clientState = new ClientState();

            try
            {
                // An empty or non-Guid string gets 403 with a message that echoes the input, and
                // no customer lookup is made.
                if (!Guid.TryParse(assetIdString, out Guid assetId))
                {
                    _logger.Runtime.LogError(Vendor.Lexmark, $"[{methodName}] Unable to parse asset Id string {assetIdString}");

                    return ErrorClientStateForLexmark($"Unable to parse asset Id string {assetIdString}", clientState);
                }

                Guid customerId = await _customerIdResolver.CustomerIdFromAssetIdAsync(assetId);
                // The session is created fresh for this request and is used only to supply the
                // device asset id and session to the resolver calls below.
                ISession session = _sessionService.CreateSession(customerId, assetId);

                // Any exception from population is rethrown there and caught below, becoming an
                // error response with the exception message.
                return await PopulateClientStateForLexmark(clientState, session, customerId);
                
            }
            catch (Exception e)
            {
                _logger.Runtime.LogError(Vendor.Lexmark, e, "Exception caught in [" + methodName + "]");
                return ErrorClientStateForLexmark(e.Message, clientState);
            }

        }
        
        private async Task<HttpResponseMessage> PopulateClientStateForLexmark(ClientState clientState, ISession session, Guid customerId)
        {
            string methodName = "LexmarkClientStateController.PopulateClientStateForLexmark";
            HttpStatusCode statusCode = HttpStatusCode.OK;
            try
            {
                // This flag comes straight from the environment settings, while every later field
                // needs an awaited resolver call.
                clientState.EnableCommonClientFinishingUI = _sppEnvironment.EnableCommonClientFinishingUI;

               // The calls run one after another, so if one throws, the fields after it keep their
               // defaults in the error response.
               clientState.EnableCardRegistration =
                    await _clientStateSettingsResolver.GetEnableCardRegistration(session, customerId, "lexmark", session.Device.AssetId);

                clientState.EnablePinCode =
                    await _clientStateSettingsResolver.GetEnablePinCode(customerId, "lexmark");

                clientState.KeyboardAuthenticationType =
                    await _clientStateSettingsResolver.GetKeyboardAuthenticationType(session, customerId, "lexmark");

                clientState.TouchlessPrintSettings = await _clientStateSettingsResolver.GetTouchlessPrintSettings(session, customerId, session.Device.AssetId);

               clientState.EnableAuthToHome =
                   await _clientStateSettingsResolver.GetAuthToHomeEnabledAsync(customerId, session.Device.AssetId);
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Lexmark, ex, $"{methodName} Error occurred while populating client state data.");
                throw;
            }

           // The status is always 200 on this path; error statuses come only from
           // ErrorClientStateForLexmark.
           return Request.CreateResponse(statusCode, clientState);
        }

		private HttpResponseMessage ErrorClientStateForLexmark(string errorMessage, ClientState clientState)
        {
            // 403 is the default for every error here, including a bad asset id and settings
            // failures.
            HttpStatusCode httpStatusCode = HttpStatusCode.Forbidden;

            if (!string.IsNullOrEmpty(errorMessage))
            {
                // The check ignores case: any message containing "error connecting to" is replaced
                // by the key "errorNetwork", which the next check turns into 503.
                errorMessage = errorMessage.ToLower().Contains("error connecting to") ? "errorNetwork" : errorMessage;
            }

            if (errorMessage == "errorNetwork")
            {
                httpStatusCode = HttpStatusCode.ServiceUnavailable;
            }

            // The message is set on the caller's ClientState, so the body keeps whatever fields
            // were filled before the error.
            clientState.ErrorMessage = errorMessage;

            return Request.CreateResponse(httpStatusCode, clientState);
        }
    }
}
