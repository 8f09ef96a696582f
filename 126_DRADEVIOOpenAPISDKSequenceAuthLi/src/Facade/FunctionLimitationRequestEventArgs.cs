/*
 * Bundles a received function limitation request with the response to send back, for handlers of
 * that event; handlers fill the response's FunctionLimitation and result.
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    public class FunctionLimitationRequestEventArgs : AuthDevRequestEventArgs
    {
        private DevRequests.FunctionLimitationRequest m_Request;
        private DevRequests.FunctionLimitationResponse m_Response;

        public FunctionLimitationRequestEventArgs(string ipAddress,
                                      string macAddress,
                                      IF.Common.FunctionVersionNS.FunctionVersion functionVersion,
                                      IF.ReqGetFunctionLimitationNS.ReqGetFunctionLimitation request,
                                      CommonLibrary.Facade.AuthApplicationSettingInfo applicationSettingInfo)
            : base(ipAddress, macAddress, functionVersion, applicationSettingInfo)
        {
            m_Request = new DevRequests.FunctionLimitationRequest(request);

            // The response is created after the request because it takes the user ID parsed from
            // it; a request with no User block gives the response a null user ID.
            m_Response = new DevRequests.FunctionLimitationResponse(m_Request.UserID);
        }

        #region プロパティ

        public DevRequests.FunctionLimitationRequest Request
        {
            get { return m_Request; }
        }

        public DevRequests.FunctionLimitationResponse Response
        {
            get { return m_Response; }
        }

        #endregion
    }
}
