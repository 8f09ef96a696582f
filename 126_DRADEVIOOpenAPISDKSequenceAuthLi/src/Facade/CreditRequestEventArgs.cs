/*
 * Carries one counter-ticket request event. The constructor parses the ReqGetCounterTicket into a
 * CreditRequest and prepares a CreditResponse already keyed to the requesting user's ID. A handler
 * then only has to fill in the credit data and the result.
 */
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetCounterTicketNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    /// <summary>
    /// 課金情報イベントの引数
    /// </summary>
    public class CreditRequestEventArgs : AuthDevRequestEventArgs
    {
        /// <summary>
        /// 要求
        /// </summary>
        private CreditRequest m_Request;
        /// <summary>
        /// 応答
        /// </summary>
        private CreditResponse m_Response;

        /// <summary>
        /// チャージ情報要求クラス
        /// </summary>
        public CreditRequestEventArgs(string ipAddress, string macAddress, IF.Common.FunctionVersionNS.FunctionVersion functionVersion, ReqGetCounterTicket request, AuthApplicationSettingInfo applicationSettingInfo)
            : base(ipAddress, macAddress, functionVersion, applicationSettingInfo)
        {
            // Parsing runs first, so a null request throws ArgumentNullException before the next
            // line dereferences it.
            m_Request = new CreditRequest(request);
            // request.User must be non-null here. The user ID is copied so that the response
            // echoes it back to the device.
            m_Response = new CreditResponse(request.User.ID);
        }

        /// <summary>
        /// 要求
        /// </summary>
        public CreditRequest Request
        {
            // Both properties are read-only; the handler works on these instances in place.
            get { return m_Request; }
        }

        /// <summary>
        /// 応答
        /// </summary>
        public CreditResponse Response
        {
            get { return m_Response; }
        }
    }
}
