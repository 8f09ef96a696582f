using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.ServiceModel;

namespace Mps.Client.Mfp.CloudConnector.MfpDeployment
{
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "Uninstall", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class UninstallRequest
    {
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public Dictionary<string, string> setupDetails;

        public UninstallRequest()
        {
        }

        public UninstallRequest(Dictionary<string, string> setupDetails)
        {
            this.setupDetails = setupDetails;
        }
    }
}
