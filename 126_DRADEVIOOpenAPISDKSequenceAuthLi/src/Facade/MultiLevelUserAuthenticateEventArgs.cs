/*
 * Event data for a multi-level authentication request. The constructor passes the device
 * addresses, function version and application settings to the base class. It wraps the raw request
 * in a MultiLevelUserAuthenticateRequest and creates an empty MultiLevelUserAuthenticateResponse.
 * A handler reads Request and fills Response; both are get-only, so the same two objects last for
 * the life of the event data.
 */
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;
using FunctionVersion = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqAuthenticateNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    /// <summary>
    /// MFプロから多段階認証要求受付先情報を受信した際に発生するイベントのための情報を保持するクラスです。
    /// </summary>
    public class MultiLevelUserAuthenticateEventArgs : AuthDevRequestEventArgs
    {
        /// <summary>
        /// Both fields are set only in the constructor.
        /// </summary>
        private MultiLevelUserAuthenticateRequest m_Request;
        private MultiLevelUserAuthenticateResponse m_Response;

        /// <summary>
        /// 初期化を行います。
        /// </summary>
        /// <param name="ipAddress">MFProのIPアドレス</param>
        /// <param name="macAddress">MFProのMACアドレス</param>
        /// <param name="functionVersion">選択したアプリケーションのFunctionVersionを表します。</param>
        /// <param name="request">認証要求メッセージを表します。</param>
        /// <param name="applicationSettingInfo">認証アプリケーションの設定情報を表します。</param>
        public MultiLevelUserAuthenticateEventArgs(string ipAddress, string macAddress, FunctionVersion functionVersion, ReqAuthenticate request, AuthApplicationSettingInfo applicationSettingInfo)
            :base(ipAddress, macAddress,functionVersion, applicationSettingInfo)
        {
            // The raw message is converted here, once, so handlers see only the wrapped request.
            m_Request = new MultiLevelUserAuthenticateRequest(request);
            // Starts empty for the handler to fill; there is no setter, so it can be changed but
            // not replaced.
            m_Response = new MultiLevelUserAuthenticateResponse();
        }

        /// <summary>
        /// MFプロからの認証要求受付先情報を取得します。
        /// </summary>
        /// <value>MFプロからの認証要求受付先情報を表すMultiLevelUserAuthenticateRequestオブジェクト</value>
        public MultiLevelUserAuthenticateRequest Request
        {
            get { return m_Request; }
        }

        /// <summary>
        /// MFプロにレスポンスを送信する際に利用する認証要求受付先情報応答オブジェクトを取得します。
        /// </summary>
        /// <value>MFプロにレスポンスを送信する際に利用するMultiLevelUserAuthenticateResponseオブジェクト</value>
        public MultiLevelUserAuthenticateResponse Response
        {
            get { return m_Response; }
        }
    }
}
