/*
 * Bundles a browser-link authentication event for a handler. The sender's addresses, function
 * version and application settings go to the base. The raw request message is wrapped in a parsed
 * request object and paired with a fresh response object. The handler reads Request and fills
 * Response; both are created once in the constructor and exposed without setters, so the handler
 * edits the response in place.
 */
using ReqAuthenticate = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqAuthenticateNS.ReqAuthenticate;
using FunctionVersion = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion;
using AuthApplicationSettingInfo = DRADEVIO.OpenAPISDK.CommonLibrary.Facade.AuthApplicationSettingInfo;


namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    /// <summary>
    /// ユーザー認証(URLリンク対応)通知メッセージの情報を扱うクラスです。
    /// </summary>
    public class UserAuthenticateWithBrowserEventArgs : AuthDevRequestEventArgs
    {
        #region Constructors and Destructors
        /// <summary>
        /// 引数が設定された新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="ipAddress">要求の発信元IPアドレス。</param>
        /// <param name="macAddress">要求の発信元MACアドレス。</param>
        /// <param name="functionVersion">通信要求のバージョン情報。</param>
        /// <param name="request"></param>
        /// <param name="applicationSettingInfo">アプリケーション設定情報。</param>
        public UserAuthenticateWithBrowserEventArgs(
            string ipAddress,
            string macAddress,
            FunctionVersion functionVersion,
            ReqAuthenticate request,
            AuthApplicationSettingInfo applicationSettingInfo)
            : base(ipAddress, macAddress, functionVersion, applicationSettingInfo)
        {
            // Parsing happens here, so a null request throws ArgumentNullException while the event
            // arguments are being built.
            this.m_Request = new Facade.DevRequests.UserAuthenticateWithBrowserRequest(request);
            // The response starts with its constructor defaults, such as function parameters on
            // with three zeros and Completion false.
            this.m_Response = new Facade.DevRequests.UserAuthenticateWithBrowserResponse();
        }
        #endregion


        #region Properties
        /// <summary>
        /// 認証転送要求を取得します。
        /// </summary>
        public DevRequests.UserAuthenticateWithBrowserRequest Request
        {
            get { return this.m_Request; }
        }

        /// <summary>
        /// 認証転送応答を取得します。
        /// </summary>
        public DevRequests.UserAuthenticateWithBrowserResponse Response
        {
            get { return this.m_Response; }
        }

        #region Private Fields
        private Facade.DevRequests.UserAuthenticateWithBrowserRequest m_Request;
        private Facade.DevRequests.UserAuthenticateWithBrowserResponse m_Response;
        #endregion
        #endregion
    }
}
