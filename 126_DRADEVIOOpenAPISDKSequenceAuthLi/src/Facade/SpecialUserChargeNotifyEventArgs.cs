using IF_C_Authentication = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    /// <summary>
    /// Represents the arguments of the SpecialUserChargeNotify event.
    /// </summary>
    public class SpecialUserChargeNotifyEventArgs : AuthDevRequestEventArgs
    {
        //------------------------------
        // Inner fields.
        //------------------------------
        /// <summary>
        /// Stores the base request object.
        /// </summary>
        private DevRequests.SpecialUserChargeNotifyRequest m_Request;

        /// <summary>
        /// Stores the base response object.
        /// </summary>
        private DevRequests.ChargeNotifyResponse m_Response;

        #region Constructor methods
        /// <summary>
        /// Initializes a new instance of the <see cref="T:SpecialUserChargeNotifyEventArgs" /> class.
        /// </summary>
        /// <param name="ipAddress">The ip address.</param>
        /// <param name="macAddress">The mac address.</param>
        /// <param name="functionVersion">The function version.</param>
        /// <param name="request">The request.</param>
        /// <param name="applicationSettingInfo">The application setting info.</param>
        public SpecialUserChargeNotifyEventArgs(
            string ipAddress,
            string macAddress,
            IF_C_Authentication.FunctionVersion functionVersion, 
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ReqNotifyCounter request,
            CommonLibrary.Facade.AuthApplicationSettingInfo applicationSettingInfo)
            : base(ipAddress, macAddress, functionVersion, applicationSettingInfo)
        {
            // The request is parsed first; a null request fails here before the response is built.
            m_Request = new DevRequests.SpecialUserChargeNotifyRequest(request);
            // The response reuses the requesting user's ID, so a request without a User throws a
            // NullReferenceException here.
            m_Response = new DevRequests.ChargeNotifyResponse(request.User.ID);
        } 
        #endregion
        #region Properties
        /// <summary>
        /// Gets the Request parameter.
        /// </summary>
        /// <value>The Request parameter.</value>
        public DevRequests.SpecialUserChargeNotifyRequest Request
        {
            get
            {
                return m_Request;
            }
        }

        /// <summary>
        /// Gets the Response parameter.
        /// </summary>
        /// <value>The Response parameter.</value>
        public DevRequests.ChargeNotifyResponse Response
        {
            get
            {
                return m_Response;
            }
        }
        #endregion
    }
}
