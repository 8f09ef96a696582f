/*
 * Carries one counter-ticket return event. The constructor turns the ReqReturnCounterTicket into a
 * CreditReturnRequest and creates a CreditReturnResponse seeded with the requester's user ID. Both
 * are exposed read-only, so a handler reads the request and fills the response in place.
 */
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqReturnCounterTicketNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    /// <summary>
    /// ChargeReturnRequestEventArgs　クラス
    /// チャージ額返還要求イベントの引数
    /// </summary>
    public class CreditReturnEventArgs : AuthDevRequestEventArgs
    {
        /// <summary>
        /// 要求
        /// </summary>
        private CreditReturnRequest m_Request;
        /// <summary>
        /// 応答
        /// </summary>
        private CreditReturnResponse m_Response;

        /// <summary>
        /// ChargeReturnRequestEventArgsクラス
        /// </summary>
        /// <param name="ipAddress">クライアントのIPアドレス</param>
        /// <param name="macAddress">クライアントのMACアドレス</param>
        /// <param name="functionVersion">プロトコルバージョン</param>
        /// <param name="request">ReqChargeReturnRequest</param>
        /// <param name="applicationSettingInfo">AuthApplicationSettingInfo</param>
        public CreditReturnEventArgs(string ipAddress, string macAddress, IF.Common.FunctionVersionNS.FunctionVersion functionVersion, ReqReturnCounterTicket request, AuthApplicationSettingInfo applicationSettingInfo)
            : base(ipAddress, macAddress, functionVersion, applicationSettingInfo)
        {
            // The request object is built from the message first. The response below then needs
            // request.User to be non-null to take its ID.
            m_Request = new CreditReturnRequest(request);
            // Seeding the response with the same user ID keeps the reply tied to the user who sent
            // the request.
            m_Response = new CreditReturnResponse(request.User.ID);
        }

        /// <summary>
        /// 要求
        /// </summary>
        public CreditReturnRequest Request
        {
            // Read-only: the request wrapper is fixed for the lifetime of the event.
            get { return m_Request; }
        }

        /// <summary>
        /// 応答
        /// </summary>
        public CreditReturnResponse Response
        {
            // There is no setter, so the handler must fill this instance rather than replace it.
            get { return m_Response; }
        }
    }
}
