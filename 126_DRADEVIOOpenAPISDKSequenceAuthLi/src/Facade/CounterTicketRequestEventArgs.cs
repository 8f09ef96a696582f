/*
 * Carries a prepaid counter ticket fetch request to event handlers, along with the response object
 * they fill in. The constructor wraps the interface request in a CounterTicketRequest. It then
 * creates a CounterTicketResponse seeded with that request's UserID, so the response always starts
 * with the same user as the request. Both objects are fixed for the life of the event arguments,
 * because the two properties have getters only. Handlers therefore change the response through its
 * own members instead of replacing it. The address, function version and settings go unchanged to
 * the AuthDevRequestEventArgs base.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;
using FunctionVersion = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    /// <summary>
    /// プリペイドカウンター情報の取得要求イベント引数クラス
    /// </summary>
    public class CounterTicketRequestEventArgs : AuthDevRequestEventArgs
    {
        /// <summary>
        /// プリペイドカウンター情報の取得要求
        /// </summary>
        private DevRequests.CounterTicketRequest m_Request;

        /// <summary>
        /// プリペイドカウンター情報の取得応答
        /// </summary>
        private DevRequests.CounterTicketResponse m_Response;
        #region イベント引数メンバー

        /// <summary>
        /// イベント引数クラスのコンストラクタ
        /// </summary>
        /// <param name="ipAddress">アプリケーションのIPアドレス</param>
        /// <param name="macAddress">MACアドレス</param>
        /// <param name="functionVersion">FunctionVersion</param>
        /// <param name="request">プリペイドカウンター情報の取得要求</param>
        /// <param name="applicationSettingInfo">動作設定情報</param>
        public CounterTicketRequestEventArgs(string ipAddress, string macAddress, FunctionVersion functionVersion, IF.ReqGetCounterTicketNS.ReqGetCounterTicket request,
                                             AuthApplicationSettingInfo applicationSettingInfo) : base(ipAddress, macAddress, functionVersion, applicationSettingInfo)
        {
            // プリペイドカウンター情報の取得要求
            m_Request = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests.CounterTicketRequest(request);
            // This line must run after m_Request is built, because it reads UserID from it.
            // Reversing the two lines would dereference a null m_Request.
            m_Response = new DevRequests.CounterTicketResponse(m_Request.UserID);
        }
        #region プロパティ

        /// <summary>
        /// プリペイドカウンター情報の取得要求のプロパティ
        /// </summary>
        public DevRequests.CounterTicketRequest Request
        {
            // There is no setter, so a handler cannot swap the request. It can only read the
            // parsed values.
            get
            {
                return m_Request;
            }
        }

        /// <summary>
        /// プリペイドカウンター情報の取得応答
        /// </summary>
        public DevRequests.CounterTicketResponse Response
        {
            // The response instance is shared with whoever raised the event, so results written
            // here by a handler are seen by the caller.
            get
            {
                return m_Response;
            }
        }
        #endregion
        #endregion
    }
}
