/*
 * Sequence drives version 5.0 of the message layer through MainControlManager. Each public
 * operation converts the SDK request with a Parameter helper, stamps it with the configured
 * FunctionVersion and sends it. The returned status is folded into an SDK StatusInfo that starts
 * at "1" and is changed only by AddErrorInfo. A persistent session exists while m_Authkey is
 * non-empty, and Login() and Logout() manage it. The user-property and authentication-setting
 * operations need an auth key, so when there is no session they open a temporary one with the
 * private Login(ref) and close it in a finally block. Login credentials come from the
 * DeviceLoginSetting, which is copied into m_AppReqExtLogin at construction.
 */
using System;

using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DeviceLoginSettingNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_0.Convert;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_0.Sequence
{
    using MainControlManager = DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.MainControlManager;
    internal class Sequence : SequenceManager
    {
        #region Constructor
        /// <summary>
        /// Builds the login request once from deviceLoginSetting. m_Authkey starts empty, so
        /// IsLogin is false until Login() succeeds. When the setting has no OperatorInfo, the
        /// request keeps none, and the failure shows up later: any login throws
        /// NOT_SET_OPERATOR_INFO.
        /// </summary>
        public Sequence(MainControlManager mainControlManager, DeviceLoginSetting deviceLoginSetting)
            : base()
        {
            m_Authkey = string.Empty;

            m_Main = mainControlManager;

            m_AppReqExtLogin = new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppReqExtLoginNS.AppReqExtLogin();

            m_AppReqExtLogin.DeviceLock = deviceLoginSetting.DeviceLock;

            if (deviceLoginSetting.OperatorInfo != null)
            {
                m_AppReqExtLogin.OperatorInfo = new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppReqExtLoginNS.OperatorInfo();
                m_AppReqExtLogin.OperatorInfo.UserName = deviceLoginSetting.OperatorInfo.UserName;
                m_AppReqExtLogin.OperatorInfo.UserPassword = deviceLoginSetting.OperatorInfo.UserPassword;
            }
        }
        #endregion Constructor

        #region Property
        /// <summary>
        /// True only while m_Authkey holds a key from a successful login. The empty string set by
        /// the constructor and by Logout() means there is no session.
        /// </summary>
        public override bool IsLogin
        {
            get
            {
                if (!m_Authkey.Equals(string.Empty))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        #endregion Property

        #region Method
        /// <summary>
        /// Needs no session. deviceInfo is replaced only when the status stays "1"; on failure the
        /// caller's object is left as it was passed in.
        /// </summary>
        public override IF.StatusInfoNS.StatusInfo GetDeviceInfo(ref IF.DeviceInfoNS.DeviceInfo deviceInfo)
        {
            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppReqExtGetDeviceInfoNS.AppReqExtGetDeviceInfo message = new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppReqExtGetDeviceInfoNS.AppReqExtGetDeviceInfo();
            message.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;

            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppResExtGetDeviceInfoNS.AppResExtGetDeviceInfo resMessage = new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppResExtGetDeviceInfoNS.AppResExtGetDeviceInfo();

            IF.StatusInfoNS.StatusInfo statusInfo = new IF.StatusInfoNS.StatusInfo();
            statusInfo.TotalStatus = "1";

            AddErrorInfo(m_Main.AppReqExtGetDeviceInfo(message, ref resMessage), ref statusInfo);

            if (statusInfo.TotalStatus.Equals("1"))
            {
                deviceInfo = DeviceInfoParameter.ToResSdkIF(resMessage);
            }

            return statusInfo;
        }

        /// <summary>
        /// Follows the same single-request pattern as GetDeviceInfo, with the request converted by
        /// ConfirmParameter. resConfirm is replaced only when the status stays "1".
        /// </summary>
        public override IF.StatusInfoNS.StatusInfo Confirm(IF.ReqConfirmNS.ReqConfirm reqConfirm, ref IF.ResConfirmNS.ResConfirm resConfirm)
        {
            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppReqExtConfirmNS.AppReqExtConfirm message = ConfirmParameter.ToReqMessage(reqConfirm);
            message.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;

            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppResExtConfirmNS.AppResExtConfirm resMessage = new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppResExtConfirmNS.AppResExtConfirm();

            IF.StatusInfoNS.StatusInfo statusInfo = new IF.StatusInfoNS.StatusInfo();
            statusInfo.TotalStatus = "1";

            AddErrorInfo(m_Main.AppReqExtConfirm(message, ref resMessage), ref statusInfo);

            if (statusInfo.TotalStatus.Equals("1"))
            {
                resConfirm = ConfirmParameter.ToResSdkIF(resMessage);
            }

            return statusInfo;
        }

        /// <summary>
        /// Sends the converted setting change together with an auth key. If no persistent session
        /// exists, it logs in just for this call and logs out again in the finally block.
        /// </summary>
        public override IF.StatusInfoNS.StatusInfo ChangeAuthenticationSetting(IF.ReqChangeAuthenticationSettingNS.ReqChangeAuthenticationSetting reqChangeAuthenticationSetting)
        {
            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppReqExtChangeAuthenticationSettingNS.AppReqExtChangeAuthenticationSetting message = null;

            IF.StatusInfoNS.StatusInfo statusInfo = new IF.StatusInfoNS.StatusInfo();

            statusInfo.TotalStatus = "1";

            // Holds the key of a temporary session. It stays null when a persistent session exists
            // or the temporary login fails. Logout(null) returns null, which AddErrorInfo ignores,
            // so in those cases the finally block sends nothing.
            string authKey = null;
            try
            {
                // The finally block repeats this IsLogin test. Nothing in between changes
                // m_Authkey, so a temporary session is opened and closed only when no persistent
                // one exists.
                if (!IsLogin)
                {
                    AddErrorInfo(Login(ref authKey), ref statusInfo);
                }

                // Skipped when the temporary login failed, which leaves the login error as the
                // result.
                if (statusInfo.TotalStatus.Equals("1"))
                {
                    message = ChangeAuthenticationSettingParameter.ToReqMessage(reqChangeAuthenticationSetting);

                    message.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;

                    message.OperatorInfo = new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppReqExtChangeAuthenticationSettingNS.OperatorInfo();

                    // Uses the persistent key when there is one; otherwise it uses the key from
                    // the temporary login above.
                    if (IsLogin)
                    {
                        message.OperatorInfo.AuthKey = m_Authkey;
                    }
                    else
                    {
                        message.OperatorInfo.AuthKey = authKey;
                    }

                    DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppResExtChangeAuthenticationSettingNS.AppResExtChangeAuthenticationSetting resMessage = new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppResExtChangeAuthenticationSettingNS.AppResExtChangeAuthenticationSetting();

                    AddErrorInfo(m_Main.AppReqExtChangeAuthenticationSetting(message, ref resMessage), ref statusInfo);
                }

                // The return value is evaluated before the finally block runs. Logout errors added
                // there reach the caller only if StatusInfo is a reference type shared with the
                // returned value.
                return statusInfo;
            }
            finally
            {
                // Also runs when Login(ref) throws because a setting is missing. authKey is still
                // null then, so no logout request is sent.
                if (!IsLogin)
                {
                    AddErrorInfo(Logout(authKey), ref statusInfo);
                }
            }
        }

        /// <summary>
        /// Uses the same temporary-session pattern as ChangeAuthenticationSetting, sending the
        /// converted clear request with whichever key was chosen.
        /// </summary>
        public override IF.StatusInfoNS.StatusInfo ClearUserProperties(IF.ReqClearUserPropertiesNS.ReqClearUserProperties reqClearUserProperties)
        {
            IF.StatusInfoNS.StatusInfo statusInfo = new IF.StatusInfoNS.StatusInfo();

            statusInfo.TotalStatus = "1";

            string authKey = null;
            try
            {
                if (!IsLogin)
                {
                    AddErrorInfo(Login(ref authKey), ref statusInfo);
                }

                if (statusInfo.TotalStatus.Equals("1"))
                {
                    DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppReqExtClearUserPropertiesNS.AppReqExtClearUserProperties message = null;
                    message = ClearUserPropertiesParameter.ToReqMessage(reqClearUserProperties);

                    message.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;

                    message.OperatorInfo = new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppReqExtClearUserPropertiesNS.OperatorInfo();

                    if (IsLogin)
                    {
                        message.OperatorInfo.AuthKey = m_Authkey;
                    }
                    else
                    {
                        message.OperatorInfo.AuthKey = authKey;
                    }

                    DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppResExtClearUserPropertiesNS.AppResExtClearUserProperties resMessage = new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppResExtClearUserPropertiesNS.AppResExtClearUserProperties();

                    AddErrorInfo(m_Main.AppReqExtClearUserProperties(message, ref resMessage), ref statusInfo);
                }

                return statusInfo;
            }
            finally
            {
                if (!IsLogin)
                {
                    AddErrorInfo(Logout(authKey), ref statusInfo);
                }
            }
        }

        /// <summary>
        /// Uses the same temporary-session pattern. resGetUserProperties is replaced only when both
        /// the login and the request leave the status at "1".
        /// </summary>
        public override IF.StatusInfoNS.StatusInfo GetUserProperties(IF.ReqGetUserPropertiesNS.ReqGetUserProperties reqGetUserProperties, ref IF.ResGetUserPropertiesNS.ResGetUserProperties resGetUserProperties)
        {
            IF.StatusInfoNS.StatusInfo statusInfo = new IF.StatusInfoNS.StatusInfo();

            statusInfo.TotalStatus = "1";

            string authKey = null;
            try
            {
                if (!IsLogin)
                {
                    AddErrorInfo(Login(ref authKey), ref statusInfo);
                }

                if (statusInfo.TotalStatus.Equals("1"))
                {
                    DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppReqExtGetUserPropertiesNS.AppReqExtGetUserProperties message = null;
                    message = GetUserPropertiesParameter.ToReqMessage(reqGetUserProperties);

                    message.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;

                    message.OperatorInfo = new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppReqExtGetUserPropertiesNS.OperatorInfo();

                    if (IsLogin)
                    {
                        message.OperatorInfo.AuthKey = m_Authkey;
                    }
                    else
                    {
                        message.OperatorInfo.AuthKey = authKey;
                    }

                    DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppResExtGetUserPropertiesNS.AppResExtGetUserProperties resMessage = new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppResExtGetUserPropertiesNS.AppResExtGetUserProperties();

                    AddErrorInfo(m_Main.AppReqExtGetUserProperties(message, ref resMessage), ref statusInfo);

                    if (statusInfo.TotalStatus.Equals("1"))
                    {
                        resGetUserProperties = GetUserPropertiesParameter.ToResSdkIF(resMessage);
                    }
                }

                return statusInfo;
            }
            finally
            {
                if (!IsLogin)
                {
                    AddErrorInfo(Logout(authKey), ref statusInfo);
                }
            }
        }

        /// <summary>
        /// Sends the converted request without any auth key, so it needs no session. Only the
        /// status goes back to the caller; the response content is not returned.
        /// </summary>
        public override IF.StatusInfoNS.StatusInfo ChangeScreen(IF.ReqChangeScreenNS.ReqChangeScreen reqChangeScreen)
        {
            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppReqExtChangeScreenNS.AppReqExtChangeScreen message = ChangeScreenParameter.ToReqMessage(reqChangeScreen);
            message.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;

            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppResExtChangeScreenNS.AppResExtChangeScreen resMessage = new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppResExtChangeScreenNS.AppResExtChangeScreen();

            IF.StatusInfoNS.StatusInfo statusInfo = new IF.StatusInfoNS.StatusInfo();
            statusInfo.TotalStatus = "1";

            AddErrorInfo(m_Main.AppReqExtChangeScreen(message, ref resMessage), ref statusInfo);

            return statusInfo;
        }

        /// <summary>
        /// Uses the same sessionless single-request pattern as ChangeScreen.
        /// </summary>
        public override IF.StatusInfoNS.StatusInfo CloseCostCenterResetScreen(IF.ReqCloseCostCenterResetScreenNS.ReqCloseCostCenterResetScreen reqCloseCostCenterResetScreen)
        {
            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppReqExtCloseCostCenterResetScreenNS.AppReqExtCloseCostCenterResetScreen message = CloseCostCenterResetScreenParameter.ToReqMessage(reqCloseCostCenterResetScreen);
            message.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;

            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppResExtCloseCostCenterResetScreenNS.AppResExtCloseCostCenterResetScreen resMessage = new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppResExtCloseCostCenterResetScreenNS.AppResExtCloseCostCenterResetScreen();

            IF.StatusInfoNS.StatusInfo statusInfo = new IF.StatusInfoNS.StatusInfo();
            statusInfo.TotalStatus = "1";

            AddErrorInfo(m_Main.AppReqExtCloseCostCenterResetScreen(message, ref resMessage), ref statusInfo);

            return statusInfo;
        }

        /// <summary>
        /// Uses the same sessionless single-request pattern as ChangeScreen.
        /// </summary>
        public override IF.StatusInfoNS.StatusInfo ResetCostCenter(IF.ReqResetCostCenterNS.ReqResetCostCenter reqResetCostCenter)
        {
            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppReqExtResetCostCenterNS.AppReqExtResetCostCenter message = ResetCostCenterParameter.ToReqMessage(reqResetCostCenter);
            message.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;

            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppResExtResetCostCenterNS.AppResExtResetCostCenter resMessage = new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppResExtResetCostCenterNS.AppResExtResetCostCenter();

            IF.StatusInfoNS.StatusInfo statusInfo = new IF.StatusInfoNS.StatusInfo();
            statusInfo.TotalStatus = "1";

            AddErrorInfo(m_Main.AppReqExtResetCostCenter(message, ref resMessage), ref statusInfo);

            return statusInfo;
        }

        /// <summary>
        /// Uses the same sessionless pattern. The message is converted by
        /// NotifyAuthenticateParameter and carries no auth key.
        /// </summary>
        public override IF.StatusInfoNS.StatusInfo NotifyAuthenticate(IF.ReqNotifyAuthenticateNS.ReqNotifyAuthenticate reqNotifyAuthenticate)
        {
            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppReqExtNotifyAuthenticateNS.AppReqExtNotifyAuthenticate message = null;
            message = NotifyAuthenticateParameter.ToReqMessage(reqNotifyAuthenticate);
            message.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;

            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppResExtNotifyAuthenticateNS.AppResExtNotifyAuthenticate resMessage = new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppResExtNotifyAuthenticateNS.AppResExtNotifyAuthenticate();

            IF.StatusInfoNS.StatusInfo statusInfo = new IF.StatusInfoNS.StatusInfo();
            statusInfo.TotalStatus = "1";

            AddErrorInfo(m_Main.AppReqExtNotifyAuthenticate(message, ref resMessage), ref statusInfo);

            return statusInfo;
        }

        /// <summary>
        /// Sends the converted user-logout request without any key. It is separate from Logout()
        /// and never touches m_Authkey or IsLogin.
        /// </summary>
        public override IF.StatusInfoNS.StatusInfo UserLogout(IF.ReqUserLogoutNS.ReqUserLogout reqUserLogout)
        {
            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppReqExtUserLogoutNS.AppReqExtUserLogout message = UserLogoutParameter.ToReqMessage(reqUserLogout);
            message.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;

            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppResExtUserLogoutNS.AppResExtUserLogout resMessage = new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppResExtUserLogoutNS.AppResExtUserLogout();

            IF.StatusInfoNS.StatusInfo statusInfo = new IF.StatusInfoNS.StatusInfo();
            statusInfo.TotalStatus = "1";

            AddErrorInfo(m_Main.AppReqExtUserLogout(message, ref resMessage), ref statusInfo);

            return statusInfo;
        }

        /// <summary>
        /// Opens a persistent session and replaces any existing one. The old key is logged out
        /// first, so two sessions are never held at once.
        /// </summary>
        public override IF.StatusInfoNS.StatusInfo Login()
        {
            IF.StatusInfoNS.StatusInfo statusInfo = new IF.StatusInfoNS.StatusInfo();

            statusInfo.TotalStatus = "1";

            if (IsLogin)
            {
                AddErrorInfo(Logout(m_Authkey), ref statusInfo);

                // A "2" status from closing the old session stops here and keeps the old key. Any
                // other non-"1" status lets the new login go ahead. However, the error already
                // recorded stays in statusInfo even if that login succeeds, because AddErrorInfo
                // never sets TotalStatus back to "1".
                if (statusInfo.TotalStatus == "2")
                {
                    return statusInfo;

                }
                m_Authkey = string.Empty;
            }

            // Writes straight into m_Authkey. Login(ref) changes it only on success, so a failed
            // login leaves it empty and IsLogin false.
            AddErrorInfo(Login(ref m_Authkey), ref statusInfo);

            return statusInfo;
        }

        /// <summary>
        /// With no session, it reports "1" without contacting the device. The key is cleared only
        /// when the logout status stays "1"; after a failed logout IsLogin stays true, so Logout()
        /// can be called again.
        /// </summary>
        public override IF.StatusInfoNS.StatusInfo Logout()
        {
            IF.StatusInfoNS.StatusInfo statusInfo = new IF.StatusInfoNS.StatusInfo();

            statusInfo.TotalStatus = "1";

            if (!IsLogin)
            {
                statusInfo.TotalStatus = "1";

                return statusInfo;
            }

            AddErrorInfo(Logout(m_Authkey), ref statusInfo);

            if (statusInfo.TotalStatus == "1")
            {
                m_Authkey = string.Empty;
            }

            return statusInfo;
        }

        /// <summary>
        /// Checks the stored login request in a fixed order: settings, operator info, user name,
        /// password, device lock. It throws SDKLibraryInvalidOperationException at the first
        /// missing item, before anything is sent. It returns the message-layer status unchanged,
        /// and callers merge it with AddErrorInfo.
        /// </summary>
        private DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.StatusInfoNS.StatusInfo Login(ref string authKey)
        {
            if (m_AppReqExtLogin == null)
            {
                throw new SDKLibraryInvalidOperationException(NOT_SET_DEVICE_LOGIN_SETTING);
            }
            if (m_AppReqExtLogin.OperatorInfo == null)
            {
                throw new SDKLibraryInvalidOperationException(NOT_SET_OPERATOR_INFO);
            }
            if (m_AppReqExtLogin.OperatorInfo.UserName == null)
            {
                throw new SDKLibraryInvalidOperationException(NOT_SET_USER_NAME);
            }
            if (m_AppReqExtLogin.OperatorInfo.UserPassword == null)
            {
                throw new SDKLibraryInvalidOperationException(NOT_SET_USER_PASSWORD);
            }
            if (m_AppReqExtLogin.DeviceLock == null)
            {
                throw new SDKLibraryInvalidOperationException(NOT_SET_DEVICE_LOCK);
            }

            // Set on every login, so the reused request always carries the current FunctionVersion
            // setting.
            m_AppReqExtLogin.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;

            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppResExtLoginNS.AppResExtLogin resMessage = new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppResExtLoginNS.AppResExtLogin();

            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.StatusInfoNS.StatusInfo statusInfo = m_Main.AppReqExtLogin(m_AppReqExtLogin, ref resMessage);

            // On failure, authKey keeps whatever the caller passed in: empty for m_Authkey, null
            // for a temporary key.
            if (statusInfo.TotalStatus == "1")
            {
                // ログイン成功の場合、認証キーを取得する。
                authKey = resMessage.OperatorInfo.AuthKey;
            }

            return statusInfo;
        }

        /// <summary>
        /// Closes the session identified by authKey. A null key means no session was opened, and
        /// returning null lets AddErrorInfo skip it without recording an error.
        /// </summary>
        private DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.StatusInfoNS.StatusInfo Logout(string authKey)
        {
            if (authKey == null)
            {
                return null;
            }

            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppReqExtLogoutNS.AppReqExtLogout reqMessage = new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppReqExtLogoutNS.AppReqExtLogout();

            DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppResExtLogoutNS.AppResExtLogout resMessage = new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppResExtLogoutNS.AppResExtLogout();

            reqMessage.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;

            reqMessage.OperatorInfo = new DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppReqExtLogoutNS.OperatorInfo();

            reqMessage.OperatorInfo.AuthKey = authKey;

            return m_Main.AppReqExtLogout(reqMessage, ref resMessage);
        }

        /// <summary>
        /// Merges a message-layer status into the SDK status. A status changes anything only if it
        /// is not "1" and also carries a StatusErrorInfo collection: TotalStatus is then
        /// overwritten with the message value and each converted entry is appended. A failure
        /// without an error list leaves the SDK status at "1". Errors build up across calls. For
        /// example, a failed request followed by a failed temporary logout leaves both sets of
        /// entries, with TotalStatus taken from the logout.
        /// </summary>
        private void AddErrorInfo(DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.StatusInfoNS.StatusInfo messageStatusInfo, ref IF.StatusInfoNS.StatusInfo sequenceStatusInfo)
        {
            if (messageStatusInfo != null)
            {
                if (messageStatusInfo.TotalStatus != "1")
                {
                    if (messageStatusInfo.ErrorInfoList != null)
                    {
                        if (messageStatusInfo.ErrorInfoList.StatusErrorInfo != null)
                        {
                            sequenceStatusInfo.TotalStatus = messageStatusInfo.TotalStatus;

                            // Created on first use, so earlier entries from other calls into the
                            // same statusInfo are kept.
                            if (sequenceStatusInfo.ErrorInfoList == null)
                            {
                                sequenceStatusInfo.ErrorInfoList = new IF.StatusInfoNS.ErrorInfoList();
                            }

                            foreach (DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.StatusInfoNS.StatusErrorInfo messageErrorInfo in messageStatusInfo.ErrorInfoList.StatusErrorInfo)
                            {
                                object messageObj = messageErrorInfo;
                                object sequenceObj = new IF.StatusInfoNS.StatusErrorInfo();

                                // Entries that AToB cannot copy are dropped without any error
                                // being recorded.
                                if (new CopyValue().AToB(messageObj, ref sequenceObj))
                                {
                                    // Stores a clone rather than the scratch object that AToB
                                    // filled.
                                    IF.StatusInfoNS.StatusErrorInfo errorInfo = ((IF.StatusInfoNS.StatusErrorInfo)sequenceObj).Clone();
                                    sequenceStatusInfo.ErrorInfoList.Add(errorInfo);
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion Method

        #region Field
        /// <summary>
        /// Messages thrown by Login(ref), one for each DeviceLoginSetting item it checks.
        /// </summary>
        private const string NOT_SET_DEVICE_LOGIN_SETTING = "DeviceCommunicationSetting.DeviceLoginSetting is not set. Set the DeviceCommunicationSetting.DeviceLoginSetting parameter and call InitDeviceCommunicationSetting method.";
        private const string NOT_SET_OPERATOR_INFO = "DeviceCommunicationSetting.DeviceLoginSetting.OperatorInfo is not set. Set the DeviceCommunicationSetting.DeviceLoginSetting.OperatorInfo parameter and call InitDeviceCommunicationSetting method.";
        private const string NOT_SET_USER_NAME = "DeviceCommunicationSetting.DeviceLoginSetting.OperatorInfo.UserName is not set. Set the DeviceCommunicationSetting.DeviceLoginSetting.OperatorInfo.UserName parameter and call InitDeviceCommunicationSetting method.";
        private const string NOT_SET_USER_PASSWORD = "DeviceCommunicationSetting.DeviceLoginSetting.OperatorInfo.UserPassword is not set. Set the DeviceCommunicationSetting.DeviceLoginSetting.OperatorInfo.UserPassword parameter and call InitDeviceCommunicationSetting method.";
        private const string NOT_SET_DEVICE_LOCK = "DeviceCommunicationSetting.DeviceLoginSetting.DeviceLock is not set. Set the DeviceCommunicationSetting.DeviceLoginSetting.DeviceLock parameter and call InitDeviceCommunicationSetting method.";

        /// <summary>
        /// The message-layer manager that every request goes through. It also supplies the
        /// FunctionVersion for each message.
        /// </summary>
        private MainControlManager m_Main = null;

        /// <summary>
        /// Built once in the constructor and reused for every login, with FunctionVersion refreshed
        /// each time.
        /// </summary>
        private DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppReqExtLoginNS.AppReqExtLogin m_AppReqExtLogin = null;

        /// <summary>
        /// Key of the persistent session; empty means there is none. Temporary sessions opened by
        /// the user-property and setting methods never write here.
        /// </summary>
        private string m_Authkey = null;
        #endregion Field
    }
}
