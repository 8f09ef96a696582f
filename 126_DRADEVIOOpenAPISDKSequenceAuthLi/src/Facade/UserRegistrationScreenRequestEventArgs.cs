/*
 * Event data for a screen fetch request. The constructor passes the device addresses, function
 * version and settings to the base class. It wraps the raw message in a
 * UserRegistrationScreenRequest and creates a UserRegistrationScreenResponse holding an empty
 * screen. A handler reads Request and fills the screen and result on Response; both objects stay
 * fixed because the properties are get-only.
 */
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;
using FunctionVersion = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetScreenNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    /// <summary>
    /// MFプロ機能画面表示を行う際のイベントデータを保持するクラスです。
    /// </summary>
    public class UserRegistrationScreenRequestEventArgs : AuthDevRequestEventArgs
    {
        private UserRegistrationScreenRequest m_Request;
        private UserRegistrationScreenResponse m_Response;

        /// <summary>
        /// 初期化します。
        /// </summary>
        /// <param name="ipAddress">MFProのIPアドレス</param>
        /// <param name="macAddress">MFProのMACアドレス</param>
        /// <param name="functionVersion">選択したアプリケーションのFunctionVersionを表します。</param>
        /// <param name="request">画面情報取得要求メッセージを表します。</param>
        /// <param name="appllcationSettingInfo">認証アプリケーションの設定情報を表します。</param>
        public UserRegistrationScreenRequestEventArgs(string ipAddress, string macAddress,FunctionVersion functionVersion, ReqGetScreen request, AuthApplicationSettingInfo appllcationSettingInfo)
            : base(ipAddress, macAddress,functionVersion, appllcationSettingInfo)
        {
            // The raw request is wrapped once here; handlers read it only through Request.
            m_Request = new UserRegistrationScreenRequest(request);
            // Starts with an empty UserRegistrationScreen for the handler to fill in place or
            // replace through its setter.
            m_Response = new UserRegistrationScreenResponse();
        }

        /// <summary>
        /// MFプロからの機能画面引数情報を取得します。
        /// </summary>
        public UserRegistrationScreenRequest Request
        {
            get { return m_Request; }
        }

        /// <summary>
        /// MFDにレスポンスを送信する際に利用するUserRegistrationScreenResponseオブジェクトを取得します。
        /// </summary>
        public UserRegistrationScreenResponse Response
        {
            get { return m_Response; }
        }
    }
}
