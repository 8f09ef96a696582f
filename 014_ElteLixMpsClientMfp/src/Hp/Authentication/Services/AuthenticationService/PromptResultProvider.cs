using Evritro.MpsClientMfpHpDeviceAuth.Authentication.Interface;
using OXPd.Service.AuthenticationAgent;

namespace ElteLix.Mps.Client.Mfp.Hp.Authentication.Services.AuthenticationService
{
    /// <summary>
    /// Builds the OXPd prompt results from the prompt step details: the result code, the signed-in
    /// user's name and, as the opaque token the device hands back on authorization, the user's
    /// access token.
    /// </summary>
    public class PromptResultProvider : IPromptResultProvider
    {
        public void ConstructPrePromptResult(PrePromptResultDetails prePromptResultDetails, string serverContextId, out GetPrePromptResult getPrePromptResult)
        {
            getPrePromptResult = new GetPrePromptResult
            {
                PrePromptResult = new PrePromptResult
                {
                    resultCode = prePromptResultDetails.PrePromptResultCode,
                    userName = prePromptResultDetails.UserDetailsResult?.User?.Alias ?? prePromptResultDetails.Session?.User?.Username,
                    opaqueAuthenticationToken = prePromptResultDetails.Session?.User?.AccessToken?.AccessToken
                },
                Success = prePromptResultDetails.PrePromptResultCode != PrePromptResultCode.Fail
            };
        }

        public void ConstructPostPromptResult(PostPromptResultDetails postPromptResultDetails, out GetPostPromptResult getPostPromptResult)
        {
            var success = postPromptResultDetails.PostPromptResultCode == PostPromptResultCode.Success;
            getPostPromptResult = new GetPostPromptResult
            {
                PostPromptResult = new PostPromptResult
                {
                    resultCode = postPromptResultDetails.PostPromptResultCode,
                    userName = success ? postPromptResultDetails.Session?.User?.DisplayName ?? postPromptResultDetails.Session?.User?.Username : null,
                    opaqueAuthenticationToken = success ? postPromptResultDetails.Session?.User?.AccessToken?.AccessToken : null
                },
                Success = success
            };
        }
    }
}
