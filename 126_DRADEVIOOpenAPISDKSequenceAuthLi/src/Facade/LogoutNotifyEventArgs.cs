/*
 * Passes a logout set/release link request to event handlers, together with an empty reply to
 * fill. The base class keeps the sender addresses, the function version and the settings. The
 * constructor parses the raw request into a LogoutNotifyRequest and creates a new
 * LogoutNotifyResponse. The Response property returns that same object, so anything a handler sets
 * on it stays on this instance for whoever reads it afterwards.
 */
using System;

using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;
using FunctionVersion = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyLogoutNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyLogoutNS;

using IFDevRequests = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    /// <summary>
    /// ログアウト設定/解除連携通知イベントの情報格納クラス
    /// </summary>
    public class LogoutNotifyEventArgs
        : AuthDevRequestEventArgs
    {
        #region メンバ変数

        // ログアウト設定/解除連携通知
        private IFDevRequests.LogoutNotifyRequest m_Request;
        // ログアウト設定/解除連携応答
        private IFDevRequests.LogoutNotifyResponse m_Response;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ipAddress">送信元のIPアドレス</param>
        /// <param name="macAddress">送信元のMACアドレス</param>
        /// <param name="functionVersion">機能バージョン</param>
        /// <param name="request">ログアウト設定/解除連携通知</param>
        /// <param name="applicationSettingInfo">アプリケーション設定情報</param>
        /// <exception cref="System.ArgumentNullException">request に null が指定されています。</exception>
        /// <exception cref="System.ArgumentException">不正な機能バージョンが指定されました。</exception>
        public LogoutNotifyEventArgs(
            string              ipAddress,
            string              macAddress,
            FunctionVersion     functionVersion,
            ReqNotifyLogout request,
            AuthApplicationSettingInfo applicationSettingInfo)
            : base(ipAddress, macAddress, functionVersion, applicationSettingInfo)
        {
            // The request is parsed eagerly. A null request fails here with ArgumentNullException
            // named "source" rather than "request".
            this.m_Request = new IFDevRequests.LogoutNotifyRequest(request);
            // The response is created with no message behind it. Its BaseObject stays null until
            // Parse or the setter assigns one.
            this.m_Response = new IFDevRequests.LogoutNotifyResponse();
        }

        /// <summary>
        /// ログアウト設定/解除連携通知の取得
        /// </summary>
        public DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests.LogoutNotifyRequest Request
        {
            get { return m_Request; }
        }

        /// <summary>
        /// ログアウト設定/解除連携応答の取得
        /// </summary>
        public DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests.LogoutNotifyResponse Response
        {
            // Always the instance made in the constructor, so changes made through this property
            // stay on the event arguments.
            get { return m_Response; }
        }
    }
}
