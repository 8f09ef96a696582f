using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.ServiceModel;

namespace Mps.Client.Mfp.CloudConnector.MfpDeployment
{
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "IsInstalled", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class IsInstalledRequest
    {
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public Dictionary<string, string> setupDetails;

        public IsInstalledRequest()
        {
        }

        public IsInstalledRequest(Dictionary<string, string> setupDetails)
        {
            this.setupDetails = setupDetails;
        }
    }
}
