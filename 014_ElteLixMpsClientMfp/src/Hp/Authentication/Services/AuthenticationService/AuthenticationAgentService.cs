using System.ServiceModel;
using Evritro.MpsClientMfpHpDeviceAuth.Authentication.Interface;
using OXPd.Service.AuthenticationAgent;

namespace ElteLix.Mps.Client.Mfp.Hp.Authentication.Services.AuthenticationService
{
    /// <summary>
    /// OXPd authentication agent the device calls around its login prompt; the work is done by the
    /// authentication agent logic. Accepts messages whatever their To address, like the
    /// authorization agent service.
    /// </summary>
    [ServiceBehavior(AddressFilterMode = AddressFilterMode.Any)]
    public class AuthenticationAgentService : IAuthenticationAgentService
    {
        private readonly IAuthenticationAgent _authenticationAgent;

        public AuthenticationAgentService(IAuthenticationAgent authenticationAgent)
        {
            _authenticationAgent = authenticationAgent;
        }

        public PrePromptResult GetPrePromptResult(string authenticationContextId, string languageCode, string serverContextId)
        {
            return _authenticationAgent.GetPrePromptResult(authenticationContextId, languageCode, serverContextId);
        }

        public PostPromptResult GetPostPromptResult(string authenticationContextId, string languageCode, string serverContextId)
        {
            return _authenticationAgent.GetPostPromptResult(authenticationContextId, languageCode, serverContextId);
        }

        public void SignOutNotification(string authenticationContextId, string serverContextId)
        {
            _authenticationAgent.SignOutNotification(authenticationContextId, serverContextId);
        }
    }
}
