/*
 * Event data for a screen event notification. After the base class takes the device addresses,
 * function version and settings, the constructor parses the raw message into a
 * PanelScreenValidateRequest. It also creates an empty PanelScreenValidateResponse for the handler
 * to fill. Both objects are fixed at construction and exposed through get-only properties.
 */
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;
using FunctionVersion = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyScreenDataNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    /// <summary>
    /// 機能画面イベント通知要求を受信した際に発生するイベントのための情報を保持するクラスです。
    /// </summary>
    public class PanelScreenValidateEventArgs : AuthDevRequestEventArgs
    {
        /// <summary>
        /// Set once in the constructor and never reassigned.
        /// </summary>
        private PanelScreenValidateRequest m_Request;
        private PanelScreenValidateResponse m_Response;

        /// <summary>
        /// 初期化を行います。
        /// </summary>
        /// <param name="ipAddress">MFProのIPアドレス</param>
        /// <param name="macAddress">MFProのMACアドレス</param>
        /// <param name="functionVersion">選択したアプリケーションのFunctionVersionを表します。</param>
        /// <param name="request">画面イベント通知要求メッセージを表します。</param>
        /// <param name="applicationSettingInfo">認証アプリケーションの設定情報を表します。</param>
        public PanelScreenValidateEventArgs(string ipAddress, string macAddress, FunctionVersion functionVersion, ReqNotifyScreenData request, AuthApplicationSettingInfo applicationSettingInfo)
            :base(ipAddress, macAddress,functionVersion, applicationSettingInfo)
        {
            // Parsing happens here, so a null request throws ArgumentNullException from the
            // request's Parse before the event data exists.
            m_Request = new PanelScreenValidateRequest(request);
            // The handler fills this instance; with no setter it can be changed but not replaced.
            m_Response = new PanelScreenValidateResponse();
        }

        /// <summary>
        /// MFプロからの機能画面イベント通知要求内容を取得します。
        /// </summary>
        public PanelScreenValidateRequest Request
        {
            get { return m_Request; }
        }

        /// <summary>
        /// MFプロにレスポンスを送信する際に利用する機能画面イベント通知応答オブジェクトを取得します。
        /// </summary>
        public PanelScreenValidateResponse Response
        {
            get { return m_Response; }
        }
    }
}
