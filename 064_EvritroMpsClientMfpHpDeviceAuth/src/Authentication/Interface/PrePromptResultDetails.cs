/*
 * Two data holders for the pre-prompt step. PrePromptResultDetails gathers the card ID, the device
 * result code, the session and the outcomes of the user-details lookup and the print-job release.
 * GetPrePromptResult wraps a device pre-prompt result with a success flag and an error message.
 */
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Evritro.MpsClientMfpHpDeviceAuth.Model;
using ElteLix.Mps.Client.Mfp.Interfaces;
using PrePromptResultCode = OXPd.Service.AuthenticationAgent.PrePromptResultCode;

namespace Evritro.MpsClientMfpHpDeviceAuth.Authentication.Interface
{
    public class PrePromptResultDetails
    {
        public string CardId;

        public PrePromptResultCode PrePromptResultCode;
        public ISession Session;
        public GetUserDetailsResult UserDetailsResult;
        public ReleaseAllPrintJobsResult ReleaseAllPrintJobsResult;
    }

    public class GetPrePromptResult
    {
        public OXPd.Service.AuthenticationAgent.PrePromptResult PrePromptResult;
        public bool Success { get; set; }
        public string ErrorMessage { get; set; }
    }
}
