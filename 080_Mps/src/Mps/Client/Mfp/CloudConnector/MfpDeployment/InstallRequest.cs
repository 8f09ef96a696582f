using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.ServiceModel;

namespace Mps.Client.Mfp.CloudConnector.MfpDeployment
{
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "Install", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class InstallRequest
    {
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public Dictionary<string, string> setupDetails;

        public InstallRequest()
        {
        }

        public InstallRequest(Dictionary<string, string> setupDetails)
        {
            this.setupDetails = setupDetails;
        }
    }
}
