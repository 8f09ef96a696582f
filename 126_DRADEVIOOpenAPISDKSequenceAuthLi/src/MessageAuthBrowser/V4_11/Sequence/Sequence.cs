/*
 * Sequence turns SDK requests into MessageAuthBrowser4_11Library message calls on
 * MainControlManager and turns the replies back into SDK status objects. Most public operations
 * follow one path: convert the SDK request with a Parameter class, stamp the function version read
 * from m_Main's communication setting, call the matching m_Main method, and fold the returned
 * message status into a fresh SDK StatusInfo through AddErrorInfo. The only session state is the
 * m_Authkey string, where empty means logged out; the public Login and Logout set and clear it.
 * ChangeAuthenticationSetting and ClearUserProperties send an auth key, so when no session exists
 * they log in with a temporary key and log out again in a finally block, leaving m_Authkey
 * untouched.
 */
using System;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_11.Convert;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtGetDeviceInfoNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtConfirmNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtChangeAuthenticationSettingNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtClearUserPropertiesNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtLoginNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppResExtLoginNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtLogoutNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppResExtLogoutNS;
using AppResExtGetDeviceInfoNS = DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppResExtGetDeviceInfoNS;
using AppResExtConfirmNS = DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppResExtConfirmNS;
using AppResExtChangeAuthenticationSettingNS = DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppResExtChangeAuthenticationSettingNS;
using AppResExtClearUserPropertiesNS = DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppResExtClearUserPropertiesNS;
using AppReqExtChangeScreenNS = DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtChangeScreenNS;
using AppResExtChangeScreenNS = DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppResExtChangeScreenNS;
using AppReqExtCloseCostCenterResetScreenNS = DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtCloseCostCenterResetScreenNS;
using AppResExtCloseCostCenterResetScreenNS = DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppResExtCloseCostCenterResetScreenNS;
using AppReqExtResetCostCenterNS = DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtResetCostCenterNS;
using AppResExtResetCostCenterNS = DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppResExtResetCostCenterNS;
using AppReqExtNotifyAuthenticateNS = DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtNotifyAuthenticateNS;
using AppResExtNotifyAuthenticateNS = DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppResExtNotifyAuthenticateNS;
using AppReqExtUserLogoutNS = DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtUserLogoutNS;
using AppResExtUserLogoutNS = DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppResExtUserLogoutNS;

