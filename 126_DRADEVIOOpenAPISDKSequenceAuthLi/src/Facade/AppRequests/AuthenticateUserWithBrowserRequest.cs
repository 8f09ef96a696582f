/*
 * Holds one browser-flow authentication result for a device and sends it. The constructor sets
 * defaults: login allowed, print denied, authentication parameters enabled and three-slot
 * parameter arrays. Callers adjust these through properties. Send fetches the cached
 * AuthBrowserClient for the address, hands it the protocol settings and passes this request in.
 * Unless BaseObject is set, the client then calls ToReqNotifyAuthenticate to turn the fields into
 * a ReqNotifyAuthenticate message. A device NACK is caught and kept as NackError instead of being
 * thrown.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyAuthenticateNS;
using NackError = DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError;
using SDKLibraryNackException = DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryNackException;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.AppRequests
{
    public class AuthenticateUserWithBrowserRequest : AuthAppRequest
    {
        private int m_ApplicationNo;
        private string m_ApplicationID;
        private bool m_SecondaryServer;
        private bool m_AllowLogin;
        private bool m_AllowPrint;
        private bool m_ChangeBiometricRegistrationScreen;
        private string m_MessageOnBiometricRegistrationScreen;
        private UserInfo m_User;
        private CostCenterInfo m_CostCenter;
        private RelayAuthenticationServerInfo m_AuthenticationServer;
        private bool m_EnableAuthenticationParameters;
        private int[] m_AuthenticationParameters;
        private bool m_EnableAuthenticationCacheParameters;
        private string[] m_AuthenticationCacheParameters;
        private ReqNotifyAuthenticate m_BaseObject;
        /// <summary>
        /// When false, ToReqNotifyAuthenticate sends only an off authentication state and returns
        /// before the login type, user and all later sections are added.
        /// </summary>
        private bool m_Completion;

        public AuthenticateUserWithBrowserRequest(int applicationNo, string applicationID)
        {
            // Send checks this type again, so changing
            // ClientProtocol.FunctionVersion.ApplicationType afterwards makes Send throw.
            m_ClientProtocol.FunctionVersion.ApplicationType = ApplicationType.ExtAuthenticationSequence;
            m_MessageName = "AppReqExtNotifyAuthenticate";

            m_ApplicationNo = applicationNo;
            m_ApplicationID = applicationID;
            m_Completion = true;
            m_SecondaryServer = false;
            m_AllowLogin = true;
            m_AllowPrint = false;
            m_User = new UserInfo();
            m_CostCenter = new CostCenterInfo();
            m_EnableAuthenticationParameters = true;
            // All three entries default to 0; each is sent as its decimal string while
            // EnableAuthenticationParameters is true.
            m_AuthenticationParameters = new int[3];
            m_EnableAuthenticationCacheParameters = false;
            // Cache parameters start as empty strings rather than null, so once enabled, all three
            // slots are sent unless a caller sets some to null.
            m_AuthenticationCacheParameters = new string[3];
            for (int i = 0; i < m_AuthenticationCacheParameters.Length; i++)
            {
                m_AuthenticationCacheParameters[i] = string.Empty;
            }
            m_AuthenticationServer = new RelayAuthenticationServerInfo();
            m_ChangeBiometricRegistrationScreen = false;
            m_MessageOnBiometricRegistrationScreen = string.Empty;
        }

        public bool Send(string address)
        {
            // Clearing the previous NACK first lets one request object be sent again, with the
            // NACK state reflecting only the latest call.
            m_NackError = null;
            m_HasNackError = false;

            if (ClientProtocol.FunctionVersion.ApplicationType != ApplicationType.ExtAuthenticationSequence)
            {
                throw new CommonLibrary.SDKLibraryInvalidOperationException(
                    "ApplicationType is invalid value in ClientProtocol.FunctionVersion property. : "
                    + ClientProtocol.FunctionVersion.ApplicationType.ToString());
            }

            // The client for this address is created once and then shared, so the protocol is set
            // on it before every send.
            AuthBrowserClient client = AuthBrowserClientManager.GetAuthBrowserClient(address);
            client.SetClientProtocol(ClientProtocol);

            try
            {
                // Only NACKs become a false result; other exceptions, such as ArgumentException
                // from ToReqNotifyAuthenticate when neither login nor print is allowed, reach the
                // caller.
                client.AuthenticateUser(this);
            }
            catch (SDKLibraryNackException ex)
            {
                // The NACK details are kept so the caller can read them after a false return.
                m_NackError = (NackError)ex;
                m_HasNackError = true;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds the notice message from this request's fields; the client calls it only when
        /// BaseObject is null.
        /// </summary>
        public ReqNotifyAuthenticate ToReqNotifyAuthenticate()
        {
            // 戻り値を作っておく
            ReqNotifyAuthenticate returnValue = new ReqNotifyAuthenticate();

            // ApplicationRegistration
            returnValue.ApplicationRegistration = new ApplicationRegistration();
            returnValue.ApplicationRegistration.ID = m_ApplicationID;
            // The number is sent as its decimal string; for example, 5 becomes "5".
            returnValue.ApplicationRegistration.No = m_ApplicationNo.ToString();

            // ConfirmConnectType
            returnValue.ConfirmConnectType = CommonLibrary.Facade.OAPConvert.OFFON(m_SecondaryServer);

            // AuthenticationState
            returnValue.AuthenticationState = new AuthenticationState();

            // This branch also sends the state as off but, unlike the incomplete branch, falls
            // through and fills in the rest of the message, including the registration panel
            // message.
            if (m_ChangeBiometricRegistrationScreen)
            {
                returnValue.AuthenticationState.State = CommonLibrary.Facade.OAPConvert.ONOFF(false);
                returnValue.AuthenticationState.SimpleRegistType = CommonLibrary.Facade.OAPConvert.OFFON(true);
                returnValue.AuthenticationState.RegistPanelMessage = m_MessageOnBiometricRegistrationScreen;
            }
            else if (!m_Completion)
            {
                // Returning here leaves TouchAndPrint, user, cost center, track and every later
                // section unset.
                returnValue.AuthenticationState.State = CommonLibrary.Facade.OAPConvert.ONOFF(false);
                returnValue.AuthenticationState.SimpleRegistType = CommonLibrary.Facade.OAPConvert.OFFON(false);
                return returnValue;
            }
            else
            {
                returnValue.AuthenticationState.State = CommonLibrary.Facade.OAPConvert.ONOFF(true);
            }
            // Reached only for a completed result or for the biometric-registration case.
            returnValue.AuthenticationState.TouchAndPrint = new TouchAndPrint();
            
            // Login type codes: both allowed gives "3", login only "1", print only "2". With
            // neither allowed, the method throws before any user data is added.
            if (m_AllowLogin)
            {
                if (m_AllowPrint)
                {
                    returnValue.AuthenticationState.TouchAndPrint.LoginType = "3";
                }
                else
                {
                    // ログインのみ許可する場合
                    returnValue.AuthenticationState.TouchAndPrint.LoginType = "1";
                }
            }
            else if (m_AllowPrint)
            {
                // プリントのみ許可する場合
                returnValue.AuthenticationState.TouchAndPrint.LoginType = "2";
            }
            else
            {
                throw new ArgumentException("AllowLogin");
            }

            // User
            returnValue.User = new IF.ReqNotifyAuthenticateNS.User();
            returnValue.User.ID = m_User.UserID;
            returnValue.User.Name = m_User.UserName;

            // CostCenter
            returnValue.CostCenter = new CostCenter();
            returnValue.CostCenter.CostCenterID = m_CostCenter.CostCenterID;
            returnValue.CostCenter.CostCenterName = m_CostCenter.CostCenterName;
            returnValue.CostCenter.CostCenterReconfigureSetting = CommonLibrary.Facade.OAPConvert.OFFON(m_CostCenter.CostCenterReconfigureSetting);

            // User-ServerName
            returnValue.User.ServerName = m_AuthenticationServer.ServerName;

            // User-AuthenticationServerType
            returnValue.User.AuthenticationServerType = ((int)m_AuthenticationServer.ServerType).ToString();
            
            // Track
            returnValue.Track = new Track();
            // Track ID and name come from the UserInfo object rather than from a separate
            // property.
            returnValue.Track.ID = m_User.TrackID;
            returnValue.Track.Name = m_User.TrackName;

            // UserInformation
            returnValue.UserInformation = new IF.Common.UserInformationNS.UserInformation();

            // Email
            returnValue.UserInformation.Email = new IF.Common.UserInformationNS.Email();
            // Email, home directory and SMB fields are copied only when non-null; otherwise their
            // containers are created but left empty.
            if (m_User.EmailAddress != null)
            {
                returnValue.UserInformation.Email.Address = m_User.EmailAddress.Address;
            }

            // HomeDirectories
            returnValue.UserInformation.HomeDirectories = new IF.Common.UserInformationNS.HomeDirectories();
            if (m_User.ScanToHomeDirectory != null)
            {
                returnValue.UserInformation.HomeDirectories.Scan = m_User.ScanToHomeDirectory;
            }
            if (m_User.SMBAccessID != null)
            {
                returnValue.UserInformation.HomeDirectories.AccessID = m_User.SMBAccessID;
            }
            if (m_User.SMBPassword != null)
            {
                returnValue.UserInformation.HomeDirectories.Password = m_User.SMBPassword;
            }

            // AnyParameterList
            if (m_EnableAuthenticationParameters)
            {
                // When enabled, the list is created and holds all three values as decimal strings,
                // zeros included; disabling it leaves AnyParameterList null.
                returnValue.AnyParameterList = new IF.Common.AnyParameterListNS.AnyParameterList();
                foreach (var item in m_AuthenticationParameters)
                {
                    returnValue.AnyParameterList.Add(item.ToString());
                }
            }

            // AuthParameterList
            if (m_EnableAuthenticationCacheParameters)
            {
                foreach (var item in m_AuthenticationCacheParameters)
                {
                    if (item != null)
                    {
                        // The list is created on the first non-null entry, so it stays null if
                        // every cache parameter is null.
                        if (returnValue.AuthParameterList == null)
                        {
                            returnValue.AuthParameterList = new IF.Common.AuthParameterListNS.AuthParameterList();
                        }
                        returnValue.AuthParameterList.Add(item);
                    }
                }
            }

            // UserDataInfo
            if (m_User.WelcomeNote.Visible)
            {
                returnValue.UserDataInfo = new IF.Common.UserDataInfoNS.UserDataInfo();
                // Only the first three entries of WelcomeNote.Texts are sent, one per UserData
                // field.
                returnValue.UserDataInfo.UserData1 = m_User.WelcomeNote.Texts[0];
                returnValue.UserDataInfo.UserData2 = m_User.WelcomeNote.Texts[1];
                returnValue.UserDataInfo.UserData3 = m_User.WelcomeNote.Texts[2];
            }

            // 認証成功のみ、UserAuthorityを入れる
            if (returnValue.AuthenticationState.State == "1")
            {
                // UserAuthority
                returnValue.UserAuthority = new IF.Common.UserAuthorityNS.UserAuthority();
                // The authority enum is sent as its underlying integer written as text.
                returnValue.UserAuthority.AuthorityType = ((int)m_User.UserAuthorityType).ToString();
            }

            return returnValue;
        }

        public int ApplicationNo
        {
            get { return m_ApplicationNo; }
            set { m_ApplicationNo = value; }
        }

        public string ApplicationID
        {
            get { return m_ApplicationID; }
            set { m_ApplicationID = value; }
        }

        public bool SecondaryServer
        {
            get { return m_SecondaryServer; }
            set { m_SecondaryServer = value; }
        }

        public bool AllowLogin
        {
            get { return m_AllowLogin; }
            set { m_AllowLogin = value; }
        }

        public bool AllowPrint
        {
            get { return m_AllowPrint; }
            set { m_AllowPrint = value; }
        }

        /// <summary>
        /// There is no setter: callers edit the returned UserInfo in place, and those edits are
        /// what ToReqNotifyAuthenticate reads.
        /// </summary>
        public UserInfo User
        {
            get { return m_User; }
        }

        public CostCenterInfo CostCenter
        {
            get { return m_CostCenter; }
            // Assigning null here makes ToReqNotifyAuthenticate throw NullReferenceException when
            // it reads the cost center fields, unless it returns early for an incomplete result.
            set { m_CostCenter = value; }
        }
        
        public RelayAuthenticationServerInfo AuthenticationServer
        {
            get { return m_AuthenticationServer; }
        }

        /// <summary>
        /// The array itself is exposed, so callers set values by index; its length stays three
        /// because there is no setter.
        /// </summary>
        public int[] AuthenticationParameters
        {
            get { return m_AuthenticationParameters; }
        }

        /// <summary>
        /// Callers fill slots by index; a null slot is skipped when cache parameters are sent.
        /// </summary>
        public string[] AuthenticationCacheParameters
        {
            get { return m_AuthenticationCacheParameters; }
        }

        public bool EnableAuthenticationParameters
        {
            get { return m_EnableAuthenticationParameters; }
            set { m_EnableAuthenticationParameters = value; }
        }

        public bool EnableAuthenticationCacheParameters
        {
            get { return m_EnableAuthenticationCacheParameters; }
            set { m_EnableAuthenticationCacheParameters = value; }
        }

        /// <summary>
        /// Setting this bypasses every other property, because the client then sends this object as
        /// is.
        /// </summary>
        public ReqNotifyAuthenticate BaseObject
        {
            get { return m_BaseObject; }
            set { m_BaseObject = value; }
        }

        public bool Completion
        {
            get { return m_Completion; }
            set { m_Completion = value; }
        }

        /// <summary>
        /// Takes priority over Completion: when this is true, Completion is not checked at all.
        /// </summary>
        public bool ChangeBiometricRegistrationScreen
        {
            get { return m_ChangeBiometricRegistrationScreen; }
            set { m_ChangeBiometricRegistrationScreen = value; }
        }

        /// <summary>
        /// Sent only when ChangeBiometricRegistrationScreen is true.
        /// </summary>
        public string MessageOnBiometricRegistrationScreen
        {
            get { return m_MessageOnBiometricRegistrationScreen; }
            set { m_MessageOnBiometricRegistrationScreen = value; }
        }
    }
}
