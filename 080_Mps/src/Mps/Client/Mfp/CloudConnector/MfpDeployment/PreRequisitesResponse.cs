using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;

namespace Mps.Client.Mfp.CloudConnector.MfpDeployment
{
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "PreRequisitesResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class PreRequisitesResponse
    {
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public GetBooleanResponse PreRequisitesResult;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public CheckPrerequisitesResult checkPrerequisitesResult;

        public PreRequisitesResponse()
        {
        }

        public PreRequisitesResponse(GetBooleanResponse PreRequisitesResult, 
            CheckPrerequisitesResult checkPrerequisitesResult)
        {
            this.PreRequisitesResult = PreRequisitesResult;
            this.checkPrerequisitesResult = checkPrerequisitesResult;
        }
    }
}
