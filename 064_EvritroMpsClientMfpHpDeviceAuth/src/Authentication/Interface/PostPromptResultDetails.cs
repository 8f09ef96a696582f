/*
 * Two data holders for the post-prompt step. PostPromptResultDetails gathers the card ID, the
 * device result code, the session and the outcomes of the user-details lookup and the print-job
 * release. GetPostPromptResult wraps a device post-prompt result with a success flag and an error
 * message.
 */
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Evritro.MpsClientMfpHpDeviceAuth.Model;
using ElteLix.Mps.Client.Mfp.Interfaces;
using PostPromptResultCode = OXPd.Service.AuthenticationAgent.PostPromptResultCode;

namespace Evritro.MpsClientMfpHpDeviceAuth.Authentication.Interface
{
    public class PostPromptResultDetails
    {
        public string CardId;

        public PostPromptResultCode PostPromptResultCode;
        public ISession Session;
        public GetUserDetailsResult UserDetailsResult;
        public ReleaseAllPrintJobsResult ReleaseAllPrintJobsResult;
    }

    public class GetPostPromptResult
    {
        public OXPd.Service.AuthenticationAgent.PostPromptResult PostPromptResult;
        public bool Success { get; set; }
        public string ErrorMessage { get; set; }
    }
}
