/*
 * Requests the job status screen. The constructor sets the inherited protocol object to
 * AuthBrowserApl, one of the two types Send accepts.
 */
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeScreenNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.AppRequests
{
    public class ChangeScreenToJobListRequest : ChangePanelScreenRequest
    {
        public ChangeScreenToJobListRequest()
            : base(PanelScreenType.JobStatus)
        {
            m_ClientProtocol.FunctionVersion.ApplicationType = ApplicationType.AuthBrowserApl;
        }
    }
}
