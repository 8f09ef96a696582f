/*
 * Carries a logout-method report to event handlers. The base class keeps the sender's IP and MAC
 * addresses, the function version and the application settings. The constructor wraps the raw
 * report in a LogoutMethodNotificationReport, which Report returns. There is no response object,
 * because a report expects no reply here.
 */
using System;

using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Log;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;
using FunctionVersion = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion;

using IFDevRequests = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests;

using IFRptLogoutNotificationNS = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptLogoutNotificationNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    /// <summary>
    /// 任意ログアウト通知本体形式通知イベントの情報格納クラス
    /// </summary>
    public class LogoutMethodNotificationEventArgs
        : AuthDevReportEventArgs
    {
        #region メンバ変数

        // 任意ログアウト通知本体形式通知
        private IFDevRequests.LogoutMethodNotificationReport m_Report;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ipAddress">送信元のIPアドレス</param>
        /// <param name="macAddress">送信元のMACアドレス</param>
        /// <param name="functionVersion">機能バージョン</param>
        /// <param name="report">ログアウト通知本体形式通知</param>
        /// <param name="applicationSettingInfo">アプリケーション設定情報</param>
        /// <exception cref="System.ArgumentNullException">report に null が指定されています。</exception>
        /// <exception cref="System.ArgumentException">不正な機能バージョンが指定されました。</exception>
        public LogoutMethodNotificationEventArgs(
            string              ipAddress,
            string              macAddress,
            FunctionVersion     functionVersion,
            IFRptLogoutNotificationNS.RptLogoutNotification report, 
            AuthApplicationSettingInfo applicationSettingInfo)
            : base(ipAddress, macAddress, functionVersion, applicationSettingInfo)
        {
            // The wrapper parses during construction. A null report therefore throws
            // ArgumentNullException with the parameter name "source", after the base constructor
            // has already run.
            this.m_Report = new IFDevRequests.LogoutMethodNotificationReport(report);
        }

        /// <summary>
        /// ログアウト通知本体形式通知の取得
        /// </summary>
        public DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests.LogoutMethodNotificationReport Report
        {
            // Returns the same wrapper on every call, so values read from it reflect the single
            // parse done in the constructor.
            get { return m_Report; }
        }
    }
}
