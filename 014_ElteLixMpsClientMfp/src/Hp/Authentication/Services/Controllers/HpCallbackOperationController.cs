using System.Net.Http;
using System.Threading.Tasks;
using ElteLix.Mps.Client.Mfp.Hp.Authentication.Services.Interfaces;
using Evritro.MpsClientMfpHpOxpdLib.OXPd.Service.CallbackOperation;
using System.Web.Http;

namespace ElteLix.Mps.Client.Mfp.Hp.Authentication.Services.Controllers
{
    /// <summary>Controller to process HID card swipe events from HP devices.</summary>
    [RoutePrefix("api/callback-operation")]
    public class HpCallbackOperationController : ApiController
    {
        private readonly IHpCallbackOperationService _callbackOperationService;

        public HpCallbackOperationController(IHpCallbackOperationService callbackOperationService)
        {
            _callbackOperationService = callbackOperationService;
        }

        /// <summary>
        /// Process a callback request from the HP device containing the card swipe trigger.
        /// </summary>
        /// <returns>The callback operation request or null.</returns>
        [HttpPost]
        [Route("request")]
        public async Task<CallbackRequestResponse> ProcessRequest(CallbackRequest callbackRequest)
        {
            // Returning null means there is nothing for the device to run. Service exceptions are
            // logged there and rethrown, so Web API returns them as an error response.
            return await _callbackOperationService.ProcessOperationRequestAsync(callbackRequest);
        }

        /// <summary>
        /// Process a callback response from the HP device containing the results of the requested operations.
        /// </summary>
        /// <returns>The callback operation request or null.</returns>
        [HttpPost]
        [Route("response")]
        public async Task<CallbackRequestResponse> ProcessResponse(CallbackResponse callbackResponse)
        {
            // The service returns null on every path here. A reported result is only recorded and
            // never leads to a follow-up operation.
            return await _callbackOperationService.ProcessOperationResponseAsync(callbackResponse);
        }
    }
}
