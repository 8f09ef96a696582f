using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;

namespace Mps.Client.Mfp.CloudConnector.MfpDeployment
{
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "IsInstalledResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class IsInstalledResponse
    {
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public GetBooleanResponse IsInstalledResult;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public CheckInstallResult checkInstallResult;

        public IsInstalledResponse()
        {
        }

        public IsInstalledResponse(GetBooleanResponse IsInstalledResult,
            CheckInstallResult checkInstallResult)
        {
            this.IsInstalledResult = IsInstalledResult;
            this.checkInstallResult = checkInstallResult;
        }
    }
}
