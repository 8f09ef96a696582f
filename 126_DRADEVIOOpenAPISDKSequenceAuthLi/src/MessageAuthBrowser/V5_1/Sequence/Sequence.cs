/*
 * Carries out SDK-level device operations for the browser message library. Each SDK request is
 * converted into a message request and stamped with the configured FunctionVersion. It is then
 * sent through the MainControlManager, and the returned status is folded into an SDK StatusInfo.
 * Session state lives in m_Authkey, where an empty string means no session; the public Login and
 * Logout methods open and close that stored session. Operations that need a key use the stored one
 * when a session is open; otherwise they log in for that call alone and log out again in a finally
 * block. Every operation that returns StatusInfo starts at TotalStatus "1" and relies on
 * AddErrorInfo to change it.
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_1.Sequence
{
    /// <summary>
    /// Overrides the SequenceManager operations. The only per-instance state is the manager, the
    /// login request built once in the constructor, and the session key.
    /// </summary>
    class Sequence:SequenceManager
    {
        /// <summary>
        /// 設定ファイルにログインデバイス情報の記述がない場合のエラーメッセージ
        /// </summary>
        private const string NOT_SET_DEVICE_LOGIN_SETTING = "DeviceCommunicationSetting.DeviceLoginSetting is not set. " +
                                                            "Set the DeviceCommunicationSetting.DeviceLoginSetting parameter and call InitDeviceCommunicationSetting method.";
        /// <summary>
        /// ログイン情報の記述がない場合のエラーメッセージ
        /// </summary>
        private const string NOT_SET_OPERATOR_INFO = "DeviceCommunicationSetting.DeviceLoginSetting.OperatorInfo is not set. " +
                                                     "Set the DeviceCommunicationSetting.DeviceLoginSetting.OperatorInfo parameter and call InitDeviceCommunicationSetting method.";
        /// <summary>
        /// ユーザ名の記述がない場合のエラーメッセージ
        /// </summary>
        private const string NOT_SET_USER_NAME = "DeviceCommunicationSetting.DeviceLoginSetting.OperatorInfo.UserName is not set. " +
                                                 "Set the DeviceCommunicationSetting.DeviceLoginSetting.OperatorInfo.UserName parameter and call InitDeviceCommunicationSetting method.";
        /// <summary>
        /// ユーザパスワードの記述がない場合のエラーメッセージ
        /// </summary>
        private const string NOT_SET_USER_PASSWORD = "DeviceCommunicationSetting.DeviceLoginSetting.OperatorInfo.UserPassword is not set. " +
                                                     "Set the DeviceCommunicationSetting.DeviceLoginSetting.OperatorInfo.UserPassword parameter and call InitDeviceCommunicationSetting method.";
        /// <summary>
        /// デバイスロックの記述がない場合のエラーメッセージ
        /// </summary>
        private const string NOT_SET_DEVICE_LOCK = "DeviceCommunicationSetting.DeviceLoginSetting.DeviceLock is not set. " +
                                                   "Set the DeviceCommunicationSetting.DeviceLoginSetting.DeviceLock parameter and call InitDeviceCommunicationSetting method.";
        /// <summary>
        /// MainControlManagerインスタンスを格納するフィールド
        /// </summary>
        private MessageAuthBrowser5_1Library.MainControlManager m_Main = null;
        /// <summary>
        /// AppReqExtLogin情報を格納するフィールド
        /// </summary>
        private MessageAuthBrowser5_1Library.IF.AppReqExtLoginNS.AppReqExtLogin m_AppReqExtLogin;
        /// <summary>
        /// 認証キー情報を格納するフィールド
        /// </summary>
        private string m_Authkey = string.Empty;

        /// <summary>
        /// Copies only DeviceLock and, when present, the user name and password into the reusable
        /// login request. If deviceLoginSetting.OperatorInfo is null, the request's OperatorInfo
        /// stays unset, and the first login attempt throws NOT_SET_OPERATOR_INFO.
        /// deviceLoginSetting itself must not be null, because DeviceLock is read from it
        /// unconditionally.
        /// </summary>
        public Sequence(MessageAuthBrowser5_1Library.MainControlManager mainControlManager, SequenceAuthLibrary.IF.Common.DeviceLoginSettingNS.DeviceLoginSetting deviceLoginSetting)
        {
            this.m_Main = mainControlManager;

            //IF作成
            this.m_AppReqExtLogin = new MessageAuthBrowser5_1Library.IF.AppReqExtLoginNS.AppReqExtLogin();
            //変更が出来ない値は初期設定
            this.m_AppReqExtLogin.DeviceLock = deviceLoginSetting.DeviceLock;

            // Without this guard, a setting with no OperatorInfo would fail here with a null
            // reference instead of producing the descriptive error at login time.
            if (deviceLoginSetting.OperatorInfo != null)
            {
                this.m_AppReqExtLogin.OperatorInfo = new MessageAuthBrowser5_1Library.IF.AppReqExtLoginNS.OperatorInfo();
                this.m_AppReqExtLogin.OperatorInfo.UserName = deviceLoginSetting.OperatorInfo.UserName;
                this.m_AppReqExtLogin.OperatorInfo.UserPassword = deviceLoginSetting.OperatorInfo.UserPassword;
            }
        }

        /// <summary>
        /// The ref deviceInfo is replaced with the converted response only when the status is still
        /// "1" after the call. On failure the caller's object is left untouched.
        /// </summary>
        public override SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo GetDeviceInfo(ref SequenceAuthLibrary.IF.DeviceInfoNS.DeviceInfo deviceInfo)
        {
            MessageAuthBrowser5_1Library.IF.AppReqExtGetDeviceInfoNS.AppReqExtGetDeviceInfo appReqExtGetDeviceInfo = new MessageAuthBrowser5_1Library.IF.AppReqExtGetDeviceInfoNS.AppReqExtGetDeviceInfo();
            // FunctionVersion is read from the manager's settings on every call, so a changed
            // setting applies to the next request without rebuilding this object.
            appReqExtGetDeviceInfo.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            MessageAuthBrowser5_1Library.IF.AppResExtGetDeviceInfoNS.AppResExtGetDeviceInfo appResExtGetDeviceInfo = new MessageAuthBrowser5_1Library.IF.AppResExtGetDeviceInfoNS.AppResExtGetDeviceInfo();
            SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo sequenceStatusInfo = new IF.StatusInfoNS.StatusInfo();
            // Starting at "1" means success unless AddErrorInfo finds a failed device status that
            // carries an error list.
            sequenceStatusInfo.TotalStatus = "1";

            //REST呼出
            AddErrorInfo(this.m_Main.AppReqExtGetDeviceInfo(appReqExtGetDeviceInfo, ref appResExtGetDeviceInfo), ref sequenceStatusInfo);

            if (sequenceStatusInfo.TotalStatus.Equals("1"))
            {
                //返却用Class作成
                deviceInfo = Convert.DeviceInfoParameter.ToResSdkIF(appResExtGetDeviceInfo);
            }

            return sequenceStatusInfo;
        }

        /// <summary>
        /// Same shape as GetDeviceInfo. The request is converted first, and the response is
        /// converted back into resConfirm only if the status is still "1".
        /// </summary>
        public override SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo Confirm(SequenceAuthLibrary.IF.ReqConfirmNS.ReqConfirm reqConfirm, ref SequenceAuthLibrary.IF.ResConfirmNS.ResConfirm resConfirm)
        {
            //Confirm --> パラメタ変換
            MessageAuthBrowser5_1Library.IF.AppReqExtConfirmNS.AppReqExtConfirm appReqExtConfirm = Convert.ConfirmParameter.ToReqMessage(reqConfirm);
            appReqExtConfirm.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            MessageAuthBrowser5_1Library.IF.AppResExtConfirmNS.AppResExtConfirm appResExtConfirm = new MessageAuthBrowser5_1Library.IF.AppResExtConfirmNS.AppResExtConfirm();
            SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo sequenceStatusInfo = new IF.StatusInfoNS.StatusInfo();
            sequenceStatusInfo.TotalStatus = "1";

            //REST呼出
            AddErrorInfo(this.m_Main.AppReqExtConfirm(appReqExtConfirm, ref appResExtConfirm), ref sequenceStatusInfo);

            if (sequenceStatusInfo.TotalStatus.Equals("1"))
            {
                //Confirm --> パラメタ変換
                resConfirm = Convert.ConfirmParameter.ToResSdkIF(appResExtConfirm);
            }

            return sequenceStatusInfo;
        }

        /// <summary>
        /// If no session is open, a temporary login is made just for this call, and the finally
        /// block logs it out again. With an open session, OperatorInfo.AuthKey is sent as the
        /// stored session key.
        /// </summary>
        public override SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo ChangeAuthenticationSetting(SequenceAuthLibrary.IF.ReqChangeAuthenticationSettingNS.ReqChangeAuthenticationSetting reqChangeAuthenticationSetting)
        {
            IF.StatusInfoNS.StatusInfo sequenceStatusInfo = new IF.StatusInfoNS.StatusInfo();
            sequenceStatusInfo.TotalStatus = "1";
            string authKey = null;

            // The finally block runs after the return value is chosen. So a logout for a temporary
            // session still happens if the device call or the request conversion throws.
            try
            {
                //ログインしていない場合は、ログイン行う。
                if (!this.IsLogin)
                {
                    //Login
                    AddErrorInfo(this.Login(ref authKey), ref sequenceStatusInfo);
                }

                // If the temporary login reported a failure with errors, AddErrorInfo has set a
                // status other than "1", and the operation itself is skipped.
                if (sequenceStatusInfo.TotalStatus.Equals("1"))
                {
                    //処理実行
                    MessageAuthBrowser5_1Library.IF.AppReqExtChangeAuthenticationSettingNS.AppReqExtChangeAuthenticationSetting appReqExtChangeAuthenticationSetting = null;
                    //ChangeAuthenticationSetting --> パラメタ変換
                    appReqExtChangeAuthenticationSetting = Convert.ChangeAuthenticationSettingParameter.ToReqMessage(reqChangeAuthenticationSetting);
                    appReqExtChangeAuthenticationSetting.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
                    // OperatorInfo is created fresh here rather than taken from the converted
                    // request, so any operator data in reqChangeAuthenticationSetting is not sent.
                    appReqExtChangeAuthenticationSetting.OperatorInfo = new MessageAuthBrowser5_1Library.IF.AppReqExtChangeAuthenticationSettingNS.OperatorInfo();
                    appReqExtChangeAuthenticationSetting.OperatorInfo.AuthKey = this.IsLogin ? this.m_Authkey : authKey;
                    MessageAuthBrowser5_1Library.IF.AppResExtChangeAuthenticationSettingNS.AppResExtChangeAuthenticationSetting appResExtChangeAuthenticationSetting = new MessageAuthBrowser5_1Library.IF.AppResExtChangeAuthenticationSettingNS.AppResExtChangeAuthenticationSetting();

                    //REST呼出
                    AddErrorInfo(this.m_Main.AppReqExtChangeAuthenticationSetting(appReqExtChangeAuthenticationSetting, ref appResExtChangeAuthenticationSetting), ref sequenceStatusInfo);
                }

                return sequenceStatusInfo;
            }
            finally
            {
                //ログアウトしていない場合は、ログアウト行う。
                if (!this.IsLogin)
                {
                    //Logout
                    AddErrorInfo(this.Logout(authKey), ref sequenceStatusInfo);
                }
            }
        }

        /// <summary>
        /// Follows the same temporary login and logout pattern as ChangeAuthenticationSetting. With
        /// an open session the key sent is m_Authkey.
        /// </summary>
        public override SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo ClearUserProperties(SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.ReqClearUserProperties reqClearUserProperties)
        {
            IF.StatusInfoNS.StatusInfo sequenceStatusInfo = new IF.StatusInfoNS.StatusInfo();
            sequenceStatusInfo.TotalStatus = "1";
            string authKey = null;

            try
            {
                //ログインしていない場合は、ログイン行う。
                if (!this.IsLogin)
                {
                    //Login
                    AddErrorInfo(this.Login(ref authKey), ref sequenceStatusInfo);
                }

                // Gated the same way as in ChangeAuthenticationSetting, so a failed temporary
                // login skips the clear request.
                if (sequenceStatusInfo.TotalStatus.Equals("1"))
                {
                    //処理実行
                    MessageAuthBrowser5_1Library.IF.AppReqExtClearUserPropertiesNS.AppReqExtClearUserProperties appReqExtClearUserProperties = null;
                    //ClearUserProperties --> パラメタ変換
                    appReqExtClearUserProperties = Convert.ClearUserPropertiesParameter.ToReqMessage(reqClearUserProperties);
                    appReqExtClearUserProperties.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
                    // As in the other session-scoped calls, OperatorInfo is built here and carries
                    // only the authentication key.
                    appReqExtClearUserProperties.OperatorInfo = new MessageAuthBrowser5_1Library.IF.AppReqExtClearUserPropertiesNS.OperatorInfo();
                    appReqExtClearUserProperties.OperatorInfo.AuthKey = this.IsLogin ? this.m_Authkey : authKey;
                    MessageAuthBrowser5_1Library.IF.AppResExtClearUserPropertiesNS.AppResExtClearUserProperties appResExtClearUserProperties = new MessageAuthBrowser5_1Library.IF.AppResExtClearUserPropertiesNS.AppResExtClearUserProperties();

                    //REST呼出
                    AddErrorInfo(this.m_Main.AppReqExtClearUserProperties(appReqExtClearUserProperties, ref appResExtClearUserProperties), ref sequenceStatusInfo);
                }

                return sequenceStatusInfo;
            }
            finally
            {
                //ログアウトしていない場合は、ログアウト行う。
                if (!this.IsLogin)
                {
                    //Logout
                    AddErrorInfo(this.Logout(authKey), ref sequenceStatusInfo);
                }
            }
        }

        /// <summary>
        /// Like the other session-scoped calls, this one sends the stored session key when
        /// already logged in and the temporary key otherwise. resGetUserProperties is assigned only
        /// when the device call succeeds.
        /// </summary>
        public override SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo GetUserProperties(
            SequenceAuthLibrary.IF.ReqGetUserPropertiesNS.ReqGetUserProperties reqGetUserProperties,
            ref SequenceAuthLibrary.IF.ResGetUserPropertiesNS.ResGetUserProperties resGetUserProperties)
        {
            IF.StatusInfoNS.StatusInfo sequenceStatusInfo = new IF.StatusInfoNS.StatusInfo();
            sequenceStatusInfo.TotalStatus = "1";
            string authKey = null;

            try
            {
                //ログインしていない場合は、ログイン行う。
                if (!this.IsLogin)
                {
                    //Login
                    AddErrorInfo(this.Login(ref authKey), ref sequenceStatusInfo);
                }

                if (sequenceStatusInfo.TotalStatus.Equals("1"))
                {
                    //処理実行
                    MessageAuthBrowser5_1Library.IF.AppReqExtGetUserPropertiesNS.AppReqExtGetUserProperties appReqExtGetUserProperties = null;
                    //GetUserProperties --> パラメタ変換
                    appReqExtGetUserProperties = Convert.GetUserPropertiesParameter.ToReqMessage(reqGetUserProperties);
                    appReqExtGetUserProperties.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
                    appReqExtGetUserProperties.OperatorInfo = new MessageAuthBrowser5_1Library.IF.AppReqExtGetUserPropertiesNS.OperatorInfo();
                    if (this.IsLogin)
                    {
                        appReqExtGetUserProperties.OperatorInfo.AuthKey = this.m_Authkey;
                    }
                    else
                    {
                        appReqExtGetUserProperties.OperatorInfo.AuthKey = authKey;
                    }
                    MessageAuthBrowser5_1Library.IF.AppResExtGetUserPropertiesNS.AppResExtGetUserProperties appResExtGetUserProperties = new MessageAuthBrowser5_1Library.IF.AppResExtGetUserPropertiesNS.AppResExtGetUserProperties();

                    //REST呼出
                    AddErrorInfo(this.m_Main.AppReqExtGetUserProperties(appReqExtGetUserProperties, ref appResExtGetUserProperties), ref sequenceStatusInfo);

                    // This second check uses the status after the device call, so a failed
                    // GetUserProperties leaves the caller's resGetUserProperties as it was.
                    if (sequenceStatusInfo.TotalStatus.Equals("1"))
                    {
                        //GetUserProperties --> パラメタ変換
                        resGetUserProperties = SequenceAuthLibrary.MessageAuthBrowser.V5_1.Convert.GetUserPropertiesParameter.ToResSdkIF(appResExtGetUserProperties);
                    }
                }

                return sequenceStatusInfo;
            }
            finally
            {
                //ログアウトしていない場合は、ログアウト行う。
                if (!this.IsLogin)
                {
                    //Logout
                    AddErrorInfo(this.Logout(authKey), ref sequenceStatusInfo);
                }
            }
        }

        /// <summary>
        /// ChangeScreen, CloseCostCenterResetScreen, ResetCostCenter, NotifyAuthenticate and
        /// UserLogout all send their converted request without any login handling or key. They
        /// return only the status; the response objects are filled by the manager but not passed
        /// back.
        /// </summary>
        public override SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo ChangeScreen(SequenceAuthLibrary.IF.ReqChangeScreenNS.ReqChangeScreen reqChangeScreen)
        {
            MessageAuthBrowser5_1Library.IF.AppReqExtChangeScreenNS.AppReqExtChangeScreen appReqExtChangeScreen = Convert.ChangeScreenParameter.ToReqMessage(reqChangeScreen);
            appReqExtChangeScreen.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            MessageAuthBrowser5_1Library.IF.AppResExtChangeScreenNS.AppResExtChangeScreen appResExtChangeScreen = new MessageAuthBrowser5_1Library.IF.AppResExtChangeScreenNS.AppResExtChangeScreen();
            SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo sequenceStatusInfo = new IF.StatusInfoNS.StatusInfo();
            sequenceStatusInfo.TotalStatus = "1";

            //REST呼出
            AddErrorInfo(this.m_Main.AppReqExtChangeScreen(appReqExtChangeScreen, ref appResExtChangeScreen), ref sequenceStatusInfo);

            return sequenceStatusInfo;
        }

        public override SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo CloseCostCenterResetScreen(SequenceAuthLibrary.IF.ReqCloseCostCenterResetScreenNS.ReqCloseCostCenterResetScreen reqCloseCostCenterResetScreen)
        {
            MessageAuthBrowser5_1Library.IF.AppReqExtCloseCostCenterResetScreenNS.AppReqExtCloseCostCenterResetScreen appReqExtCloseCostCenterResetScreen = Convert.CloseCostCenterResetScreenParameter.ToReqMessage(reqCloseCostCenterResetScreen);
            appReqExtCloseCostCenterResetScreen.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            MessageAuthBrowser5_1Library.IF.AppResExtCloseCostCenterResetScreenNS.AppResExtCloseCostCenterResetScreen appResExtCloseCostCenterResetScreen = new MessageAuthBrowser5_1Library.IF.AppResExtCloseCostCenterResetScreenNS.AppResExtCloseCostCenterResetScreen();
            SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo sequenceStatusInfo = new IF.StatusInfoNS.StatusInfo();
            sequenceStatusInfo.TotalStatus = "1";

            //REST呼出
            AddErrorInfo(this.m_Main.AppReqExtCloseCostCenterResetScreen(appReqExtCloseCostCenterResetScreen, ref appResExtCloseCostCenterResetScreen), ref sequenceStatusInfo);

            return sequenceStatusInfo;
        }

        public override SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo ResetCostCenter(SequenceAuthLibrary.IF.ReqResetCostCenterNS.ReqResetCostCenter reqResetCostCenter)
        {
            MessageAuthBrowser5_1Library.IF.AppReqExtResetCostCenterNS.AppReqExtResetCostCenter appReqExtResetCostCenter = Convert.ResetCostCenterParameter.ToReqMessage(reqResetCostCenter);
            appReqExtResetCostCenter.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            MessageAuthBrowser5_1Library.IF.AppResExtResetCostCenterNS.AppResExtResetCostCenter appResExtResetCostCenter = new MessageAuthBrowser5_1Library.IF.AppResExtResetCostCenterNS.AppResExtResetCostCenter();
            SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo sequenceStatusInfo = new IF.StatusInfoNS.StatusInfo();
            sequenceStatusInfo.TotalStatus = "1";

            //REST呼出
            AddErrorInfo(this.m_Main.AppReqExtResetCostCenter(appReqExtResetCostCenter, ref appResExtResetCostCenter), ref sequenceStatusInfo);

            return sequenceStatusInfo;
        }

        public override SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo NotifyAuthenticate(SequenceAuthLibrary.IF.ReqNotifyAuthenticateNS.ReqNotifyAuthenticate reqNotifyAuthenticate)
        {
            MessageAuthBrowser5_1Library.IF.AppReqExtNotifyAuthenticateNS.AppReqExtNotifyAuthenticate appReqExtNotifyAuthenticate = null;
            //NotifyAuthenticate --> パラメタ変換
            appReqExtNotifyAuthenticate = Convert.NotifyAuthenticateParameter.ToReqMessage(reqNotifyAuthenticate);
            appReqExtNotifyAuthenticate.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            MessageAuthBrowser5_1Library.IF.AppResExtNotifyAuthenticateNS.AppResExtNotifyAuthenticate appResExtNotifyAuthenticate = new MessageAuthBrowser5_1Library.IF.AppResExtNotifyAuthenticateNS.AppResExtNotifyAuthenticate();
            IF.StatusInfoNS.StatusInfo sequenceStatusInfo = new IF.StatusInfoNS.StatusInfo();
            sequenceStatusInfo.TotalStatus = "1";

            //REST呼出
            AddErrorInfo(this.m_Main.AppReqExtNotifyAuthenticate(appReqExtNotifyAuthenticate, ref appResExtNotifyAuthenticate), ref sequenceStatusInfo);

            return sequenceStatusInfo;
        }

        /// <summary>
        /// This sends the message library's user logout request. It does not touch m_Authkey, so
        /// the session tracked by IsLogin stays open; the parameterless Logout clears it.
        /// </summary>
        public override SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo UserLogout(SequenceAuthLibrary.IF.ReqUserLogoutNS.ReqUserLogout reqUserLogout)
        {
            //UserLogout --> パラメタ変換
            MessageAuthBrowser5_1Library.IF.AppReqExtUserLogoutNS.AppReqExtUserLogout appReqExtUserLogout = Convert.UserLogoutParameter.ToReqMessage(reqUserLogout);
            appReqExtUserLogout.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            MessageAuthBrowser5_1Library.IF.AppResExtUserLogoutNS.AppResExtUserLogout appResExtUserLogout = new MessageAuthBrowser5_1Library.IF.AppResExtUserLogoutNS.AppResExtUserLogout();
            IF.StatusInfoNS.StatusInfo sequenceStatusInfo = new IF.StatusInfoNS.StatusInfo();
            sequenceStatusInfo.TotalStatus = "1";

            //REST呼出
            AddErrorInfo(this.m_Main.AppReqExtUserLogout(appReqExtUserLogout, ref appResExtUserLogout), ref sequenceStatusInfo);

            return sequenceStatusInfo;
        }

        /// <summary>
        /// If a session is already open, it is closed first, and a fresh key is obtained. For
        /// example, with m_Authkey "k1", a successful logout clears it, and a successful login
        /// stores the new key.
        /// </summary>
        public override SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo Login()
        {
            IF.StatusInfoNS.StatusInfo sequenceStatusInfo = new IF.StatusInfoNS.StatusInfo();
            sequenceStatusInfo.TotalStatus = "1";

            if (this.IsLogin)
            {
                AddErrorInfo(this.Logout(this.m_Authkey), ref sequenceStatusInfo);
                // Only status "2" stops here, and the old key is kept. Any other result clears the
                // key and proceeds to a new login.
                if (sequenceStatusInfo.TotalStatus == "2")
                {
                    return sequenceStatusInfo;
                }
                this.m_Authkey = string.Empty;
            }

            // Passing m_Authkey by ref lets the private Login write the new key straight into the
            // field. Because it writes only on success, a failed login leaves m_Authkey empty and
            // IsLogin false.
            AddErrorInfo(this.Login(ref m_Authkey), ref sequenceStatusInfo);

            return sequenceStatusInfo;
        }
        /// <summary>
        /// Logging out with no open session is treated as success and makes no device call.
        /// </summary>
        public override SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo Logout()
        {
            IF.StatusInfoNS.StatusInfo sequenceStatusInfo = new IF.StatusInfoNS.StatusInfo();
            sequenceStatusInfo.TotalStatus = "1";
            if (!this.IsLogin)
            {
                sequenceStatusInfo.TotalStatus = "1";
                return sequenceStatusInfo;
            }

            AddErrorInfo(this.Logout(this.m_Authkey), ref sequenceStatusInfo);
            // The key is cleared only when the device accepted the logout; on failure the session
            // is still considered open.
            if (sequenceStatusInfo.TotalStatus == "1")
            {
                this.m_Authkey = string.Empty;
            }

            return sequenceStatusInfo;
        }

        /// <summary>
        /// ログイン操作（内部実装）
        /// </summary>
        /// <param name="authKey">認識キー</param>
        private MessageAuthBrowser5_1Library.IF.StatusInfoNS.StatusInfo Login(ref string authKey)
        {
            //設定ファイルに情報が記載されているかどうかチェック
            if (this.m_AppReqExtLogin == null)
            {
                throw new CommonLibrary.SDKLibraryInvalidOperationException(NOT_SET_DEVICE_LOGIN_SETTING);
            }

            //設定ファイルにログイン情報がないかどうかチェック
            if (this.m_AppReqExtLogin.OperatorInfo == null)
            {
                throw new CommonLibrary.SDKLibraryInvalidOperationException(NOT_SET_OPERATOR_INFO);
            }

            //設定ファイルにユーザ名がないかどうかチェック
            if (this.m_AppReqExtLogin.OperatorInfo.UserName == null)
            {
                throw new CommonLibrary.SDKLibraryInvalidOperationException(NOT_SET_USER_NAME);
            }

            //設定ファイルにユーザパスワードがないかどうかチェック
            if (this.m_AppReqExtLogin.OperatorInfo.UserPassword == null)
            {
                throw new CommonLibrary.SDKLibraryInvalidOperationException(NOT_SET_USER_PASSWORD);
            }

            //設定ファイルにデバイスロックがないかどうかチェック
            if (this.m_AppReqExtLogin.DeviceLock == null)
            {
                throw new CommonLibrary.SDKLibraryInvalidOperationException(NOT_SET_DEVICE_LOCK);
            }

            //リクエスト情報にFunctionVersionを設定
            this.m_AppReqExtLogin.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;

            //res情報を格納するintefaceImpクラスを作成
            MessageAuthBrowser5_1Library.IF.AppResExtLoginNS.AppResExtLogin appResLogin = new MessageAuthBrowser5_1Library.IF.AppResExtLoginNS.AppResExtLogin();

            //REST Login処理
            MessageAuthBrowser5_1Library.IF.StatusInfoNS.StatusInfo loginStatusInfo = this.m_Main.AppReqExtLogin(this.m_AppReqExtLogin, ref appResLogin);

            // The key is read from the response only on success. On failure authKey keeps whatever
            // value the caller passed in, which is null for the temporary logins and empty for
            // m_Authkey.
            if (loginStatusInfo.TotalStatus == "1")
            {
                authKey = appResLogin.OperatorInfo.AuthKey;
            }
            return loginStatusInfo;
        }


        /// <summary>
        /// ログアウト操作（内部実装）
        /// </summary>
        private MessageAuthBrowser5_1Library.IF.StatusInfoNS.StatusInfo Logout(string authKey)
        {
            // A null key returns null instead of a status. This lets the finally blocks call
            // Logout unconditionally after a skipped or failed temporary login, because
            // AddErrorInfo skips a null status.
            if (authKey == null)
            {
                return null;
            }
            //logoutデータを格納するインタフェースクラスを用意
            MessageAuthBrowser5_1Library.IF.AppReqExtLogoutNS.AppReqExtLogout appReqLogout = new MessageAuthBrowser5_1Library.IF.AppReqExtLogoutNS.AppReqExtLogout();
            //response情報を格納するインタフェースクラスを用意
            MessageAuthBrowser5_1Library.IF.AppResExtLogoutNS.AppResExtLogout appResLogout = new MessageAuthBrowser5_1Library.IF.AppResExtLogoutNS.AppResExtLogout();

            //認識キー情報を格納するフィールドをセット
            appReqLogout.FunctionVersion = this.m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            appReqLogout.OperatorInfo = new MessageAuthBrowser5_1Library.IF.AppReqExtLogoutNS.OperatorInfo();
            appReqLogout.OperatorInfo.AuthKey = authKey;

            // The logout status is returned without interpretation; callers decide what a failure
            // means through AddErrorInfo and their own checks.
            return this.m_Main.AppReqExtLogout(appReqLogout, ref appResLogout);
        }

        /// <summary>
        /// StatusInfoNSの値を設定する
        /// </summary>
        /// <param name="messageStatusInfo">Messageメソッドの結果</param>
        /// <param name="sequenceStatusInfo">SequenceメソッドのReturn値</param>
        private void AddErrorInfo(MessageAuthBrowser5_1Library.IF.StatusInfoNS.StatusInfo messageStatusInfo, ref SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo sequenceStatusInfo)
        {
            // Only a non-null status other than "1" is merged. A success, or a null from
            // Logout(null), leaves sequenceStatusInfo unchanged.
            if (messageStatusInfo != null && !messageStatusInfo.TotalStatus.Equals("1"))
            {
                // A failed status with no error list is also ignored, so TotalStatus then stays at
                // its previous value.
                if (messageStatusInfo.ErrorInfoList != null && messageStatusInfo.ErrorInfoList.StatusErrorInfo != null)
                {
                    // TotalStatus is overwritten by each failing call, while errors accumulate.
                    // For example, a temporary login returning "1" and an operation returning "2"
                    // with one error produce status "2" with one entry. If the logout also fails,
                    // its status replaces it and its errors are appended.
                    sequenceStatusInfo.TotalStatus = messageStatusInfo.TotalStatus;

                    if (sequenceStatusInfo.ErrorInfoList == null)
                    {
                        sequenceStatusInfo.ErrorInfoList = new IF.StatusInfoNS.ErrorInfoList();
                    }

                    foreach (MessageAuthBrowser5_1Library.IF.StatusInfoNS.StatusErrorInfo item in messageStatusInfo.ErrorInfoList.StatusErrorInfo)
                    {
                        object inputParam = item;
                        object outputParam = new IF.StatusInfoNS.StatusErrorInfo();
                        // Each message-library error is copied into an SDK error object. Entries
                        // that CopyValue.AToB reports as not copied are skipped, so the list can
                        // be shorter than the source.
                        if (new SequenceAuthLibrary.MessageAuthBrowser.V5_1.Convert.CopyValue().AToB(inputParam, ref outputParam))
                        {
                            // A clone of the converted object is added rather than the object
                            // itself.
                            IF.StatusInfoNS.StatusErrorInfo statusErrorInfo = ((IF.StatusInfoNS.StatusErrorInfo)outputParam).Clone();
                            sequenceStatusInfo.ErrorInfoList.Add(statusErrorInfo);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ログイン状態取得
        /// </summary>
        public override bool IsLogin
        {
            get
            {
                // The session state is derived only from the key. Code that sets m_Authkey to any
                // non-empty value makes IsLogin true, and clearing it to string.Empty is what
                // marks the session as closed.
                if (!this.m_Authkey.Equals(string.Empty))
                {
                    return true;
                }
                return false;
            }
        }
    }
}
