/*
 * Turns authentication and cost center reset traffic from the base server's main control manager
 * into public events for the browser-based user authentication application type. Each incoming
 * device event is first checked for a subscriber. Without one, a NACK result carrying an
 * application error is returned; for the reset report, an exception is thrown instead. With one,
 * the raw request or report, device ID, function version and the settings for the caller's IP are
 * wrapped in a facade event args object. The subscriber then runs, and its response is copied back
 * into the original event args. Authentication defers to the base implementation first and
 * continues only when the base produced no response.
 */
using System.ComponentModel;
using System.Net;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.Facade;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    /// <summary>
    /// 複合機のブラウザ画面からの認証処理を行うサーバクラス
    /// </summary>
    public class AuthBrowserServer :
          AuthServerBase
    {
        #region 定数

        /// <summary>
        /// アプリケーション種類 （ユーザ認証・ASブラウザ認証）
        /// </summary>
        private static readonly ApplicationType s_ApplicationType = ApplicationType.UserAuthBrowser;

        #endregion

        #region 公開プロパティ

        /// <summary>
        /// ブラウザ認証用メインイベント
        /// </summary>
        public event UserAuthenticateWithBrowserEventHandler UserAuthenticate;

        /// <summary>
        /// テナント連動用コストセンタリセット画面要求イベント
        /// </summary>
        public event CostCeneterResetScreenRequestEventHandler GetCostCenterResetScreen;

        /// <summary>
        /// テナント連動用コストセンタリセット結果通知イベント
        /// </summary>
        public event CostCenterResettingNotificationEventHandler CostCenterResetNotification;

        #endregion

        #region 構築・破棄

        /// <summary>
        /// デフォルト値によるインスタンスを初期化します。
        /// </summary>
        public AuthBrowserServer()
            : this("_@_ANY_DEVICE_@_")
        {
        }

        /// <summary>
        /// 指定した設定値によるインスタンスを初期化します。
        /// </summary>
        /// <param name="ipAddress">IPアドレス</param>
        public AuthBrowserServer(string ipAddress)
            : base(ipAddress, s_ApplicationType)
        {
            // These two subscriptions put this instance's private handlers into the manager's
            // events, so reset-screen requests and reset-result reports reach this server from
            // construction onward.
            m_MainControlManager.EventGetCostCenterResetScreen += new GetCostCenterResetScreenEventHandler(OnEventGetCostCenterResetScreen);
            m_MainControlManager.EventNotifyCostCenterResettingResult += new NotifyCostCenterResettingResultEventHandler(OnEventNotifyCostCenterResettingResult);

        }

        #endregion

        #region イベント発火

        /// <summary>
        /// 認証処理イベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">イベント引数</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override void OnEventAuthenticate(object sender, AuthenticateEventArgs e)
        {
            // 基底クラスのイベント
            base.OnEventAuthenticate(sender, e);

            // 基底クラスでレスポンスが作成されていたら終了
            if (e.Response != null)
            { return; }

            // This is reached only when the base left e.Response null. Without a subscriber, the
            // device still receives a well-formed authenticate response whose Result is a NACK
            // naming the missing UserAuthenticateWithBrowser event, rather than no response.
            if (this.UserAuthenticate == null)
            {
                // A new response object is required because e.Response is still null at this
                // point; its Result is set on the next line.
                e.Response = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResAuthenticateNS.ResAuthenticate();
                e.Response.Result = AuthDevResponse.GetNackResultByApplicationError("The event handler is not registered.\\:UserAuthenticateWithBrowser event", "130");
                // Returning here skips building event args, so the request's device information is
                // never read on this path.
                return;
            }

            // イベント引数に変換
            UserAuthenticateWithBrowserEventArgs userAuthenticateWithBrowserEventArgs = new UserAuthenticateWithBrowserEventArgs(e.IPAddress, e.Request.DeviceInformation.DeviceID, e.FunctionVersion, e.Request, GetApplicationSettingInfo(e.IPAddress));

            // ブラウザ認証用のイベントハンドラを呼び出して、イベント引数にセットしたレスポンスを取得
            this.UserAuthenticate(this, userAuthenticateWithBrowserEventArgs);
            // A subscriber that fills BaseObject with a complete raw response has it passed
            // through unchanged. Only when BaseObject is null is the facade response converted
            // with ToResAuthenticate.
            if (userAuthenticateWithBrowserEventArgs.Response.BaseObject != null)
            { e.Response = userAuthenticateWithBrowserEventArgs.Response.BaseObject; }
            else
            { e.Response = userAuthenticateWithBrowserEventArgs.Response.ToResAuthenticate(); }
        }

        /// <summary>
        /// テナント連動用コストセンタリセット画面要求イベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">イベント引数</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private void OnEventGetCostCenterResetScreen(object sender, GetCostCenterResetScreenEventArgs e)
        {
            // This has the same shape as authentication, but there is no base call, so a missing
            // subscriber alone decides whether a NACK reset-screen response is returned.
            if (this.GetCostCenterResetScreen == null)
            {
                // The response type matches the reset-screen request, so the device receives the
                // NACK in the message format it expects.
                e.Response = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetCostCenterResetScreenNS.ResGetCostCenterResetScreen();
                e.Response.Result = AuthDevResponse.GetNackResultByApplicationError("The event handler is not registered.\\:GetCostCenterResetScreen event", "130");
                // Returning prevents the subscriber call below from running with no handler
                // attached.
                return;
            }

            // イベント引数に変換
            CostCenterResetScreenEventArgs costCenterResetScreenEventArgs = new CostCenterResetScreenEventArgs(e.IPAddress, e.Request.DeviceInformation.DeviceID, e.FunctionVersion, e.Request, GetApplicationSettingInfo(e.IPAddress));

            // テナント連動用コストセンタリセット画面要求イベントハンドラを呼び出して、イベント引数にセットしたレスポンスを取得
            this.GetCostCenterResetScreen(this, costCenterResetScreenEventArgs);
            // As with authentication, a raw BaseObject from the subscriber takes precedence over
            // the ToResGetCostCenterResetScreen conversion.
            if (costCenterResetScreenEventArgs.Response.BaseObject != null)
            { e.Response = costCenterResetScreenEventArgs.Response.BaseObject; }
            else
            { e.Response = costCenterResetScreenEventArgs.Response.ToResGetCostCenterResetScreen(); }
        }

        /// <summary>
        /// テナント連動用コストセンタリセット結果通知イベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">イベント引数</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private void OnEventNotifyCostCenterResettingResult(object sender, NotifyCostCenterResettingResultEventArgs e)
        {
            // イベントハンドラが登録されていない場合
            if (this.CostCenterResetNotification == null)
            {
                // A report has no response object to carry a NACK, so a missing subscriber is
                // raised as SDKLibraryException. Its message is the description text of the same
                // application-error result that the request paths return.
                throw new SDKLibraryException(AuthDevResponse.GetNackResultByApplicationError("The event handler is not registered.\\:NotifyCostCenterResettingResult event", "130").ErrorInfo.Description);
            }

            // サーバイベント引数
            CostCenterResetNotificationEventArgs eventArgs = new CostCenterResetNotificationEventArgs(
                e.IPAddress,
                e.Report.DeviceInformation.DeviceID,
                e.FunctionVersion,
                e.Report,
                GetApplicationSettingInfo(e.IPAddress));

            // テナント連動用コストセンタリセット結果通知イベント
            this.CostCenterResetNotification(this, eventArgs);
        }

        #endregion
    }
}
