using System.Threading.Tasks;
using Evritro.MpsClientMfpHpOxpdLib.OXPd.Service.CallbackOperation;

namespace ElteLix.Mps.Client.Mfp.Hp.Authentication.Services.Interfaces
{
    /// <summary>
    /// Answers the device's callback-operation requests and responses.
    /// </summary>
    public interface IHpCallbackOperationService
    {
        Task<CallbackRequestResponse> ProcessOperationRequestAsync(CallbackRequest callbackRequest);

        Task<CallbackRequestResponse> ProcessOperationResponseAsync(CallbackResponse callbackResponse);
    }
}
