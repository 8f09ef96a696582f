/*
 * Adapts the SDK-level authentication calls to the version 5.1 message library. Each public method
 * converts an SDK request with a Convert.*Parameter class and stamps the FunctionVersion from
 * m_Main's DeviceCommunicationSetting. It then sends the request through m_Main, folds the
 * returned message status into an SDK StatusInfo via AddErrorInfo, and converts a response back
 * only while TotalStatus is still "1". Session state is the single m_Authkey string, where a
 * non-empty value means logged in. The public Login and Logout keep a lasting session.
 * ChangeAuthenticationSetting, ClearUserProperties and GetUserProperties reuse that key when it is
 * present; otherwise they log in with the cached credentials, run the request, and log out again
 * in a finally block.
 */
using System;
using System.Linq;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceInfoNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqConfirmNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResConfirmNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeAuthenticationSettingNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeScreenNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyAuthenticateNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqUserLogoutNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserPropertiesNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserPropertiesNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DeviceLoginSettingNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_1Library;
using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtConfirmNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppResExtConfirmNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtChangeAuthenticationSettingNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppResExtChangeAuthenticationSettingNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtClearUserPropertiesNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppResExtClearUserPropertiesNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtChangeScreenNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppResExtChangeScreenNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtNotifyAuthenticateNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppResExtNotifyAuthenticateNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtUserLogoutNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppResExtUserLogoutNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtLoginNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppResExtLoginNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtLogoutNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppResExtLogoutNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtGetUserPropertiesNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppResExtGetUserPropertiesNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtGetDeviceInfoNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppResExtGetDeviceInfoNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Sequence
{
    /// <summary>
    /// This class is [シーケンスサンプル ver5.1対応部]
    /// </summary>
    internal class Sequence : SequenceManager
    {
        #region Constants

        /// <summary>
        /// Messages for the SDKLibraryInvalidOperationException that the private Login(ref) throws
        /// when a part of the cached login request is null. Each message names the setting the
        /// caller must supply before calling InitDeviceCommunicationSetting again.
        /// </summary>
        private const string NOT_SET_DEVICE_LOGIN_SETTING
            = "DeviceCommunicationSetting.DeviceLoginSetting is not set. Set the DeviceCommunicationSetting.DeviceLoginSetting parameter and call InitDeviceCommunicationSetting method.";
        private const string NOT_SET_OPERATOR_INFO
            = "DeviceCommunicationSetting.DeviceLoginSetting.OperatorInfo is not set. Set the DeviceCommunicationSetting.DeviceLoginSetting.OperatorInfo parameter and call InitDeviceCommunicationSetting method.";
        private const string NOT_SET_USER_NAME
            = "DeviceCommunicationSetting.DeviceLoginSetting.OperatorInfo.UserName is not set. Set the DeviceCommunicationSetting.DeviceLoginSetting.OperatorInfo.UserName parameter and call InitDeviceCommunicationSetting method.";
        private const string NOT_SET_USER_PASSWORD
            = "DeviceCommunicationSetting.DeviceLoginSetting.OperatorInfo.UserPassword is not set. Set the DeviceCommunicationSetting.DeviceLoginSetting.OperatorInfo.UserPassword parameter and call InitDeviceCommunicationSetting method.";
        private const string NOT_SET_DEVICE_LOCK
            = "DeviceCommunicationSetting.DeviceLoginSetting.DeviceLock is not set. Set the DeviceCommunicationSetting.DeviceLoginSetting.DeviceLock parameter and call InitDeviceCommunicationSetting method.";

        #endregion

        #region Fields

        /// <summary>
        /// Message-layer manager that every request goes through. Its DeviceCommunicationSetting
        /// supplies the FunctionVersion stamped on each outgoing request.
        /// </summary>
        private DRADEVIO.OpenAPISDK.MessageAuth5_1Library.MainControlManager m_Main;
        /// <summary>
        /// Login request built once in the constructor and reused for every login, both temporary
        /// and lasting. Only its FunctionVersion is refreshed on each call.
        /// </summary>
        private DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtLoginNS.AppReqExtLogin m_AppReqExtLogin;
        /// <summary>
        /// Key of the lasting session; String.Empty means not logged in. IsLogin calls Equals on
        /// this field, so it must hold a string whenever IsLogin is read.
        /// </summary>
        private String m_Authkey;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Sequence"/> class.
        /// </summary>
        /// <param name="mainControlManager">The main control manager.</param>
        /// <param name="deviceLoginSetting">The device login setting.</param>
        public Sequence(DRADEVIO.OpenAPISDK.MessageAuth5_1Library.MainControlManager mainControlManager,
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DeviceLoginSettingNS.DeviceLoginSetting deviceLoginSetting)
        {
            m_Main = mainControlManager;
            // Starts logged out. The value is empty rather than null because IsLogin calls
            // m_Authkey.Equals and would throw on null.
            m_Authkey = String.Empty;
            // Credentials are read from deviceLoginSetting once, here. Assigning new values to
            // that object's properties later does not change this cached request.
            m_AppReqExtLogin = new DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtLoginNS.AppReqExtLogin();
            // deviceLoginSetting is dereferenced at once, so a null argument throws a
            // NullReferenceException. A null DeviceLock is accepted at this point and is only
            // rejected when a login is attempted.
            m_AppReqExtLogin.DeviceLock = deviceLoginSetting.DeviceLock;
            // Without OperatorInfo the credentials are not copied. Construction still succeeds,
            // and the first login throws NOT_SET_OPERATOR_INFO if the request's OperatorInfo is
            // still null.
            if (deviceLoginSetting.OperatorInfo != null)
            {
                m_AppReqExtLogin.OperatorInfo =
                    new DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtLoginNS.OperatorInfo();
                // A null UserName or UserPassword is copied as is and is rejected later by
                // Login(ref), not here.
                m_AppReqExtLogin.OperatorInfo.UserName = deviceLoginSetting.OperatorInfo.UserName;
                m_AppReqExtLogin.OperatorInfo.UserPassword = deviceLoginSetting.OperatorInfo.UserPassword;
            }
        }
        #endregion

        #region Public Method

        /// <summary>
        /// APIGetDeviceInfo sequence
        /// </summary>
        /// <param name="deviceInfo">DeviceInfo data</param>
        /// <returns>Message status information</returns>
        public override DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo
            GetDeviceInfo(ref DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceInfoNS.DeviceInfo deviceInfo)
        {
            //Create DeviceInfo parameter
            AppReqExtGetDeviceInfo messageGetDeviceInfoData = new AppReqExtGetDeviceInfo();
            // Read from the shared communication setting at each call, so a change to
            // FunctionVersion takes effect with the next request.
            messageGetDeviceInfoData.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;

            //Create message response of DeviceInfo 
            AppResExtGetDeviceInfo messageResDeviceInfo = new AppResExtGetDeviceInfo();

            //Execute DeviceInfo
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo sdkStatusInfo = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo();
            // Starts as success. AddErrorInfo overwrites this only when the message layer reports
            // a non-"1" status together with an error list.
            sdkStatusInfo.TotalStatus = "1";
            // No session key is sent, so device information can be fetched without logging in
            // first.
            this.AddErrorInfo(m_Main.AppReqExtGetDeviceInfo(messageGetDeviceInfoData, ref messageResDeviceInfo), ref sdkStatusInfo);
            //When succeeding DeviceInfo the value is set
            if (sdkStatusInfo.TotalStatus.Equals("1"))
            {
                //Convert message response of DeviceInfo to API response of DeviceInfo
                deviceInfo = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert.DeviceInfoParameter.ToResSdkIF(messageResDeviceInfo);
            }

            // On failure, deviceInfo keeps the value the caller passed in, so callers should test
            // TotalStatus before reading it.
            return sdkStatusInfo;
        }

        /// <summary>
        /// APIConfirm sequence
        /// </summary>
        /// <param name="reqConfirm">ReqConfirm data</param>
        /// <param name="resConfirm">ResConfirm data</param>
        /// <returns>Message status information</returns>
        public override DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo
            Confirm(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqConfirmNS.ReqConfirm reqConfirm,
            ref DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResConfirmNS.ResConfirm resConfirm)
        {
            //Create Confirm parameter
            AppReqExtConfirm messageConfirmData =
                DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert.ConfirmParameter.ToReqMessage(reqConfirm);
            // Confirm also runs without a session key; only the converted request and the function
            // version are sent.
            messageConfirmData.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;

            //Create message response of Confirm 
            AppResExtConfirm messageResConfirm = new AppResExtConfirm();

            //Execute Confirm
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo sdkStatusInfo = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo();
            sdkStatusInfo.TotalStatus = "1";
            this.AddErrorInfo(m_Main.AppReqExtConfirm(messageConfirmData, ref messageResConfirm), ref sdkStatusInfo);
            //When succeeding Confirm the value is set
            if (sdkStatusInfo.TotalStatus.Equals("1"))
            {
                //Convert message response of Confirm to API response of Confirm
                resConfirm =
                    DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert.ConfirmParameter.ToResSdkIF(messageResConfirm);
            }


            // As in GetDeviceInfo, resConfirm is replaced only on success and is otherwise left as
            // the caller passed it.
            return sdkStatusInfo;
        }

        /// <summary>
        /// Execute ChangeAuthenticationSetting API sequence
        /// </summary>
        /// <param name="reqChangeAuthenticationSetting">Change Authentication Setting API request parameter</param>
        /// <returns>Message status information</returns>
        public override DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo
            ChangeAuthenticationSetting(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeAuthenticationSettingNS.ReqChangeAuthenticationSetting reqChangeAuthenticationSetting)
        {
            // One status object collects errors from the temporary login, the request itself and
            // the temporary logout, so the caller sees all of them in one list.
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo sdkStatusInfo = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo();
            sdkStatusInfo.TotalStatus = "1";

            // Holds the key of a temporary login. It stays null when a lasting session already
            // exists or when the login fails, and the finally block relies on that to skip the
            // logout.
            String authKey = null;

            // The try/finally ends a temporary login even when a converter or Login(ref) throws,
            // for example SDKLibraryInvalidOperationException for missing credentials. If
            // Login(ref) throws, authKey is still null, so Logout(null) returns without sending
            // anything.
            try
            {
                // Confirm iif user is logged or not
                if (!this.IsLogin)
                {
                    // Login
                    this.AddErrorInfo(this.Login(
                         ref authKey),
                         ref sdkStatusInfo);
                }

                // Success in login
                if (sdkStatusInfo.TotalStatus.Equals("1"))
                {
                    // Convert the request parameter
                    AppReqExtChangeAuthenticationSetting messageReqChangeAuthenticationSetting = null;
                    // Reached only when a lasting session existed or the temporary login
                    // succeeded. A failed temporary login skips the request and returns the login
                    // errors.
                    messageReqChangeAuthenticationSetting
                        = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert.ChangeAuthenticationSettingParameter.ToReqMessage(reqChangeAuthenticationSetting);
                    messageReqChangeAuthenticationSetting.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;

                    // Create AuthKey
                    messageReqChangeAuthenticationSetting.OperatorInfo = new DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtChangeAuthenticationSettingNS.OperatorInfo();
                    // IsLogin is checked again to pick the key. The lasting key in m_Authkey is
                    // used when a session exists; otherwise the key returned by the temporary
                    // login above is used.
                    if (this.IsLogin)
                    {
                        messageReqChangeAuthenticationSetting.OperatorInfo.AuthKey = m_Authkey;
                    }
                    else
                    {
                        messageReqChangeAuthenticationSetting.OperatorInfo.AuthKey = authKey;
                    }
                    // Only the status of this call is used; the response object is not read
                    // afterwards.
                    AppResExtChangeAuthenticationSetting messageResChangeAuthenticationSetting = new AppResExtChangeAuthenticationSetting();

                    this.AddErrorInfo(m_Main.AppReqExtChangeAuthenticationSetting(
                        messageReqChangeAuthenticationSetting,
                        ref messageResChangeAuthenticationSetting),
                        ref sdkStatusInfo);
                }

                // The finally block runs after this return value is evaluated but before control
                // reaches the caller, so a temporary logout always completes first.
                return sdkStatusInfo;
            }
            finally
            {
                // A lasting session is left untouched; only a login made by this call is ended.
                // Example: with m_Authkey empty and the login returning key K, the request carries
                // K and Logout(K) is sent here.
                if (!this.IsLogin)
                {
                    // When no temporary login happened, Logout returns null and AddErrorInfo
                    // ignores it, so nothing is added.
                    this.AddErrorInfo(this.Logout(
                      authKey),
                      ref sdkStatusInfo);
                }
            }
        }

        /// <summary>
        /// Execute ClearUserProperties API sequence
        /// </summary>
        /// <param name="reqClearUserProperties">Clear User Properties API request parameter</param>
        /// <returns>Message status information</returns>
        public override DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo
            ClearUserProperties(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.ReqClearUserProperties reqClearUserProperties)
        {
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo sdkStatusInfo = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo();
            sdkStatusInfo.TotalStatus = "1";

            // Same temporary-login pattern as ChangeAuthenticationSetting: this stays null unless
            // this call logs in successfully.
            String authKey = null;

            // Guarantees the temporary logout, including when the converter or Login(ref) throws.
            try
            {
                // Confirm if user is logged or not
                if (!this.IsLogin)
                {
                    // Login
                    this.AddErrorInfo(this.Login(
                         ref authKey),
                         ref sdkStatusInfo);
                }

                // Success in login
                if (sdkStatusInfo.TotalStatus.Equals("1"))
                {
                    // Convert the request parameter
                    AppReqExtClearUserProperties messageClearUserProperties = null;
                    // Skipped entirely when the temporary login failed, leaving only the login
                    // errors in the status.
                    messageClearUserProperties =
                        DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert.ClearUserPropertiesParameter.ToReqMessage(reqClearUserProperties);
                    messageClearUserProperties.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;

                    // Create auth key
                    messageClearUserProperties.OperatorInfo = new DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtClearUserPropertiesNS.OperatorInfo();
                    // Chooses between the lasting key and the temporary key, just as
                    // ChangeAuthenticationSetting does.
                    if (this.IsLogin)
                    {
                        messageClearUserProperties.OperatorInfo.AuthKey = m_Authkey;
                    }
                    else
                    {
                        messageClearUserProperties.OperatorInfo.AuthKey = authKey;
                    }

                    // The response is created only to satisfy the ref parameter; its content is
                    // not converted or returned.
                    AppResExtClearUserProperties messageResClearUserProperties = new AppResExtClearUserProperties();
                    this.AddErrorInfo(m_Main.AppReqExtClearUserProperties(
                        messageClearUserProperties,
                        ref messageResClearUserProperties),
                        ref sdkStatusInfo);
                }

                // The temporary logout in the finally block runs before the caller receives this
                // status.
                return sdkStatusInfo;
            }
            finally
            {
                // True only when no lasting session exists, which is exactly the case where this
                // call may have logged in itself.
                if (!this.IsLogin)
                {
                    this.AddErrorInfo(this.Logout(
                      authKey),
                      ref sdkStatusInfo);
                }
            }
        }

        /// <summary>
        /// Execute GetUserProperties API sequence.
        /// </summary>
        /// <param name="reqGetUserProperties">Get User Properties API request parameter.</param>
        /// <param name="resGetUserProperties"></param>
        /// <returns>Message status information.</returns>
        public override DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo
            GetUserProperties(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserPropertiesNS.ReqGetUserProperties reqGetUserProperties,
            ref DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserPropertiesNS.ResGetUserProperties resGetUserProperties)
        {
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo sdkStatusInfo = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo();
            sdkStatusInfo.TotalStatus = "1";

            // Null until a temporary login succeeds; the finally block uses this to decide whether
            // a logout message is sent.
            String authKey = null;

            // The finally block ends a temporary login whether the request succeeds, fails or
            // throws.
            try
            {
                // Confirm iif user is logged or not
                if (!this.IsLogin)
                {
                    // Login
                    this.AddErrorInfo(this.Login(
                         ref authKey),
                         ref sdkStatusInfo);
                }

                // Success in login
                if (sdkStatusInfo.TotalStatus.Equals("1"))
                {
                    // Convert the request parameter
                    AppReqExtGetUserProperties messageReqGetUserProperties = null;
                    // Reached only with a valid key, either from the lasting session or from the
                    // temporary login above.
                    messageReqGetUserProperties = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert.GetUserPropertiesParameter.ToReqMessage(reqGetUserProperties);
                    messageReqGetUserProperties.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;

                    // Create AuthKey
                    messageReqGetUserProperties.OperatorInfo = new DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtGetUserPropertiesNS.OperatorInfo();
                    // The lasting key takes precedence whenever a session is open.
                    if (this.IsLogin)
                    {
                        messageReqGetUserProperties.OperatorInfo.AuthKey = m_Authkey;
                    }
                    else
                    {
                        messageReqGetUserProperties.OperatorInfo.AuthKey = authKey;
                    }

                    AppResExtGetUserProperties messageResGetUserProperties = new AppResExtGetUserProperties();

                    // レスポンスを取得する。
                    this.AddErrorInfo(m_Main.AppReqExtGetUserProperties(
                        messageReqGetUserProperties,
                        ref messageResGetUserProperties),
                        ref sdkStatusInfo);

                    // Checked again because the request itself can fail after a successful login.
                    // resGetUserProperties is replaced only when both succeeded. A failing
                    // temporary logout can still change TotalStatus afterwards, even though the
                    // response was already filled.
                    if (sdkStatusInfo.TotalStatus.Equals("1"))
                    {
                        // Convert response data from message class to SDK I/F
                        resGetUserProperties = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert.GetUserPropertiesParameter.ToResSdkIF(messageResGetUserProperties);
                    }
                }
                // Returned before the finally block's logout result is folded into the same
                // status.
                return sdkStatusInfo;
            }
            finally
            {
                // Skipped when a lasting session exists, so that session's key is never logged out
                // by this method.
                if (!this.IsLogin)
                {
                    this.AddErrorInfo(this.Logout(
                      authKey),
                      ref sdkStatusInfo);
                }
            }
        }

        /// <summary>
        /// Execute ChangeScreen API sequence
        /// </summary>
        /// <param name="reqChangeScreen">Change Screen API request parameter</param>
        /// <returns>Message status information</returns>
        public override DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo
            ChangeScreen(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeScreenNS.ReqChangeScreen reqChangeScreen)
        {
            //Convert the request parameter
            AppReqExtChangeScreen messageChangeScreen
                = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert.ChangeScreenParameter.ToReqMessage(reqChangeScreen);
            // Like Confirm, ChangeScreen attaches no session key, and no login is attempted.
            messageChangeScreen.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;

            AppResExtChangeScreen messageResChangeScreen = new AppResExtChangeScreen();

            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo sdkStatusInfo = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo();
            sdkStatusInfo.TotalStatus = "1";
            // The response is not converted, so the caller receives only the status.
            this.AddErrorInfo(m_Main.AppReqExtChangeScreen(
                messageChangeScreen,
                ref messageResChangeScreen),
                ref sdkStatusInfo);

            return sdkStatusInfo;
        }

        /// <summary>
        /// Execute NotifyAuthenticate API sequence
        /// </summary>
        /// <param name="reqNotifyAuthenticate">Notify Authenticate API request parameter</param>
        /// <returns>Message status information</returns>
        public override DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo
            NotifyAuthenticate(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyAuthenticateNS.ReqNotifyAuthenticate reqNotifyAuthenticate)
        {
            // Convert the request parameter
            AppReqExtNotifyAuthenticate messageReqNotifyAuthenticate = null;
            messageReqNotifyAuthenticate
                = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert.NotifyAuthenticateParameter.ToReqMessage(reqNotifyAuthenticate);
            // No key or login is involved; only the converted request and the function version
            // reach the device.
            messageReqNotifyAuthenticate.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;

            AppResExtNotifyAuthenticate messageResNotifyAuthenticate = new AppResExtNotifyAuthenticate();
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo sdkStatusInfo = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo();
            sdkStatusInfo.TotalStatus = "1";
            // Only the status is passed back; messageResNotifyAuthenticate is not read after the
            // call.
            this.AddErrorInfo(m_Main.AppReqExtNotifyAuthenticate(
                messageReqNotifyAuthenticate,
                ref messageResNotifyAuthenticate),
                ref sdkStatusInfo);

            return sdkStatusInfo;
        }

        /// <summary>
        /// Execute UserLogout API sequence
        /// </summary>
        /// <param name="reqUserLogout">User Logout API request parameter</param>
        /// <returns>Message status information</returns>
        public override DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo
            UserLogout(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqUserLogoutNS.ReqUserLogout reqUserLogout)
        {
            // Separate from Logout: this sends the user logout message built from reqUserLogout
            // and does not touch m_Authkey, so IsLogin does not change.
            AppReqExtUserLogout messageReqUserLogout = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert.UserLogoutParameter.ToReqMessage(reqUserLogout);
            messageReqUserLogout.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            AppResExtUserLogout messageResUserLogout = new AppResExtUserLogout();
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo sdkStatusInfo = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo();
            sdkStatusInfo.TotalStatus = "1";
            // The response is discarded; only errors reported by the message layer reach the
            // caller.
            this.AddErrorInfo(m_Main.AppReqExtUserLogout(
                messageReqUserLogout,
                ref messageResUserLogout),
                ref sdkStatusInfo);

            return sdkStatusInfo;
        }

        /// <summary>
        /// Execute Login API.
        /// </summary>
        /// <returns>Message status information</returns>
        public override DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo Login()
        {
            StatusInfo statusInfo = new StatusInfo();
            statusInfo.TotalStatus = "1";

            // An existing session is ended first, so a repeated Login replaces the key instead of
            // leaving the old session open.
            if (this.IsLogin)
            {
                // Logout
                AddErrorInfo(this.Logout(m_Authkey), ref statusInfo);
                // Only a "2" status aborts and keeps the old key. Any other result clears the key
                // and goes on to a fresh login.
                if (statusInfo.TotalStatus == "2")
                {
                    return statusInfo;
                }
                // Cleared before the new login, so that if the new login fails, IsLogin reports
                // false rather than keeping the old key.
                m_Authkey = String.Empty;
            }
            // On success the private Login writes the new key straight into m_Authkey through the
            // ref parameter. On failure the field stays empty.
            AddErrorInfo(this.Login(ref m_Authkey), ref statusInfo);

            return statusInfo;
        }

        /// <summary>
        /// Execute Logout API.
        /// </summary>
        /// <returns>Message status information</returns>
        public override DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo Logout()
        {
            StatusInfo statusInfo = new StatusInfo();
            statusInfo.TotalStatus = "1";

            //Not Login
            if (this.IsLogin == false)
            {
                statusInfo.TotalStatus = "1";
                return statusInfo;
            }

            // Sends the stored key; any errors returned are copied into statusInfo.
            AddErrorInfo(this.Logout(m_Authkey), ref statusInfo);
            // The key is kept when the logout fails, so the session still counts as open and
            // Logout can be retried.
            if (statusInfo.TotalStatus == "1")
            {
                m_Authkey = String.Empty;
            }

            return statusInfo;
        }
        #endregion

        #region Private Method

        /// <summary>
        /// Execute the Login API.
        /// </summary>
        /// <param name="authKey">Authentication key</param>
        /// <returns></returns>
        private DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.StatusInfoNS.StatusInfo
            Login(ref String authKey)
        {
            // Each required part of the cached request is checked in turn, and a missing part
            // throws instead of returning a status. Callers of the public methods therefore see an
            // exception rather than a failing TotalStatus.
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

            // The cached request is reused, so its FunctionVersion is refreshed from the current
            // setting on every login.
            m_AppReqExtLogin.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;

            AppResExtLogin response = new AppResExtLogin();
            // Returns the message-layer status unconverted; callers fold it in through
            // AddErrorInfo.
            MessageAuth5_1Library.IF.StatusInfoNS.StatusInfo statusInfo = m_Main.AppReqExtLogin(m_AppReqExtLogin, ref response);

            // Check status
            if (statusInfo.TotalStatus == "1")
            {
                // authKey is written only on success. On failure the caller's variable keeps its
                // previous value, which is null for the temporary logins and String.Empty for the
                // public Login.
                authKey = response.OperatorInfo.AuthKey;
            }

            return statusInfo;
        }

        /// <summary>
        /// Execute the Logout API.
        /// </summary>
        /// <param name="authKey">Authentication key</param>
        /// <returns></returns>
        private DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.StatusInfoNS.StatusInfo Logout(String authKey)
        {
            // A null key means no temporary login took place or the login failed. Returning null
            // makes AddErrorInfo add nothing.
            if (authKey == null)
            {
                return null;
            }

            // A fresh request is built on each call; the key is the only operator data sent.
            DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtLogoutNS.AppReqExtLogout logoutRequest
                = new DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtLogoutNS.AppReqExtLogout();
            DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppResExtLogoutNS.AppResExtLogout logoutResponse
                = new DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppResExtLogoutNS.AppResExtLogout();
            logoutRequest.FunctionVersion = m_Main.DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            logoutRequest.OperatorInfo = new DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtLogoutNS.OperatorInfo();
            logoutRequest.OperatorInfo.AuthKey = authKey;

            // The message-layer status is returned as is, for AddErrorInfo to merge into the
            // caller's status.
            return m_Main.AppReqExtLogout(logoutRequest, ref logoutResponse);
        }

        /// <summary>
        /// ErrorInfoを追加
        /// </summary>
        /// <param name="messageStatusInfo">Messageのステータス</param>
        /// <param name="sequenceStatusInfo">Sequence&Windowsのステータス</param>
        private void AddErrorInfo(
            DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.StatusInfoNS.StatusInfo messageStatusInfo,
            ref DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusInfo sequenceStatusInfo)
        {
            // A success ("1") or null message status leaves the sequence status untouched, so
            // repeated calls keep the initial success until some step fails.
            if (messageStatusInfo != null && messageStatusInfo.TotalStatus != "1")
            {
                // TotalStatus is copied only together with an error collection. A failing message
                // status whose ErrorInfoList or StatusErrorInfo is null changes nothing here.
                if (messageStatusInfo.ErrorInfoList != null && messageStatusInfo.ErrorInfoList.StatusErrorInfo != null)
                {
                    // Overwritten by each failing step, so after several failures the last step's
                    // status is kept while the errors of all steps accumulate.
                    sequenceStatusInfo.TotalStatus = messageStatusInfo.TotalStatus;
                    // The list is created on the first error, so a status that never fails keeps a
                    // null ErrorInfoList.
                    if (sequenceStatusInfo.ErrorInfoList == null)
                    {
                        sequenceStatusInfo.ErrorInfoList = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.ErrorInfoList();
                    }
                    foreach (DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.StatusInfoNS.StatusErrorInfo messageErrorInfo in messageStatusInfo.ErrorInfoList.StatusErrorInfo)
                    {
                        // Both are held as object because CopyValue.AToB takes object arguments,
                        // with the destination passed by ref.
                        object source = messageErrorInfo;
                        object destination = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo();
                        // Only entries for which AToB returns true are added. Other entries are
                        // dropped, and TotalStatus keeps the value set above.
                        if (new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert.CopyValue().AToB(source, ref destination))
                        {
                            // The copied entry is cloned before it is added, so the list holds its
                            // own instance.
                            IF.StatusInfoNS.StatusErrorInfo s = ((IF.StatusInfoNS.StatusErrorInfo)destination).Clone();
                            sequenceStatusInfo.ErrorInfoList.Add(s);
                        }
                    }
                }
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Login state
        /// </summary>
        public override bool IsLogin
        {
            get
            {
                // Any non-empty key counts as logged in. The property never contacts the device to
                // check whether the key is still accepted.
                if (!m_Authkey.Equals(String.Empty))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        #endregion
    }
}
