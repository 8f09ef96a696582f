/*
 * Packages one selection-list-items request as event data. The constructor passes the device
 * addresses, function version and settings to the base class, wraps the incoming control-data
 * request, and creates a response object.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetControlDataNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    public class SelectionListItemsRequestEventArgs : AuthDevRequestEventArgs
    {
        private SelectionListItemsRequest m_Request;
        private SelectionListItemsResponse m_Response;

        public SelectionListItemsRequestEventArgs
        (
            string ipAddress,
            string macAddress,
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion functionVersion,
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetControlDataNS.ReqGetControlData request,
            DRADEVIO.OpenAPISDK.CommonLibrary.Facade.AuthApplicationSettingInfo appllcationSettingInfo
        )
            : base(ipAddress, macAddress, functionVersion, appllcationSettingInfo)
        {
            // The raw ReqGetControlData is wrapped rather than exposed directly.
            m_Request = new SelectionListItemsRequest( request );
            // Created up front and never reassigned, so Response is never null.
            m_Response = new SelectionListItemsResponse();
        }

        /// <summary>
        /// Read-only; fixed at construction.
        /// </summary>
        public SelectionListItemsRequest Request
        {
            get { return m_Request; }
        }

        public SelectionListItemsResponse Response
        {
            get { return m_Response; }
        }
    }
}
