using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;

namespace Mps.Client.Mfp.CloudConnector.MfpDeployment
{
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "InstallResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class InstallResponse
    {
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public GenericResponse InstallResult;

        [MessageBodyMember(Name = "installResult", Namespace = "http://tempuri.org/", Order = 1)]
        public InstallResult installResult1;

        public InstallResponse()
        {
        }

        public InstallResponse(GenericResponse InstallResult, InstallResult installResult1)
        {
            this.InstallResult = InstallResult;
            this.installResult1 = installResult1;
        }
    }
}
