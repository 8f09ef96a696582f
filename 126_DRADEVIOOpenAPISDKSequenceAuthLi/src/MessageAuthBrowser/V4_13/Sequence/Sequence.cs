/*
 * Maps the SDK sequence operations onto MainControlManager message calls for this version. Each
 * SDK request is translated by a Convert parameter class, and the message-level status is folded
 * into an SDK StatusInfo by AddErrorInfo. A result starts with TotalStatus "1", only AddErrorInfo
 * can lower it, and responses are converted back only while it is still "1". Session state is the
 * single field m_Authkey: a non-empty key means IsLogin, the public Login sets it and the public
 * Logout clears it. The three user-settings operations reuse that key, or else open a temporary
 * login for the one call and log it out in a finally block.
 */
using System;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Sequence
{
    /// <summary>
    /// シーケンスクラスです。
    /// </summary>
    internal class Sequence : SequenceManager
    {
        #region 定数定義
        
        /// <summary>
        /// 未初期化エラーメッセージ(DeviceLoginSetting)
        /// </summary>
        private const string NOT_SET_DEVICE_LOGIN_SETTING = "DeviceCommunicationSetting.DeviceLoginSetting is not set. Set the DeviceCommunicationSetting.DeviceLoginSetting parameter and call InitDeviceCommunicationSetting method.";

        /// <summary>
        /// 未初期化エラーメッセージ(OperatorInfo) 
        /// </summary>
        private const string NOT_SET_OPERATOR_INFO = "DeviceCommunicationSetting.DeviceLoginSetting.OperatorInfo is not set. Set the DeviceCommunicationSetting.DeviceLoginSetting.OperatorInfo parameter and call InitDeviceCommunicationSetting method.";

        /// <summary>
        /// 未初期化エラーメッセージ(UserName) 
        /// </summary>
        private const string NOT_SET_USER_NAME = "DeviceCommunicationSetting.DeviceLoginSetting.OperatorInfo.UserName is not set. Set the DeviceCommunicationSetting.DeviceLoginSetting.OperatorInfo.UserName parameter and call InitDeviceCommunicationSetting method.";

        /// <summary>
        /// 未初期化エラーメッセージ(UserPassword) 
        /// </summary>
        private const string NOT_SET_USER_PASSWORD = "DeviceCommunicationSetting.DeviceLoginSetting.OperatorInfo.UserPassword is not set. Set the DeviceCommunicationSetting.DeviceLoginSetting.OperatorInfo.UserPassword parameter and call InitDeviceCommunicationSetting method.";

        /// <summary>
        /// 未初期化エラーメッセージ(DeviceLock) 
        /// </summary>
        private const string NOT_SET_DEVICE_LOCK = "DeviceCommunicationSetting.DeviceLoginSetting.DeviceLock is not set. Set the DeviceCommunicationSetting.DeviceLoginSetting.DeviceLock parameter and call InitDeviceCommunicationSetting method.";
        #endregion

        #region メンバー変数

        /// <summary>
        /// MainControlManager
        /// </summary>
        private OpenAPISDK.MessageAuthBrowser4_13Library.MainControlManager m_Main;

        /// <summary>
        /// AppReqExtLogin
        /// </summary>
        private OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppReqExtLoginNS.AppReqExtLogin m_AppReqExtLogin;

        /// <summary>
        /// AuthKey
        /// </summary>
        private string m_Authkey;
        #endregion

        /// <summary>
        /// Starts logged out and builds the login request once from deviceLoginSetting.
        /// deviceLoginSetting must not be null, because its members are read without a check.
        /// Missing values are not rejected here; Login(ref string) rejects them when a login is
        /// first attempted.
        /// </summary>
        public Sequence(OpenAPISDK.MessageAuthBrowser4_13Library.MainControlManager mainControlManager, OpenAPISDK.SequenceAuthLibrary.IF.Common.DeviceLoginSettingNS.DeviceLoginSetting deviceLoginSetting)
        {
            // The key must be empty, not null: IsLogin calls Equals on this field, so a null key
            // would throw instead of reading as logged out.
            m_Authkey = string.Empty;
            m_Main = mainControlManager;

            // AppReqExtLogin
            m_AppReqExtLogin = new OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppReqExtLoginNS.AppReqExtLogin();
            m_AppReqExtLogin.DeviceLock = deviceLoginSetting.DeviceLock;
            // Without OperatorInfo, the request's OperatorInfo is left as the new request object
            // has it. Login(ref string) throws NOT_SET_OPERATOR_INFO if that value is null.
            if (deviceLoginSetting.OperatorInfo != null)
            {
                m_AppReqExtLogin.OperatorInfo = new OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppReqExtLoginNS.OperatorInfo();
                m_AppReqExtLogin.OperatorInfo.UserName = deviceLoginSetting.OperatorInfo.UserName;
                m_AppReqExtLogin.OperatorInfo.UserPassword = deviceLoginSetting.OperatorInfo.UserPassword;
            }
        }

        /// <summary>
        /// GetDeviceInfoを実行します。
        /// </summary>
        /// <param name="deviceInfo">IP出力情報(NULL可))</param>
        /// <returns>Webサービスのレスポンスのステータス情報</returns>
        public override OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo GetDeviceInfo(ref OpenAPISDK.SequenceAuthLibrary.IF.DeviceInfoNS.DeviceInfo deviceInfo)
        {
            OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppReqExtGetDeviceInfoNS.AppReqExtGetDeviceInfo input = new OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppReqExtGetDeviceInfoNS.AppReqExtGetDeviceInfo();
            // The function version is read from the live settings on every call rather than
            // stored, so a change to FunctionVersionSetting applies from the next request on.
            input.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppResExtGetDeviceInfoNS.AppResExtGetDeviceInfo output = new OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppResExtGetDeviceInfoNS.AppResExtGetDeviceInfo();
            OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo result = new OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo();
            // "1" marks success. AddErrorInfo replaces it only when the message call reports a
            // status other than "1" together with an error list.
            result.TotalStatus = "1";

            this.AddErrorInfo(this.m_Main.AppReqExtGetDeviceInfo(input, ref output), ref result);

            // deviceInfo is replaced only on success; on failure the value the caller passed by
            // ref is left as it was.
            if (result.TotalStatus.Equals("1"))
            {
                deviceInfo = OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert.DeviceInfoParameter.ToResSdkIF(output);
            }

            return result;
        }

        /// <summary>
        /// Confirmを実行します。
        /// </summary>
        /// <param name="reqConfirm">Confirmの実行に使用する要求情報</param>
        /// <param name="resConfirm">Confirmの実行に使用する応答情報</param>
        /// <returns>Webサービスのレスポンスのステータス情報</returns>
        public override OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo Confirm(OpenAPISDK.SequenceAuthLibrary.IF.ReqConfirmNS.ReqConfirm reqConfirm, ref OpenAPISDK.SequenceAuthLibrary.IF.ResConfirmNS.ResConfirm resConfirm)
        {
            OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppReqExtConfirmNS.AppReqExtConfirm input = OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert.ConfirmParameter.ToReqMessage(reqConfirm);
            // The version is stamped after conversion, so it overwrites whatever FunctionVersion
            // ConfirmParameter.ToReqMessage produced.
            input.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppResExtConfirmNS.AppResExtConfirm output = new OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppResExtConfirmNS.AppResExtConfirm();
            OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo result = new OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo();
            result.TotalStatus = "1";

            this.AddErrorInfo(this.m_Main.AppReqExtConfirm(input, ref output), ref result);

            // resConfirm is overwritten only when the Confirm call left the status at "1".
            if (result.TotalStatus.Equals("1"))
            {
                resConfirm = OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert.ConfirmParameter.ToResSdkIF(output);
            }

            return result;
        }

        /// <summary>
        /// ChangeAuthenticationSettingを実行します。
        /// </summary>
        /// <param name="reqChangeAuthenticationSetting">ChangeAuthenticationSettingの実行に使用する要求情報</param>
        /// <returns>Webサービスのレスポンスのステータス情報</returns>
        public override OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo ChangeAuthenticationSetting(OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeAuthenticationSettingNS.ReqChangeAuthenticationSetting reqChangeAuthenticationSetting)
        {
            // Runs the temporary-login pattern shared by the user-settings operations: log in if
            // needed, call, then log out in finally.
            OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo result = new OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo();
            result.TotalStatus = "1";

            // Holds the key of a temporary session opened only for this call. It stays null when a
            // persistent session exists or the temporary login fails, and Logout(string) sends
            // nothing for a null key.
            string authKey = null;
            try
            {
                // SettingLogin実行
                if (!this.IsLogin)
                {
                    // The login writes into the local key, not m_Authkey, so IsLogin stays false
                    // for the whole call and the finally block takes the same branch. It can throw
                    // for incomplete login settings before any request is sent; finally then calls
                    // Logout(null), which does nothing.
                    this.AddErrorInfo(this.Login(ref authKey), ref result);
                }

                // ChangeAuthenticationSetting実行
                if (result.TotalStatus.Equals("1"))
                {
                    OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppReqExtChangeAuthenticationSettingNS.AppReqExtChangeAuthenticationSetting input = null;
                    input = OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert.ChangeAuthenticationSettingParameter.ToReqMessage(reqChangeAuthenticationSetting);
                    input.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
                    // A fresh OperatorInfo replaces any the converter produced, so the request
                    // carries only the session key chosen on the next line.
                    input.OperatorInfo = new OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppReqExtChangeAuthenticationSettingNS.OperatorInfo();
                    // Uses the persistent key when logged in, otherwise the temporary key obtained
                    // above. This block is skipped entirely if that login failed.
                    input.OperatorInfo.AuthKey = this.IsLogin ? this.m_Authkey : authKey;
                    OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppResExtChangeAuthenticationSettingNS.AppResExtChangeAuthenticationSetting output = new OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppResExtChangeAuthenticationSettingNS.AppResExtChangeAuthenticationSetting();

                    this.AddErrorInfo(this.m_Main.AppReqExtChangeAuthenticationSetting(input, ref output), ref result);
                }
                // The finally block still runs before control reaches the caller and passes the
                // temporary logout status to AddErrorInfo with this same result.
                return result;
            }
            finally
            {
                // SettingLogout実行
                if (!this.IsLogin) 
                {
                    // Only the temporary session is closed, so a session opened by Login()
                    // survives every settings call. Example: not logged in, login returns key K,
                    // the change call fails with "2" → result becomes "2" with its errors, and K
                    // is still logged out here.
                    this.AddErrorInfo(this.Logout(authKey), ref result);
                }
            }
        }

        /// <summary>
        /// ClearUserPropertiesを実行します。
        /// </summary>
        /// <param name="reqClearUserProperties">ClearUserPropertiesの実行に使用する要求情報</param>
        /// <returns>Webサービスのレスポンスのステータス情報</returns>
        public override OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo ClearUserProperties(OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.ReqClearUserProperties reqClearUserProperties)
        {
            // Same temporary-login pattern as ChangeAuthenticationSetting; the response is not
            // converted, so only the status reaches the caller.
            OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo result = new OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo();
            result.TotalStatus = "1";

            string authKey = null;
            try
            {
                // SettingLogin実行
                if (!this.IsLogin)
                {
                    this.AddErrorInfo(this.Login(ref authKey), ref result);
                }

                // ClearUserProperties実行
                if (result.TotalStatus.Equals("1"))
                {
                    OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppReqExtClearUserPropertiesNS.AppReqExtClearUserProperties input = null;
                    input = OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert.ClearUserPropertiesParameter.ToReqMessage(reqClearUserProperties);
                    input.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
                    input.OperatorInfo = new OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppReqExtClearUserPropertiesNS.OperatorInfo();
                    input.OperatorInfo.AuthKey = this.IsLogin ? this.m_Authkey : authKey;
                    OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppResExtClearUserPropertiesNS.AppResExtClearUserProperties output = new OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppResExtClearUserPropertiesNS.AppResExtClearUserProperties();

                    this.AddErrorInfo(this.m_Main.AppReqExtClearUserProperties(input, ref output), ref result);
                }
                return result;
            }
            finally
            {
                // SettingLogout実行
                if (!this.IsLogin)
                {
                    // Closes the temporary session only; a null key from a failed login sends
                    // nothing.
                    this.AddErrorInfo(this.Logout(authKey), ref result);
                }
            }
        }

        /// <summary>
        /// GetUserPropertiesを実行します。
        /// </summary>
        /// <param name="reqGetUserProperties">GetUserPropertiesの実行に使用する要求情報</param>
        /// <param name="resGetUserProperties">GetUserPropertiesの実行に使用する応答情報</param>
        /// <returns>Webサービスのレスポンスのステータス情報</returns>
        public override OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo GetUserProperties(OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserPropertiesNS.ReqGetUserProperties reqGetUserProperties, ref OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserPropertiesNS.ResGetUserProperties resGetUserProperties)
        {
            // Same temporary-login pattern, plus conversion of the response into
            // resGetUserProperties.
            OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo result = new OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo();
            result.TotalStatus = "1";

            string authKey = null;
            try
            {
                // SettingLogin実行
                if (!this.IsLogin)
                {
                    this.AddErrorInfo(this.Login(ref authKey), ref result);
                }

                // GetUserProperties実行
                if (result.TotalStatus.Equals("1"))
                {
                    OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppReqExtGetUserPropertiesNS.AppReqExtGetUserProperties input = null;
                    input = OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert.GetUserPropertiesParameter.ToReqMessage(reqGetUserProperties);
                    input.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
                    input.OperatorInfo = new OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppReqExtGetUserPropertiesNS.OperatorInfo();
                    // The same key choice as the conditional expression in the other settings
                    // calls.
                    if (this.IsLogin)
                    {
                        input.OperatorInfo.AuthKey = this.m_Authkey;
                    }
                    else
                    {
                        input.OperatorInfo.AuthKey = authKey;
                    }
                    OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppResExtGetUserPropertiesNS.AppResExtGetUserProperties output = new OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppResExtGetUserPropertiesNS.AppResExtGetUserProperties();

                    this.AddErrorInfo(this.m_Main.AppReqExtGetUserProperties(input, ref output), ref result);

                    // resGetUserProperties is filled only when both the login (if any) and the
                    // request left the status at "1". A failing logout in finally can still mark
                    // result failed after the output was already set.
                    if (result.TotalStatus.Equals("1"))
                    {
                        resGetUserProperties = OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert.GetUserPropertiesParameter.ToResSdkIF(output);
                    }
                }
                return result;
            }
            finally
            {
                // SettingLogout実行
                if (!this.IsLogin)
                {
                    this.AddErrorInfo(this.Logout(authKey), ref result);
                }
            }
        }

        /// <summary>
        /// ChangeScreenを実行します。
        /// </summary>
        /// <param name="reqChangeScreen">ChangeScreenに使用する要求情報</param>
        /// <returns>Webサービスのレスポンスのステータス情報</returns>
        public override OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo ChangeScreen(OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeScreenNS.ReqChangeScreen reqChangeScreen)
        {
            // The screen, cost-center and notification calls need no login or auth key. The filled
            // response object is discarded, so the caller receives only the status.
            OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppReqExtChangeScreenNS.AppReqExtChangeScreen input = OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert.ChangeScreenParameter.ToReqMessage(reqChangeScreen);
            input.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppResExtChangeScreenNS.AppResExtChangeScreen output = new OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppResExtChangeScreenNS.AppResExtChangeScreen();
            OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo result = new OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo();
            result.TotalStatus = "1";

            this.AddErrorInfo(this.m_Main.AppReqExtChangeScreen(input, ref output), ref result);
            return result;
        }

        /// <summary>
        /// CloseCostCenterResetScreenを実行します。
        /// </summary>
        /// <param name="reqCloseCostCenterResetScreen">CloseCostCenterResetScreenに使用する要求情報</param>
        /// <returns>Webサービスのレスポンスのステータス情報</returns>
        public override OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo CloseCostCenterResetScreen(OpenAPISDK.SequenceAuthLibrary.IF.ReqCloseCostCenterResetScreenNS.ReqCloseCostCenterResetScreen reqCloseCostCenterResetScreen)
        {
            // Same no-login, status-only pattern as ChangeScreen.
            OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppReqExtCloseCostCenterResetScreenNS.AppReqExtCloseCostCenterResetScreen input = OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert.CloseCostCenterResetScreenParameter.ToReqMessage(reqCloseCostCenterResetScreen);
            input.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppResExtCloseCostCenterResetScreenNS.AppResExtCloseCostCenterResetScreen output = new OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppResExtCloseCostCenterResetScreenNS.AppResExtCloseCostCenterResetScreen();
            OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo result = new OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo();
            result.TotalStatus = "1";

            this.AddErrorInfo(this.m_Main.AppReqExtCloseCostCenterResetScreen(input, ref output), ref result);
            return result;
        }

        /// <summary>
        /// Reset the cost center, ResetCostCenterを実行します。
        /// </summary>
        /// <param name="reqResetCostCenter">ResetCostCenterに使用する要求情報</param>
        /// <returns>Webサービスのレスポンスのステータス情報</returns>
        public override OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo ResetCostCenter(OpenAPISDK.SequenceAuthLibrary.IF.ReqResetCostCenterNS.ReqResetCostCenter reqResetCostCenter)
        {
            // Same no-login, status-only pattern as ChangeScreen.
            OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppReqExtResetCostCenterNS.AppReqExtResetCostCenter input = OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert.ResetCostCenterParameter.ToReqMessage(reqResetCostCenter);
            input.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppResExtResetCostCenterNS.AppResExtResetCostCenter output = new OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppResExtResetCostCenterNS.AppResExtResetCostCenter();
            OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo result = new OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo();
            result.TotalStatus = "1";

            this.AddErrorInfo(this.m_Main.AppReqExtResetCostCenter(input, ref output), ref result);
            return result;
        }

        /// <summary>
        /// Authentication completion notice, NotifyAuthenticateを実行します。
        /// </summary>
        /// <param name="reqNotifyAuthenticate">NotifyAuthenticateに使用する要求情報</param>
        /// <returns>Webサービスのレスポンスのステータス情報</returns>
        public override OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo NotifyAuthenticate(OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyAuthenticateNS.ReqNotifyAuthenticate reqNotifyAuthenticate)
        {
            OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppReqExtNotifyAuthenticateNS.AppReqExtNotifyAuthenticate input = null;
            // Same no-login, status-only pattern; the converted request gets only the version
            // added.
            input = OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert.NotifyAuthenticateParameter.ToReqMessage(reqNotifyAuthenticate);
            input.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppResExtNotifyAuthenticateNS.AppResExtNotifyAuthenticate output = new OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppResExtNotifyAuthenticateNS.AppResExtNotifyAuthenticate();
            OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo result = new OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo();
            result.TotalStatus = "1";

            this.AddErrorInfo(this.m_Main.AppReqExtNotifyAuthenticate(input, ref output), ref result);

            return result;
        }

        /// <summary>
        /// Authentication logout, UserLogoutを実行します。
        /// </summary>
        /// <param name="reqUserLogout">UserLogoutに使用する要求情報</param>
        /// <returns>Webサービスのレスポンスのステータス情報</returns>
        public override OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo UserLogout(OpenAPISDK.SequenceAuthLibrary.IF.ReqUserLogoutNS.ReqUserLogout reqUserLogout)
        {
            // This call goes through the UserLogout message, not Logout(string). It neither reads
            // nor clears m_Authkey, so IsLogin is unchanged by it.
            OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppReqExtUserLogoutNS.AppReqExtUserLogout input = OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert.UserLogoutParameter.ToReqMessage(reqUserLogout);
            input.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppResExtUserLogoutNS.AppResExtUserLogout output = new OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppResExtUserLogoutNS.AppResExtUserLogout();
            OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo result = new OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo();
            result.TotalStatus = "1";

            this.AddErrorInfo(this.m_Main.AppReqExtUserLogout(input, ref output), ref result);
            return result;
        }

        /// <summary>
        /// Loginを実行します。
        /// </summary>
        /// <returns>Webサービスのレスポンスのステータス情報</returns>
        public override OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo Login()
        {
            // Opens the persistent session. An existing one is logged out first, so only one key
            // is held at a time.
            OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo result = new OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo();
            result.TotalStatus = "1";

            if (this.IsLogin)
            {
                this.AddErrorInfo(Logout(this.m_Authkey), ref result);
                // Only status "2" aborts here, keeping the old key so IsLogin stays true. Any
                // other outcome goes on to clear the key and log in again.
                if (result.TotalStatus == "2")
                {
                    return result;
                }

                // The old key is cleared before the new login so that, if the login fails, IsLogin
                // reports false rather than keeping the stale key.
                this.m_Authkey = string.Empty;
            }

            // Passing the field by ref stores the new key directly on success. Example: empty key,
            // login returns "1" with key K → m_Authkey becomes K and IsLogin becomes true. On
            // failure the field stays empty and the errors are in result. Incomplete settings
            // throw SDKLibraryInvalidOperationException instead.
            this.AddErrorInfo(this.Login(ref m_Authkey), ref result);

            return result;
        }

        /// <summary>
        /// Logoutを実行します。
        /// </summary>
        /// <returns>Webサービスのレスポンスのステータス情報</returns>
        public override OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo Logout()
        {
            OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo result = new OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo();
            result.TotalStatus = "1";

            // Not being logged in counts as success, and no request is sent.
            if (!this.IsLogin) 
            {
                result.TotalStatus = "1";
                return result;
            }

            this.AddErrorInfo(this.Logout(this.m_Authkey), ref result);
            // The key is kept when the logout fails, so IsLogin stays true and Logout can be
            // called again.
            if (result.TotalStatus == "1")
            {
                this.m_Authkey = string.Empty;
            }

            return result;
        }

        /// <summary>
        /// ログイン処理を行います。
        /// </summary>
        /// <param name="authKey">認件キー</param>
        /// <returns>可否情報</returns>
        private OpenAPISDK.MessageAuthBrowser4_13Library.IF.StatusInfoNS.StatusInfo Login(ref string authKey)
        {
            // The settings are checked in a fixed order and the first missing one throws, so the
            // caller gets an exception rather than a StatusInfo. Example: OperatorInfo present but
            // UserName null → NOT_SET_USER_NAME is thrown and no request is sent.
            if (this.m_AppReqExtLogin == null)
            {
                throw new OpenAPISDK.CommonLibrary.SDKLibraryInvalidOperationException(NOT_SET_DEVICE_LOGIN_SETTING);
            }

            if (this.m_AppReqExtLogin.OperatorInfo == null)
            {
                throw new OpenAPISDK.CommonLibrary.SDKLibraryInvalidOperationException(NOT_SET_OPERATOR_INFO);
            }

            if (this.m_AppReqExtLogin.OperatorInfo.UserName == null)
            {
                throw new OpenAPISDK.CommonLibrary.SDKLibraryInvalidOperationException(NOT_SET_USER_NAME);
            }

            if (this.m_AppReqExtLogin.OperatorInfo.UserPassword == null)
            {
                throw new OpenAPISDK.CommonLibrary.SDKLibraryInvalidOperationException(NOT_SET_USER_PASSWORD);
            }

            if (this.m_AppReqExtLogin.DeviceLock == null)
            {
                throw new OpenAPISDK.CommonLibrary.SDKLibraryInvalidOperationException(NOT_SET_DEVICE_LOCK);
            }

            // The version is stamped on the stored request on every login, because the same
            // request object is reused.
            this.m_AppReqExtLogin.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
           
            OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppResExtLoginNS.AppResExtLogin appResExtLogin = new OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppResExtLoginNS.AppResExtLogin();
            OpenAPISDK.MessageAuthBrowser4_13Library.IF.StatusInfoNS.StatusInfo statusInfo = this.m_Main.AppReqExtLogin(this.m_AppReqExtLogin, ref appResExtLogin);
            // authKey is written only on status "1"; otherwise the caller's variable keeps its
            // value, null for temporary logins and empty for Login(). On success the response's
            // OperatorInfo is read without a null check.
            if (statusInfo.TotalStatus == "1")
            {
                authKey = appResExtLogin.OperatorInfo.AuthKey;
            }

            // The message-level status is returned unchanged; callers fold it in with
            // AddErrorInfo.
            return statusInfo;

        }

        /// <summary>
        /// ログアウト処理を行います。
        /// </summary>
        /// <param name="authKey">認件キー</param>
        /// <returns>可否情報</returns>
        private OpenAPISDK.MessageAuthBrowser4_13Library.IF.StatusInfoNS.StatusInfo Logout(string authKey)
        {
            // A null key means no session was opened. Returning null makes AddErrorInfo leave the
            // caller's status untouched.
            if (authKey == null)
            {
                return null;
            }

            OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppReqExtLogoutNS.AppReqExtLogout request = new OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppReqExtLogoutNS.AppReqExtLogout();
            OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppResExtLogoutNS.AppResExtLogout response = new OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppResExtLogoutNS.AppResExtLogout();

            request.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            // Only the version and the key are sent; the response object is discarded, so the
            // caller gets just the status.
            request.OperatorInfo = new OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppReqExtLogoutNS.OperatorInfo();
            request.OperatorInfo.AuthKey = authKey;
     
            return this.m_Main.AppReqExtLogout(request, ref response);
        }

        /// <summary>
        /// エラー情報を設定する。
        /// </summary>
        /// <param name="messageStatusInfo">Messageのステータス情報</param>
        /// <param name="sequenceStatusInfo">ステータス情報</param>
        private void AddErrorInfo(OpenAPISDK.MessageAuthBrowser4_13Library.IF.StatusInfoNS.StatusInfo messageStatusInfo, ref OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo sequenceStatusInfo)
        {
            // A null status, as returned by Logout(string) for a null key, adds nothing.
            if (messageStatusInfo != null)
            {
                // All three conditions are required: a status other than "1" without an error list
                // leaves sequenceStatusInfo unchanged, its TotalStatus included.
                if (messageStatusInfo.TotalStatus != "1"
                    && messageStatusInfo.ErrorInfoList != null
                    && messageStatusInfo.ErrorInfoList.StatusErrorInfo != null)
                {
                    // The latest failing status overwrites any earlier one while errors
                    // accumulate, so a failed login and a failed logout in one call both appear in
                    // the list.
                    sequenceStatusInfo.TotalStatus = messageStatusInfo.TotalStatus;
                    // The list is created on the first error, so a result that never failed keeps
                    // whatever ErrorInfoList it started with.
                    if (sequenceStatusInfo.ErrorInfoList == null)
                    {
                        sequenceStatusInfo.ErrorInfoList = new OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.ErrorInfoList();
                    }
                    foreach (OpenAPISDK.MessageAuthBrowser4_13Library.IF.StatusInfoNS.StatusErrorInfo statusErrorInfo in messageStatusInfo.ErrorInfoList.StatusErrorInfo)
                    {
                        Object input = statusErrorInfo;
                        Object output = new OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo();
                        // CopyValue.AToB copies each message-level error into an SDK
                        // StatusErrorInfo. Entries for which it returns false are skipped, so the
                        // list can hold fewer errors than were reported.
                        if (new SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert.CopyValue().AToB(input, ref output))
                        {
                            // A clone of the copied object is added, not the object itself.
                            OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo result = ((OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo)output).Clone();
                            sequenceStatusInfo.ErrorInfoList.Add(result);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ログインの状態を取得する。
        /// </summary>
        public override bool IsLogin
        {
            get 
            {
                // Logged in means a non-empty key. Equals throws if the field is null, so
                // m_Authkey must never be set to null.
                if (!this.m_Authkey.Equals(string.Empty))
                {
                    return true;
                
                }
                return false;
            }
        }
    }
}
