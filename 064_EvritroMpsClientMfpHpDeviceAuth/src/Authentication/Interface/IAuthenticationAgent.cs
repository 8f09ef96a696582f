using OXPd.Service.AuthenticationAgent;

namespace Evritro.MpsClientMfpHpDeviceAuth.Authentication.Interface
{
    /// <summary>
    /// The login agent logic behind the device's authentication agent service.
    /// </summary>
    public interface IAuthenticationAgent
    {
        PrePromptResult GetPrePromptResult(string authenticationContextId, string languageCode, string serverContextId);

        PostPromptResult GetPostPromptResult(string authenticationContextId, string languageCode, string serverContextId);

        void SignOutNotification(string authenticationContextId, string serverContextId);
    }
}
