/*
 * Bridges the panel-side authentication protocol to public events. The constructor subscribes to
 * the main control manager's authenticate and screen-data events, and screen and data requests
 * come through overrides of the base server's hooks. Each path checks for a subscriber and, when
 * none exists, sets a NACK response naming the missing event. Otherwise it wraps the request,
 * device ID, function version and the settings for the caller's IP in facade event args, raises
 * the event, and copies back either the subscriber's raw BaseObject or the converted facade
 * response. Routing depends on request content: a screen, a numeric event type, a control value
 * list, or a screen type string.
 */
using System;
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
    /// 複合機のパネル画面からの認証処理を行うサーバクラス
    /// </summary>
    public class AuthServer :
          AuthServerBase
    {
        #region 定数

        /// <summary>
        /// アプリケーション種類 （ユーザ認証）
        /// </summary>
        private static readonly ApplicationType s_ApplicationType = ApplicationType.UserAuth;

        #endregion

        #region 公開プロパティ

        /// <summary>
        /// 認証処理イベント
        /// </summary>
        public event UserAuthenticateEventHandler UserAuthenticate;

        /// <summary>
        /// 多段認証処理イベント
        /// </summary>
        public event MultiLevelUserAuthenticateEventHandler MultiLevelUserAuthenticate;

        /// <summary>
        /// 認証画面情報の要求を通知
        /// </summary>
        public event PanelScreenRequestEventHandler PanelScreenRequest;

        /// <summary>
        /// ユーザ登録画面情報の要求を通知
        /// </summary>
        public event UserRegistrationScreenRequestEventHandler UserRegistrationScreenRequest;

        /// <summary>
        /// メッセージ表示画面情報の要求を通知
        /// </summary>
        public event MessageScreenItemsRequestEventHandler MessageScreenItemsRequest;

        /// <summary>
        /// カスタム認証（パネル）画面情報の要求を通知
        /// </summary>
        public event CustomAuthenticationScreenItemsRequestEventHandler CustomAuthenticationScreenItemsRequest;

        /// <summary>
        /// ユーザ登録画面情報の要求を通知
        /// </summary>
        public event UserRegistrationScreenItemsRequestEventHandler UserRegistrationScreenItemsRequest;

        /// <summary>
        /// 入力値検証
        /// </summary>
        public event InputControlValidateEventHandler InputControlValidate;

        /// <summary>
        /// パネル画面情報
        /// </summary>
        public event PanelScreenValidateEventHandler PanelScreenValidate;


        #endregion

        #region 構築・破棄

        /// <summary>
        /// デフォルト値によるインスタンスを初期化します。
        /// </summary>
        public AuthServer()
            : this("_@_ANY_DEVICE_@_")
        {
        }

        /// <summary>
        /// 指定した設定値によるインスタンスを初期化します。
        /// </summary>
        /// <param name="ipAddress">IPアドレス</param>
        public AuthServer(string ipAddress)
            : base(ipAddress, s_ApplicationType)
        {
            // 認証要求の受け取りを通知
            this.m_MainControlManager.EventAuthenticate += new AuthenticateEventHandler(OnEventAuthenticate);

            // 画面データの受け取りを通知
            this.m_MainControlManager.EventNotifyScreenData += new NotifyScreenDataEventHandler(OnEventNotifyScreenData);

        }

        #endregion

        #region イベント発火

        /// <summary>
        /// 認証処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">イベント引数</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override void OnEventAuthenticate(object sender, AuthenticateEventArgs e)
        {
            // 基底クラスのイベントを発火
            base.OnEventAuthenticate(sender, e);

            // 基底クラスでレスポンスが作成されていたら終了
            if (e.Response != null)
            { return; }

            // 多段認証のイベントハンドラを呼び出して、イベント引数にセットしたレスポンスを取得
            if (e.Request.Screen != null)
            {
                // A non-null Screen marks the request as multi-level. Such a request never reaches
                // UserAuthenticate even if only that event has a subscriber, and a request without
                // a Screen never reaches MultiLevelUserAuthenticate.
                if (this.MultiLevelUserAuthenticate == null)
                {
                    e.Response = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResAuthenticateNS.ResAuthenticate();
                    e.Response.Result = AuthDevResponse.GetNackResultByApplicationError("The event handler is not registered.\\:MultiLevelUserAuthenticate event", "130");
                    return;
                }

                // イベント引数に変換
                MultiLevelUserAuthenticateEventArgs multiLevelUserAuthenticateEventArgs = new MultiLevelUserAuthenticateEventArgs(e.IPAddress, e.Request.DeviceInformation.DeviceID, e.FunctionVersion, e.Request, GetApplicationSettingInfo(e.IPAddress));

                // 多段認証用のイベントハンドラを呼び出して、イベント引数にセットしたレスポンスを取得
                this.MultiLevelUserAuthenticate(this, multiLevelUserAuthenticateEventArgs);
                // A raw BaseObject supplied by the subscriber wins. Otherwise ToResAuthenticate
                // converts the facade response.
                if (multiLevelUserAuthenticateEventArgs.Response.BaseObject != null)
                { e.Response = multiLevelUserAuthenticateEventArgs.Response.BaseObject; }
                else
                { e.Response = multiLevelUserAuthenticateEventArgs.Response.ToResAuthenticate(); }

                // Without this return, control would fall into the single-level path below and
                // overwrite e.Response.
                return;
            }

            // 認証のイベントハンドラを呼び出して、イベント引数にセットしたレスポンスを取得
            if (this.UserAuthenticate == null)
            {
                // For example, with Screen null and no UserAuthenticate subscriber, the device
                // gets an authenticate response whose NACK names the UserAuthenticate event.
                e.Response = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResAuthenticateNS.ResAuthenticate();
                e.Response.Result = AuthDevResponse.GetNackResultByApplicationError("The event handler is not registered.\\:UserAuthenticate event", "130");
                return;
            }

            // イベント引数に変換
            UserAuthenticateEventArgs userAuthenticateEventArgs = new UserAuthenticateEventArgs(e.IPAddress, e.Request.DeviceInformation.DeviceID, e.FunctionVersion, e.Request, GetApplicationSettingInfo(e.IPAddress));

            // 認証用のイベントハンドラを呼び出して、イベント引数にセットしたレスポンスを取得
            this.UserAuthenticate(this, userAuthenticateEventArgs);
            if (userAuthenticateEventArgs.Response.BaseObject != null)
            { e.Response = userAuthenticateEventArgs.Response.BaseObject; }
            else
            { e.Response = userAuthenticateEventArgs.Response.ToResAuthenticate(); }

        }


        /// <summary>
        /// 画面取得要求受信処理
        /// </summary>
        /// <param name="sender">イベント送信オブジェクト</param>
        /// <param name="e">イベント引数</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override void OnEventGetScreen(object sender, GetScreenEventArgs e)
        {
            // The base hook runs first. Unlike OnEventAuthenticate, e.Response is not checked
            // afterwards, so a matching case below replaces whatever the base set. For any other
            // event type, e.Response stays as the base left it.
            base.OnEventGetScreen(sender, e);

            // EventInfo.Type is parsed with int.Parse, so non-numeric text throws FormatException
            // and null throws ArgumentNullException. The parsed number is then compared with
            // EventType members cast to int.
            switch (int.Parse(e.Request.EventInfo.Type))
            {
                // An authentication screen request goes to PanelScreenRequest and is answered with
                // a ResGetScreen.
                case (int)EventType.AuthenticateScreen:

                    // 認証画面情報要求通知のイベントハンドラを呼び出して、イベント引数にセットしたレスポンスを取得
                    if (this.PanelScreenRequest == null)
                    {
                        e.Response = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetScreenNS.ResGetScreen();
                        e.Response.Result = AuthDevResponse.GetNackResultByApplicationError("The event handler is not registered.\\:PanelScreenRequest event", "130");
                        return;
                    }

                    // イベント引数に変換
                    PanelScreenRequestEventArgs panelScreenRequestEventArgs = new PanelScreenRequestEventArgs(e.IPAddress, e.Request.DeviceInformation.DeviceID, e.FunctionVersion, e.Request, GetApplicationSettingInfo(e.IPAddress));

                    // 認証画面情報要求通知のイベントハンドラを呼び出して、イベント引数にセットしたレスポンスを取得
                    this.PanelScreenRequest(this, panelScreenRequestEventArgs);
                    // The subscriber's BaseObject takes precedence over the ToResGetScreen
                    // conversion.
                    if (panelScreenRequestEventArgs.Response.BaseObject != null)
                    { e.Response = panelScreenRequestEventArgs.Response.BaseObject; }
                    else
                    { e.Response = panelScreenRequestEventArgs.Response.ToResGetScreen(); }

                    // The break keeps this case's response from being touched by the user
                    // registration case.
                    break;


                // A user registration screen request goes to UserRegistrationScreenRequest, which
                // is a different event from UserRegistrationScreenItemsRequest used for data
                // requests.
                case (int)EventType.UserRegistrationScreen:

                    // ユーザ登録画面情報要求通知のイベントハンドラを呼び出して、イベント引数にセットしたレスポンスを取得
                    if (this.UserRegistrationScreenRequest == null)
                    {
                        e.Response = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetScreenNS.ResGetScreen();
                        e.Response.Result = AuthDevResponse.GetNackResultByApplicationError("The event handler is not registered.\\:UserRegistrationScreenRequest event", "130");
                        return;
                    }

                    // イベント引数に変換
                    UserRegistrationScreenRequestEventArgs userRegistrationScreenRequestEventArgs = new UserRegistrationScreenRequestEventArgs(e.IPAddress, e.Request.DeviceInformation.DeviceID, e.FunctionVersion, e.Request, GetApplicationSettingInfo(e.IPAddress));

                    // ユーザ登録画面情報要求通知のイベントハンドラを呼び出して、イベント引数にセットしたレスポンスを取得
                    this.UserRegistrationScreenRequest(this, userRegistrationScreenRequestEventArgs);
                    if (userRegistrationScreenRequestEventArgs.Response.BaseObject != null)
                    { e.Response = userRegistrationScreenRequestEventArgs.Response.BaseObject; }
                    else
                    { e.Response = userRegistrationScreenRequestEventArgs.Response.ToResGetScreen(); }

                    break;
            }
        }

        /// <summary>
        /// 画面データ取得要求受信処理
        /// </summary>
        /// <param name="sender">イベント送信オブジェクト</param>
        /// <param name="e">イベント引数</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override void OnEventGetData(object sender, GetDataEventArgs e)
        {
            // 画面制御設定含めて指定されている場合
            if (e.Request.ControlValueList != null)
            {
                // 入力値検証
                if (this.InputControlValidate == null)
                {
                    // Any non-null ControlValueList, even an empty one, routes to input
                    // validation. This path returns before base.OnEventGetData and the screen-type
                    // switch, so a validation request never reaches the screen item events.
                    e.Response = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.ResGetData();
                    e.Response.Result = AuthDevResponse.GetNackResultByApplicationError("The event handler is not registered.\\:InputControlValidate event", "130");
                    return;
                }

                // The full request, including its control values, is handed to the validator
                // through the event args.
                InputControlValidateEventArgs inputControlValidateEventArgs = new InputControlValidateEventArgs(e.IPAddress, e.Request.DeviceInformation.DeviceID, e.FunctionVersion, e.Request, GetApplicationSettingInfo(e.IPAddress));

                this.InputControlValidate(this, inputControlValidateEventArgs);
                if (inputControlValidateEventArgs.Response.BaseObject != null)
                { e.Response = inputControlValidateEventArgs.Response.BaseObject; }
                else
                { e.Response = inputControlValidateEventArgs.Response.ToResGetData(); }

                // Returning here keeps the base hook from running on validation requests.
                return;
            }


            // The base runs only for requests without control values. Its response is overwritten
            // whenever a case below matches.
            base.OnEventGetData(sender, e);

            // Screen.Type is compared as an exact string, not parsed. Only "3", "5" and "106"
            // select an event, so "03" or " 3" matches nothing and leaves e.Response as the base
            // set it.
            switch (e.Request.Screen.Type)
            {
                // This case raises MessageScreenItemsRequest.
                case "3":

                    // メッセージ表示画面情報要求通知のイベントハンドラを呼び出して、イベント引数にセットしたレスポンスを取得
                    if (this.MessageScreenItemsRequest == null)
                    {
                        e.Response = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.ResGetData();
                        e.Response.Result = AuthDevResponse.GetNackResultByApplicationError("The event handler is not registered.\\:MessageScreenItemsRequest event", "130");
                        return;
                    }

                    // イベント引数に変換
                    MessageScreenItemsRequestEventArgs messageScreenItemsRequestEventArgs = new MessageScreenItemsRequestEventArgs(e.IPAddress, e.Request.DeviceInformation.DeviceID, e.FunctionVersion, e.Request, GetApplicationSettingInfo(e.IPAddress));

                    // メッセージ表示画面情報要求通知のイベントハンドラを呼び出して、イベント引数にセットしたレスポンスを取得
                    this.MessageScreenItemsRequest(this, messageScreenItemsRequestEventArgs);
                    if (messageScreenItemsRequestEventArgs.Response.BaseObject != null)
                    { e.Response = messageScreenItemsRequestEventArgs.Response.BaseObject; }
                    else
                    { e.Response = messageScreenItemsRequestEventArgs.Response.ToResGetData(); }
                    break;

                // This case raises CustomAuthenticationScreenItemsRequest.
                case "5":

                    // カスタム認証（パネル）画面情報要求通知のイベントハンドラを呼び出して、イベント引数にセットしたレスポンスを取得
                    if (this.CustomAuthenticationScreenItemsRequest == null)
                    {
                        e.Response = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.ResGetData();
                        e.Response.Result = AuthDevResponse.GetNackResultByApplicationError("The event handler is not registered.\\:CustomAuthenticationScreenItemsRequest event", "130");
                        return;
                    }

                    // イベント引数に変換
                    CustomAuthenticationScreenItemsRequestEventArgs customAuthenticationScreenItemsRequestEventArgs = new CustomAuthenticationScreenItemsRequestEventArgs(e.IPAddress, e.Request.DeviceInformation.DeviceID, e.FunctionVersion, e.Request, GetApplicationSettingInfo(e.IPAddress));

                    // カスタム認証（パネル）画面情報要求通知のイベントハンドラを呼び出して、イベント引数にセットしたレスポンスを取得
                    this.CustomAuthenticationScreenItemsRequest(this, customAuthenticationScreenItemsRequestEventArgs);
                    if (customAuthenticationScreenItemsRequestEventArgs.Response.BaseObject != null)
                    { e.Response = customAuthenticationScreenItemsRequestEventArgs.Response.BaseObject; }
                    else
                    { e.Response = customAuthenticationScreenItemsRequestEventArgs.Response.ToResGetData(); }
                    break;

                // This case raises UserRegistrationScreenItemsRequest.
                case "106":

                    // ユーザ登録画面情報要求通知のイベントハンドラを呼び出して、イベント引数にセットしたレスポンスを取得
                    if (this.UserRegistrationScreenItemsRequest == null)
                    {
                        e.Response = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.ResGetData();
                        e.Response.Result = AuthDevResponse.GetNackResultByApplicationError("The event handler is not registered.\\:UserRegistrationScreenItemsRequest event", "130");
                        return;
                    }

                    // イベント引数に変換
                    UserRegistrationScreenItemsRequestEventArgs userRegistrationScreenItemsRequestEventArgs = new UserRegistrationScreenItemsRequestEventArgs(e.IPAddress, e.Request.DeviceInformation.DeviceID, e.FunctionVersion, e.Request, GetApplicationSettingInfo(e.IPAddress));

                    // ユーザ登録画面情報要求通知のイベントハンドラを呼び出して、イベント引数にセットしたレスポンスを取得
                    this.UserRegistrationScreenItemsRequest(this, userRegistrationScreenItemsRequestEventArgs);
                    // As in the other cases, a raw BaseObject wins over the ToResGetData
                    // conversion.
                    if (userRegistrationScreenItemsRequestEventArgs.Response.BaseObject != null)
                    { e.Response = userRegistrationScreenItemsRequestEventArgs.Response.BaseObject; }
                    else
                    { e.Response = userRegistrationScreenItemsRequestEventArgs.Response.ToResGetData(); }
                    break;
            }
        }

        /// <summary>
        /// 画面データ受信通知受信処理
        /// </summary>
        /// <param name="sender">イベント送信オブジェクト</param>
        /// <param name="e">イベント引数</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private void OnEventNotifyScreenData(object sender, NotifyScreenDataEventArgs e)
        {
            // パネル画面情報のイベントハンドラを呼び出して、イベント引数にセットしたレスポンスを取得
            if (this.PanelScreenValidate == null)
            {
                // A screen-data notification with no PanelScreenValidate subscriber is answered
                // with a NACK ResNotifyScreenData rather than an exception.
                e.Response = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyScreenDataNS.ResNotifyScreenData();
                e.Response.Result = AuthDevResponse.GetNackResultByApplicationError("The event handler is not registered.\\:PanelScreenValidate event", "130");
                return;
            }

            // イベント引数に変換
            PanelScreenValidateEventArgs panelScreenValidateEventArgs = new PanelScreenValidateEventArgs(e.IPAddress, e.Request.DeviceInformation.DeviceID, e.FunctionVersion, e.Request, GetApplicationSettingInfo(e.IPAddress));

            // パネル画面情報のイベントハンドラを呼び出して、イベント引数にセットしたレスポンスを取得
            this.PanelScreenValidate(this, panelScreenValidateEventArgs);
            // The subscriber's raw BaseObject is passed through. Otherwise ToResNotifyScreenData
            // builds the response from the facade object.
            if (panelScreenValidateEventArgs.Response.BaseObject != null)
            { e.Response = panelScreenValidateEventArgs.Response.BaseObject; }
            else
            { e.Response = panelScreenValidateEventArgs.Response.ToResNotifyScreenData(); }
        }

        #endregion
    }
}
