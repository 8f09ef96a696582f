/*
 * Carries a prepaid counter ticket return request to event handlers, along with the response
 * object they fill in. The constructor parses the interface request into a
 * CounterTicketReturnRequest. It then creates a CounterTicketReturnResponse seeded with that
 * request's UserID, so the response starts with the same user. Both objects are created once and
 * exposed through getter-only properties. Handlers can therefore fill the response but cannot
 * replace either object. The address, function version and settings go unchanged to the
 * AuthDevRequestEventArgs base.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;
using FunctionVersion = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    /// <summary>
    /// プリペイドカウンター情報の返却要求イベント引数クラス
    /// </summary>
    public class CounterTicketReturnEventArgs : AuthDevRequestEventArgs
    {
        /// <summary>
        /// プリペイドカウンター情報の返却要求
        /// </summary>
        private DevRequests.CounterTicketReturnRequest m_Request;

        /// <summary>
        /// プリペイドカウンター情報の返却応答
        /// </summary>
        private DevRequests.CounterTicketReturnResponse m_Response;
        #region イベント引数メンバー

        /// <summary>
        /// イベント引数クラスのコンストラクタ
        /// </summary>
        /// <param name="ipAddress">アプリケーションのIPアドレス</param>
        /// <param name="macAddress">MACアドレス</param>
        /// <param name="functionVersion">FunctionVersion</param>
        /// <param name="request">プリペイドカウンター情報の返却要求</param>
        /// <param name="applicationSettingInfo">動作設定情報</param>
        public CounterTicketReturnEventArgs(string ipAddress, string macAddress, FunctionVersion functionVersion, IF.ReqReturnCounterTicketNS.ReqReturnCounterTicket request,
                                             AuthApplicationSettingInfo applicationSettingInfo) : base(ipAddress, macAddress, functionVersion, applicationSettingInfo)
        {
            // プリペイドカウンター情報の返却要求
            m_Request = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests.CounterTicketReturnRequest(request);
            // This line depends on m_Request already being parsed, because it reads its UserID. If
            // the request carried no User, that ID is null and the response starts with a null
            // user.
            m_Response = new DevRequests.CounterTicketReturnResponse(m_Request.UserID);
        }
        #region プロパティ

        /// <summary>
        /// プリペイドカウンター情報の返却要求のプロパティ
        /// </summary>
        public DevRequests.CounterTicketReturnRequest Request
        {
            // Read-only, so the parsed return amounts stay as the request sent them.
            get
            {
                return m_Request;
            }
        }

        /// <summary>
        /// プリペイドカウンター情報の返却応答
        /// </summary>
        public DevRequests.CounterTicketReturnResponse Response
        {
            // A handler sets the result on this shared instance; it is not replaced.
            get
            {
                return m_Response;
            }
        }
        #endregion
        #endregion
    }
}