using IFResConfirm = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResConfirmNS.ResConfirm;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_11.Sequence
{
    using MainControlManager = DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.MainControlManager;
    /// <summary>
    /// Sequence のインスタンス管理を行うクラス
    /// </summary>
    internal class Sequence : SequenceManager
    {
        #region 定数
        /// <summary>
        /// 業務FW通信の通信設定エラー
        /// </summary>
        private const string NOT_SET_DEVICE_LOGIN_SETTING = "DeviceCommunicationSetting.DeviceLoginSetting is not set. Set the DeviceCommunicationSetting.DeviceLoginSetting parameter and call InitDeviceCommunicationSetting method.";
        /// <summary>
        /// 業務FW通信の通信設定エラー
        /// </summary>
        private const string NOT_SET_OPERATOR_INFO = "DeviceCommunicationSetting.DeviceLoginSetting.OperatorInfo is not set. Set the DeviceCommunicationSetting.DeviceLoginSetting.OperatorInfo parameter and call InitDeviceCommunicationSetting method.";
        /// <summary>
        /// 業務FW通信の通信設定エラー
        /// </summary>
        private const string NOT_SET_USER_NAME = "DeviceCommunicationSetting.DeviceLoginSetting.OperatorInfo.UserName is not set. Set the DeviceCommunicationSetting.DeviceLoginSetting.OperatorInfo.UserName parameter and call InitDeviceCommunicationSetting method.";
        /// <summary>
        /// 業務FW通信の通信設定エラー
        /// </summary>
        private const string NOT_SET_USER_PASSWORD = "DeviceCommunicationSetting.DeviceLoginSetting.OperatorInfo.UserPassword is not set. Set the DeviceCommunicationSetting.DeviceLoginSetting.OperatorInfo.UserPassword parameter and call InitDeviceCommunicationSetting method.";
        /// <summary>
        /// 業務FW通信の通信設定エラー
        /// </summary>
        private const string NOT_SET_DEVICE_LOCK = "DeviceCommunicationSetting.DeviceLoginSetting.DeviceLock is not set. Set the DeviceCommunicationSetting.DeviceLoginSetting.DeviceLock parameter and call InitDeviceCommunicationSetting method.";
        #endregion

        #region フィールド
        /// <summary>
        /// メインのオブジェクト
        /// </summary>
        private MainControlManager m_Main;
        /// <summary>
        /// ログイン情報
        /// </summary>
        private AppReqExtLogin m_AppReqExtLogin;
        /// <summary>
        /// ログイン中の情報
        /// </summary>
        private string m_Authkey;
        #endregion
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainControlManager">メインのオブジェクト</param>
        /// <param name="deviceLoginSetting">ログイン設定</param>
        public Sequence(MainControlManager mainControlManager, IF.Common.DeviceLoginSettingNS.DeviceLoginSetting deviceLoginSetting) {
            // Starting empty makes IsLogin false until a public Login succeeds.
            this.m_Authkey = String.Empty;
            this.m_Main = mainControlManager;
            //ログイン情報の作成
            this.m_AppReqExtLogin = new AppReqExtLogin();
            // The login message is built once here and reused by every later login, with only
            // FunctionVersion refreshed per call, so deviceLoginSetting is read only at
            // construction. deviceLoginSetting must not be null, because it is dereferenced here.
            this.m_AppReqExtLogin.DeviceLock = deviceLoginSetting.DeviceLock;
            // Without OperatorInfo in the setting, none is copied here, and the OperatorInfo check
            // in the private Login then decides whether a login can proceed.
            if (deviceLoginSetting.OperatorInfo != null) {
                // Credentials are copied into a new message-side OperatorInfo rather than shared,
                // because the SDK and message types differ.
                this.m_AppReqExtLogin.OperatorInfo = new MessageAuthBrowser4_11Library.IF.AppReqExtLoginNS.OperatorInfo();
                this.m_AppReqExtLogin.OperatorInfo.UserName = deviceLoginSetting.OperatorInfo.UserName;
                this.m_AppReqExtLogin.OperatorInfo.UserPassword = deviceLoginSetting.OperatorInfo.UserPassword;
            }
        }
        #endregion
        #region プロパティ
        /// <summary>
        /// ログイン状態を設定・取得します。
        /// </summary>
        /// <value>ログイン状態</value>
        public override bool IsLogin {
            get {
                // Any non-empty key counts as logged in. The key is not checked against the
                // device, so a key the device has since dropped still reads as logged in.
                if (!this.m_Authkey.Equals(String.Empty)) {
                    return true;
                }
                return false;
            }
        }
        #endregion

        /// <summary>
        /// デバイス情報取得を行います。
        /// </summary>
        /// <param name="deviceInfo">操作部情報</param>
        /// <returns>ステータス情報</returns>
        public override DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo GetDeviceInfo(ref DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceInfoNS.DeviceInfo deviceInfo) {
            // Device info needs no session and no request conversion, so only FunctionVersion is
            // set on a fresh request.
            AppReqExtGetDeviceInfo appReqExtGetDeviceInfo = new AppReqExtGetDeviceInfo();
            appReqExtGetDeviceInfo.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            AppResExtGetDeviceInfoNS.AppResExtGetDeviceInfo appResExtGetDeviceInfo = new AppResExtGetDeviceInfoNS.AppResExtGetDeviceInfo();
            // The status starts at "1" and changes only when AddErrorInfo copies in a failing
            // message status.
            IF.StatusInfoNS.StatusInfo sdkResStatus = new IF.StatusInfoNS.StatusInfo();
            //Status属性が import="true" のため1を設定する
            sdkResStatus.TotalStatus = "1";
            //Sequence
            this.AddErrorInfo(this.m_Main.AppReqExtGetDeviceInfo(appReqExtGetDeviceInfo, ref appResExtGetDeviceInfo), ref sdkResStatus);
            // The caller's deviceInfo is replaced only on success; on failure it keeps whatever
            // value the caller passed in.
            if (sdkResStatus.TotalStatus.Equals("1")) {
                // The conversion reads the response object that m_Main filled through its ref
                // parameter.
                deviceInfo = DeviceInfoParameter.ToResSdkIF(appResExtGetDeviceInfo);
            }
            // The status is a new object on every call, so errors never carry over from an earlier
            // call.
            return sdkResStatus;
        }

        /// <summary>
        /// 認証情報の確認を行います。
        /// </summary>
        /// <param name="reqConfirm">認証情報の確認情報</param>
        /// <param name="resConfirm">認証情報の確認結果</param>
        /// <returns>ステータス情報</returns>
        public override DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo Confirm(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqConfirmNS.ReqConfirm reqConfirm, ref IFResConfirm resConfirm) {
            //ReqConfirm->AppReqExtConfirm
            AppReqExtConfirm reqSequenceConfirm = ConfirmParameter.ToReqMessage(reqConfirm);
            // FunctionVersion is set after conversion, so it overrides anything the converter may
            // have written there.
            reqSequenceConfirm.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            AppResExtConfirmNS.AppResExtConfirm appResExtConfirm = new AppResExtConfirmNS.AppResExtConfirm();
            IF.StatusInfoNS.StatusInfo sdkResStatus = new IF.StatusInfoNS.StatusInfo();
            //Status属性が import="true" のため1を設定する
            sdkResStatus.TotalStatus = "1";
            //Sequence
            this.AddErrorInfo(this.m_Main.AppReqExtConfirm(reqSequenceConfirm, ref appResExtConfirm), ref sdkResStatus);
            // As in GetDeviceInfo, resConfirm is left as the caller passed it unless the confirm
            // call succeeded.
            if (sdkResStatus.TotalStatus.Equals("1")) {
                //AppResExtConfirm->ResConfirm
                resConfirm = ConfirmParameter.ToResSdkIF(appResExtConfirm);
            }
            return sdkResStatus;
        }

        /// <summary>
        /// 認証情報を変更する。
        /// </summary>
        /// <param name="reqChangeAuthenticationSetting">認証情報</param>
        /// <returns>ステータス情報</returns>
        public override DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo ChangeAuthenticationSetting(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeAuthenticationSettingNS.ReqChangeAuthenticationSetting reqChangeAuthenticationSetting) {
            // Only this local status collects errors from the temporary login, the operation and
            // the temporary logout.
            IF.StatusInfoNS.StatusInfo sdkResStatus = new IF.StatusInfoNS.StatusInfo();
            //Status属性が import="true" のため1を設定する
            sdkResStatus.TotalStatus = "1";
            // authKey stays null unless a temporary login succeeds. The finally block relies on
            // this, because Logout(null) sends nothing and returns null, which AddErrorInfo
            // ignores.
            string authKey = null;
            // The try/finally ends any temporary session even when conversion or the login setting
            // checks throw.
            try {
                //ログイン中でない場合、ログイン操作を行う
                if (!this.IsLogin) {
                    //Sequence
                    this.AddErrorInfo(this.Login(ref authKey), ref sdkResStatus);
                }
                // If the temporary login failed with an error list, TotalStatus is no longer "1"
                // and the change request is skipped. For example, a login failure with status "2"
                // and one error returns "2" with that one error.
                if (sdkResStatus.TotalStatus.Equals("1")) {
                    //ReqChangeAuthenticationSetting->AppReqExtChangeAuthenticationSetting
                    AppReqExtChangeAuthenticationSetting reqSequenceChangeAuthenticationSetting = null;
                    // ToReqMessage copies only AuthenticationInformation, so FunctionVersion and
                    // OperatorInfo must be filled in afterwards as below.
                    reqSequenceChangeAuthenticationSetting = ChangeAuthenticationSettingParameter.ToReqMessage(reqChangeAuthenticationSetting);
                    reqSequenceChangeAuthenticationSetting.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
                    //認証情報を設定
                    reqSequenceChangeAuthenticationSetting.OperatorInfo = new MessageAuthBrowser4_11Library.IF.AppReqExtChangeAuthenticationSettingNS.OperatorInfo();
                    // When a session was already active authKey is still null here, so the request
                    // carries m_Authkey instead.
                    reqSequenceChangeAuthenticationSetting.OperatorInfo.AuthKey = this.IsLogin ? this.m_Authkey : authKey;
                    // The response is filled by m_Main but not read; only the status reaches the
                    // caller.
                    AppResExtChangeAuthenticationSettingNS.AppResExtChangeAuthenticationSetting appResExtChangeAuthenticationSetting = new AppResExtChangeAuthenticationSettingNS.AppResExtChangeAuthenticationSetting();
                    //Sequence
                    this.AddErrorInfo(this.m_Main.AppReqExtChangeAuthenticationSetting(reqSequenceChangeAuthenticationSetting, ref appResExtChangeAuthenticationSetting), ref sdkResStatus);
                }
                // The return value is evaluated before the finally block runs.
                return sdkResStatus;
            } finally {
                // IsLogin depends only on m_Authkey, which the temporary login never writes. So
                // this is true exactly when no session existed on entry, and a session that was
                // already active is never logged out here.
                if (!this.IsLogin) {
                    //Sequence
                    this.AddErrorInfo(this.Logout(authKey), ref sdkResStatus);
                }
            }
        }

        /// <summary>
        /// 認証対象のユーザープロパティを削除する。
        /// </summary>
        /// <param name="reqClearUserProperties">ユーザープロパティを削除する条件</param>
        /// <returns>ステータス情報</returns>
        public override DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo ClearUserProperties(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.ReqClearUserProperties reqClearUserProperties) {
            // This follows the same temporary-login pattern as ChangeAuthenticationSetting.
            IF.StatusInfoNS.StatusInfo sdkResStatus = new IF.StatusInfoNS.StatusInfo();
            //Status属性が import="true" のため1を設定する
            sdkResStatus.TotalStatus = "1";
            // A null key tells the finally block that there is no temporary session to end.
            string authKey = null;
            try {
                //ログイン中でない場合、ログイン操作を行う
                if (!this.IsLogin) {
                    //Sequence
                    this.AddErrorInfo(this.Login(ref authKey), ref sdkResStatus);
                }
                // A failed temporary login skips the clear request, so its errors are the ones
                // returned.
                if (sdkResStatus.TotalStatus.Equals("1")) {
                    //ReqClearUserProperties->AppReqExtClearUserProperties
                    AppReqExtClearUserProperties reqSequenceClearUserProperties = null;
                    // The six user-selection and processing members come from the SDK request, and
                    // the operator credentials are added below.
                    reqSequenceClearUserProperties = ClearUserPropertiesParameter.ToReqMessage(reqClearUserProperties);
                    reqSequenceClearUserProperties.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
                    //認証情報を設定
                    reqSequenceClearUserProperties.OperatorInfo = new MessageAuthBrowser4_11Library.IF.AppReqExtClearUserPropertiesNS.OperatorInfo();
                    // With a session already active authKey is null here, so the stored key is sent.
                    reqSequenceClearUserProperties.OperatorInfo.AuthKey = this.IsLogin ? this.m_Authkey : authKey;
                    // The response object is passed by ref for m_Main to fill, but nothing reads
                    // it afterwards.
                    AppResExtClearUserPropertiesNS.AppResExtClearUserProperties appResExtClearUserProperties = new AppResExtClearUserPropertiesNS.AppResExtClearUserProperties();
                    //Sequence
                    this.AddErrorInfo(this.m_Main.AppReqExtClearUserProperties(reqSequenceClearUserProperties, ref appResExtClearUserProperties), ref sdkResStatus);
                }
                return sdkResStatus;
            } finally {
                // This ends only a session this method opened itself; an existing m_Authkey
                // session is left in place.
                if (!this.IsLogin) {
                    //Sequence
                    this.AddErrorInfo(this.Logout(authKey), ref sdkResStatus);
                }
            }
        }

        /// <summary>
        /// 画面を切り替える。
        /// </summary>
        /// <param name="reqChangeScreen">切り替える画面の情報</param>
        /// <returns>ステータス情報</returns>
        public override DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo ChangeScreen(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeScreenNS.ReqChangeScreen reqChangeScreen) {
            //ReqChangeScreen->AppReqExtChangeScreen
            AppReqExtChangeScreenNS.AppReqExtChangeScreen reqSequenceChangeScreen = ChangeScreenParameter.ToReqMessage(reqChangeScreen);
            // Screen changes carry no auth key and need no session, so no login is performed.
            reqSequenceChangeScreen.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            // Only the status is returned; the filled response is not converted back.
            AppResExtChangeScreenNS.AppResExtChangeScreen appResExtChangeScreen = new AppResExtChangeScreenNS.AppResExtChangeScreen();
            IF.StatusInfoNS.StatusInfo sdkResStatus = new IF.StatusInfoNS.StatusInfo();
            // Errors are merged only when m_Main reports a non-"1" status together with an error
            // list.
            sdkResStatus.TotalStatus = "1";
            //Sequence
            this.AddErrorInfo(this.m_Main.AppReqExtChangeScreen(reqSequenceChangeScreen, ref appResExtChangeScreen), ref sdkResStatus);
            // No ref output exists here, so a failure shows only in the returned status.
            return sdkResStatus;
        }

        /// <summary>
        /// 部課ID入力画面を閉じます。
        /// </summary>
        /// <param name="reqCloseCostCenterResetScreen">作成部門管理情報リセット画面の情報</param>
        /// <returns>ステータス情報</returns>
        public override DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo CloseCostCenterResetScreen(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqCloseCostCenterResetScreenNS.ReqCloseCostCenterResetScreen reqCloseCostCenterResetScreen) {
            //ReqCloseCostCenterResetScreen->AppReqExtCloseCostCenterResetScreen
            AppReqExtCloseCostCenterResetScreenNS.AppReqExtCloseCostCenterResetScreen reqSequenceCloseCostCenterResetScreen = CloseCostCenterResetScreenParameter.ToReqMessage(reqCloseCostCenterResetScreen);
            // The converter fills the request, and only FunctionVersion is added here.
            reqSequenceCloseCostCenterResetScreen.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            AppResExtCloseCostCenterResetScreenNS.AppResExtCloseCostCenterResetScreen appResExtCloseCostCenterResetScreen = new AppResExtCloseCostCenterResetScreenNS.AppResExtCloseCostCenterResetScreen();
            IF.StatusInfoNS.StatusInfo sdkResStatus = new IF.StatusInfoNS.StatusInfo();
            // Like ChangeScreen, this call is independent of the login state.
            sdkResStatus.TotalStatus = "1";
            //Sequence
            this.AddErrorInfo(this.m_Main.AppReqExtCloseCostCenterResetScreen(reqSequenceCloseCostCenterResetScreen, ref appResExtCloseCostCenterResetScreen), ref sdkResStatus);
            // The response content is not surfaced; callers see success or errors through the
            // status only.
            return sdkResStatus;
        }

        /// <summary>
        /// 作成部門管理情報をリセットします。
        /// </summary>
        /// <param name="reqResetCostCenter">作成部門管理情報のリセット情報</param>
        /// <returns>ステータス情報</returns>
        public override DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo ResetCostCenter(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqResetCostCenterNS.ReqResetCostCenter reqResetCostCenter) {
            //ReqResetCostCenter->AppReqExtResetCostCenter
            AppReqExtResetCostCenterNS.AppReqExtResetCostCenter reqSequenceResetCostCenter = ResetCostCenterParameter.ToReqMessage(reqResetCostCenter);
            // The reset request is converted from the SDK form, then stamped with the current
            // function version.
            reqSequenceResetCostCenter.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            AppResExtResetCostCenterNS.AppResExtResetCostCenter appResExtResetCostCenter = new AppResExtResetCostCenterNS.AppResExtResetCostCenter();
            IF.StatusInfoNS.StatusInfo sdkResStatus = new IF.StatusInfoNS.StatusInfo();
            // The status starts at "1" and keeps that value unless AddErrorInfo copies in a
            // failing message status.
            sdkResStatus.TotalStatus = "1";
            //Sequence
            this.AddErrorInfo(this.m_Main.AppReqExtResetCostCenter(reqSequenceResetCostCenter, ref appResExtResetCostCenter), ref sdkResStatus);
            // The reset runs whether or not m_Authkey holds a session.
            return sdkResStatus;
        }

        /// <summary>
        /// 認証成功の結果を本体に通知します。
        /// </summary>
        /// <param name="reqNotifyAuthenticate">認証成功の結果の通知情報</param>
        /// <returns>ステータス情報</returns>
        public override DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo NotifyAuthenticate(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyAuthenticateNS.ReqNotifyAuthenticate reqNotifyAuthenticate) {
            //ReqNotifyAuthenticate->AppReqExtNotifyAuthenticate
            AppReqExtNotifyAuthenticateNS.AppReqExtNotifyAuthenticate reqSequenceNotifyAuthenticate = null;
            // The null initializer above is overwritten right here, so the converter's result is
            // always what gets sent.
            reqSequenceNotifyAuthenticate = NotifyAuthenticateParameter.ToReqMessage(reqNotifyAuthenticate);
            reqSequenceNotifyAuthenticate.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            AppResExtNotifyAuthenticateNS.AppResExtNotifyAuthenticate appResExtNotifyAuthenticate = new AppResExtNotifyAuthenticateNS.AppResExtNotifyAuthenticate();
            IF.StatusInfoNS.StatusInfo sdkResStatus = new IF.StatusInfoNS.StatusInfo();
            // Any failure reported by AppReqExtNotifyAuthenticate is merged into this status.
            sdkResStatus.TotalStatus = "1";
            //Sequence
            this.AddErrorInfo(this.m_Main.AppReqExtNotifyAuthenticate(reqSequenceNotifyAuthenticate, ref appResExtNotifyAuthenticate), ref sdkResStatus);
            // Nothing is read from the notify response.
            return sdkResStatus;
        }

        /// <summary>
        /// ログアウトする旨を本体に通知します。
        /// </summary>
        /// <param name="reqUserLogout">ログアウトする旨の通知情報</param>
        /// <returns>ステータス情報</returns>
        public override DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo UserLogout(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqUserLogoutNS.ReqUserLogout reqUserLogout) {
            //ReqUserLogout->AppReqExtUserLogout
            AppReqExtUserLogoutNS.AppReqExtUserLogout reqSequenceUserLogout = UserLogoutParameter.ToReqMessage(reqUserLogout);
            // This forwards the SDK logout notice to the device and is separate from Logout, which
            // ends this object's own session.
            reqSequenceUserLogout.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            AppResExtUserLogoutNS.AppResExtUserLogout appResExtUserLogout = new AppResExtUserLogoutNS.AppResExtUserLogout();
            IF.StatusInfoNS.StatusInfo sdkResStatus = new IF.StatusInfoNS.StatusInfo();
            // m_Authkey is not touched here, so IsLogin is unaffected by this call.
            sdkResStatus.TotalStatus = "1";
            //Sequence
            this.AddErrorInfo(this.m_Main.AppReqExtUserLogout(reqSequenceUserLogout, ref appResExtUserLogout), ref sdkResStatus);
            // Only the merged status is returned.
            return sdkResStatus;
        }

        /// <summary>
        /// アプリケーションを使用する上で必要な認証を行います。
        /// </summary>
        /// <returns>ステータス情報</returns>
        public override DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo Login() {
            // Calling Login while logged in re-logs in, so the device ends up with one session
            // from this object rather than two.
            IF.StatusInfoNS.StatusInfo sdkResStatus = new IF.StatusInfoNS.StatusInfo();
            //Status属性が import="true" のため1を設定する
            sdkResStatus.TotalStatus = "1";
            //すでにログイン操作がされている場合は、ログアウト後にログイン操作を行う
            if (this.IsLogin) {
                //Sequence
                this.AddErrorInfo(this.Logout(this.m_Authkey), ref sdkResStatus);
                //ログアウト失敗の場合、エラー情報を返却
                if (sdkResStatus.TotalStatus == "2") {
                    // Only status "2" stops here, with m_Authkey kept so IsLogin stays true. A
                    // logout status without an error list never reaches sdkResStatus, so the flow
                    // continues.
                    return sdkResStatus;
                }
                //認証情報をクリアー
                this.m_Authkey = String.Empty;
            }
            //Sequence
            this.AddErrorInfo(this.Login(ref this.m_Authkey), ref sdkResStatus);
            // The key is written straight into m_Authkey only on success. If login fails after the
            // logout above, m_Authkey stays empty and IsLogin is false.
            return sdkResStatus;
        }

        /// <summary>
        /// ログアウトします。
        /// </summary>
        /// <returns>ステータス情報</returns>
        public override DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo Logout() {
            // Logout is idempotent from the caller's view: it succeeds without a message when
            // there is no session.
            IF.StatusInfoNS.StatusInfo sdkResStatus = new IF.StatusInfoNS.StatusInfo();
            //Status属性が import="true" のため1を設定する
            sdkResStatus.TotalStatus = "1";
            //ログイン中でない場合は、ログアウト処理を行わない
            if (!this.IsLogin) {
                // This repeats the initial value, so a logged-out call returns plain success with
                // no error list.
                sdkResStatus.TotalStatus = "1";
                return sdkResStatus;
            }
            //Sequence
            this.AddErrorInfo(this.Logout(this.m_Authkey), ref sdkResStatus);
            //ログアウト成功の場合、認証情報をクリアー
            if (sdkResStatus.TotalStatus == "1") {
                //認証情報をクリアー
                this.m_Authkey = String.Empty;
            }
            // On failure m_Authkey is kept, so a later Logout or Login retries with the same key.
            return sdkResStatus;
        }

        #region メッセージ通信部分
        /// <summary>
        /// ログイン操作を行います。
        /// </summary>
        /// <param name="authKey">取得した認証情報</param>
        /// <returns>ステータス情報</returns>
        private DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.StatusInfoNS.StatusInfo Login(ref string authKey) {
            //projectプロパティファイルに値がセットされているかチェックする。
            if (this.m_AppReqExtLogin == null) {
                // The checks run in order and the first missing value wins. For example, with both
                // OperatorInfo and DeviceLock unset, only NOT_SET_OPERATOR_INFO is thrown.
                throw new CommonLibrary.SDKLibraryInvalidOperationException(NOT_SET_DEVICE_LOGIN_SETTING);
            } else if (this.m_AppReqExtLogin.OperatorInfo == null) {
                // Throwing, rather than returning a status, means the callers' finally blocks
                // still run but their status is never returned.
                throw new CommonLibrary.SDKLibraryInvalidOperationException(NOT_SET_OPERATOR_INFO);
            } else if (this.m_AppReqExtLogin.OperatorInfo.UserName == null) {
                // A null UserName is rejected, but an empty one is sent as it is.
                throw new CommonLibrary.SDKLibraryInvalidOperationException(NOT_SET_USER_NAME);
            } else if (this.m_AppReqExtLogin.OperatorInfo.UserPassword == null) {
                // The password is checked for null only, in the same way as UserName.
                throw new CommonLibrary.SDKLibraryInvalidOperationException(NOT_SET_USER_PASSWORD);
            } else if (this.m_AppReqExtLogin.DeviceLock == null) {
                // DeviceLock is copied as-is from the login setting in the constructor, so it is
                // null here when that setting had none.
                throw new CommonLibrary.SDKLibraryInvalidOperationException(NOT_SET_DEVICE_LOCK);
            }
            //機能バージョン更新
            this.m_AppReqExtLogin.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            //応答格納オブジェクト
            AppResExtLogin appResExtLogin = new AppResExtLogin();
            //結果格納オブジェクト
            MessageAuthBrowser4_11Library.IF.StatusInfoNS.StatusInfo StatusInfoNS = this.m_Main.AppReqExtLogin(this.m_AppReqExtLogin, ref appResExtLogin);
            //正常応答の場合は、認証情報を返却する
            if (StatusInfoNS.TotalStatus == "1") {
                // The key is written only on status "1", so on failure the caller's variable keeps
                // its prior value: null for the temporary logins and empty for m_Authkey.
                authKey = appResExtLogin.OperatorInfo.AuthKey;
            }
            // The raw message status is returned, and callers pass it through AddErrorInfo.
            return StatusInfoNS;
        }

        /// <summary>
        /// ログアウト操作を行います。
        /// </summary>
        /// <param name="authKey">認証情報</param>
        /// <returns>ステータス情報</returns>
        private DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.StatusInfoNS.StatusInfo Logout(string authKey) {
            // A null key means no login ever produced one, so no message is sent. The null return
            // is what AddErrorInfo treats as no error.
            if (authKey == null) {
                return null;
            }
            //要求格納オブジェクト
            AppReqExtLogout appReqExtLogout = new AppReqExtLogout();
            //応答格納オブジェクト
            AppResExtLogout appResExtLogout = new AppResExtLogout();
            //機能バージョン更新
            appReqExtLogout.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            // The logout message identifies the session only by the auth key, with no user name or
            // password.
            appReqExtLogout.OperatorInfo = new MessageAuthBrowser4_11Library.IF.AppReqExtLogoutNS.OperatorInfo();
            appReqExtLogout.OperatorInfo.AuthKey = authKey;
            // The message status is returned unconverted for the caller to merge.
            return this.m_Main.AppReqExtLogout(appReqExtLogout, ref appResExtLogout);
        }
        #endregion
        #region その他
        /// <summary>
        /// 業務FW結果からsdk結果のエラー情報をセットする。
        /// </summary>
        /// <param name="messageStatusInfo">エラー情報</param>
        /// <param name="sequenceStatusInfo">sdk結果</param>
        private void AddErrorInfo(MessageAuthBrowser4_11Library.IF.StatusInfoNS.StatusInfo messageStatusInfo, ref DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo sequenceStatusInfo) {
            // Merging needs all of these: a non-null status, a status other than "1", and an error
            // list with entries. A failing status without StatusErrorInfo leaves the SDK status at
            // "1".
            if (messageStatusInfo != null && messageStatusInfo.TotalStatus != "1" 
                && messageStatusInfo.ErrorInfoList != null && messageStatusInfo.ErrorInfoList.StatusErrorInfo != null) {
                // The status is overwritten rather than combined, so when several calls fail the
                // last one's TotalStatus wins while their errors accumulate.
                sequenceStatusInfo.TotalStatus = messageStatusInfo.TotalStatus;
                if (sequenceStatusInfo.ErrorInfoList == null) {
                    // The error list is created lazily, so a status that never failed keeps a null
                    // ErrorInfoList.
                    sequenceStatusInfo.ErrorInfoList = new IF.StatusInfoNS.ErrorInfoList();
                }
                // Each message-side error is converted into a separate SDK-side StatusErrorInfo.
                foreach (MessageAuthBrowser4_11Library.IF.StatusInfoNS.StatusErrorInfo statusErrorInfo in messageStatusInfo.ErrorInfoList.StatusErrorInfo) {
                    // The values are held as object because AToB takes the target by ref object.
                    object s = statusErrorInfo;
                    object c = new IF.StatusInfoNS.StatusErrorInfo();
                    // Entries that AToB reports as not copied are skipped silently, so the SDK
                    // list can be shorter than the message list.
                    if (new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_11.Convert.CopyValue().AToB(s, ref c)) {
                        // A clone of the converted entry is stored, not the temporary target
                        // itself.
                        IF.StatusInfoNS.StatusErrorInfo saveErrorInfo = ((IF.StatusInfoNS.StatusErrorInfo)c).Clone();
                        sequenceStatusInfo.ErrorInfoList.Add(saveErrorInfo);
                    }
                }
            }
        }
        #endregion
    }
}
