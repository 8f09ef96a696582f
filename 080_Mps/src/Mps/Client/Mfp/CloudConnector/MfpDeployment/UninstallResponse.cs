using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;

namespace Mps.Client.Mfp.CloudConnector.MfpDeployment
{
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "UninstallResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class UninstallResponse
    {
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public GenericResponse UninstallResult;

        [MessageBodyMember(Name = "uninstallResult", Namespace = "http://tempuri.org/", Order = 1)]
        public UninstallResult uninstallResult1;

        public UninstallResponse()
        {
        }

        public UninstallResponse(GenericResponse UninstallResult, UninstallResult uninstallResult1)
        {
            this.UninstallResult = UninstallResult;
            this.uninstallResult1 = uninstallResult1;
        }
    }
}
