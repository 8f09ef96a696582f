/*
 * Carries one account-map request event. The constructor wraps the incoming ReqGetAccountMap in a
 * ChargeSettingRequest for the handler to read, and creates an empty ChargeSettingResponse for the
 * handler to fill. Client addresses, protocol version and application settings go to the
 * AuthDevRequestEventArgs base.
 */
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetAccountMapNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    /// <summary>
    /// ChargeSettingRequestEventArgs　クラス
    /// チャージ関連設定要求イベントの引数
    /// </summary>
    public class ChargeSettingRequestEventArgs : AuthDevRequestEventArgs
    {
        /// <summary>
        /// 要求
        /// </summary>
        private ChargeSettingRequest m_Request;
        /// <summary>
        /// 応答
        /// </summary>
        private ChargeSettingResponse m_Response;

        /// <summary>
        /// ChargeSettingRequestEventArgsクラス
        /// </summary>
        /// <param name="ipAddress">クライアントのIPアドレス</param>
        /// <param name="macAddress">クライアントのMACアドレス</param>
        /// <param name="functionVersion">プロトコルバージョン</param>
        /// <param name="request">ReqChargeSettingRequest</param>
        /// <param name="applicationSettingInfo">AuthApplicationSettingInfo</param>
        public ChargeSettingRequestEventArgs(string ipAddress, string macAddress, IF.Common.FunctionVersionNS.FunctionVersion functionVersion, ReqGetAccountMap request, AuthApplicationSettingInfo applicationSettingInfo)
            : base(ipAddress, macAddress, functionVersion, applicationSettingInfo)
        {
            // ChargeSettingRequest parses the message as it is built, so a null request throws
            // ArgumentNullException here, before any response exists.
            m_Request = new ChargeSettingRequest(request);
            // The response starts with default settings.
            m_Response = new ChargeSettingResponse();
        }

        /// <summary>
        /// 要求
        /// </summary>
        public ChargeSettingRequest Request
        {
            // Read-only: the parsed request stays fixed for the lifetime of the event.
            get { return m_Request; }
        }

        /// <summary>
        /// 応答
        /// </summary>
        public ChargeSettingResponse Response
        {
            // There is no setter, so a handler fills this same instance and cannot replace it.
            get { return m_Response; }
        }
    }
}
