/*
 * Builds and reads the notify-authenticate message used by the software authentication
 * application. A caller sets the fields through the properties and then calls Send, which hands
 * this object to the client for the given address. ToReqNotifyAuthenticate turns the fields into a
 * ReqNotifyAuthenticate, and Parse loads the same fields back from a received one. The Completion
 * flag decides the content in both directions. When it is set, the message carries the user, cost
 * center, track, parameters and authority. When it is clear, it carries only the authentication
 * device description.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade.DeviceInfos;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyAuthenticateNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.AppRequests
{
    public class AuthenticateUserWithNetworkDeviceRequest : AuthAppRequest
    {
        private int m_ApplicationNo;
        private string m_ApplicationID;
        private bool m_SecondaryServer;
        private UserInfo m_User;
        private CostCenterInfo m_CostCenter;
        private RelayAuthenticationServerInfo m_AuthenticationServer;
        private bool m_ChangeBiometricRegistrationScreen;
        private string m_MessageOnBiometricRegistrationScreen;
        private bool m_EnableAuthenticationParameters;
        /// <summary>
        /// Holds three zeros after construction. ToReqNotifyAuthenticate sends every entry as a
        /// decimal string when parameters are enabled and Completion is set. Parse replaces the
        /// array with one sized to the received list.
        /// </summary>
        private int[] m_AuthenticationParameters;
        private AuthenticationDeviceInfo m_AuthenticationDevice;
        private bool m_EnableAuthenticationCacheParameters;
        private bool m_Completion;
        /// <summary>
        /// When sending, null entries are skipped. The empty strings set by the constructor are not
        /// null, so they are sent.
        /// </summary>
        private string[] m_AuthenticationCacheParameters;

        /// <summary>
        /// Holds the last object given to Parse or to the BaseObject setter.
        /// ToReqNotifyAuthenticate builds a fresh object and never reads this one.
        /// </summary>
        private ReqNotifyAuthenticate m_BaseObject;

        public AuthenticateUserWithNetworkDeviceRequest(int applicationNo, string applicationID)
        {
            m_MessageName = "AppReqExtNotifyAuthenticate";
            m_ApplicationID = applicationID;
            m_ApplicationNo = applicationNo;
            // The nested info objects are created here so ToReqNotifyAuthenticate can read their
            // members without null checks. This also lets callers fill them through the
            // getter-only properties.
            m_AuthenticationDevice = new AuthenticationDeviceInfo();
            m_AuthenticationServer = new RelayAuthenticationServerInfo();
            m_Completion = false;
            m_SecondaryServer = false;
            m_User = new UserInfo();
            m_CostCenter = new CostCenterInfo();
            // Parameters start enabled with three zero entries. A completed authentication
            // therefore sends "0", "0", "0" unless the caller clears the flag or changes the
            // entries.
            m_EnableAuthenticationParameters = true;
            m_AuthenticationParameters = new int[3];
            // Cache parameters start disabled. The loop below fills the three slots with empty
            // strings rather than leaving them null.
            m_EnableAuthenticationCacheParameters = false;
            m_AuthenticationCacheParameters = new string[3];
            for (int i = 0; i < m_AuthenticationCacheParameters.Length; i++)
            {
                m_AuthenticationCacheParameters[i] = string.Empty;
            }
            m_ChangeBiometricRegistrationScreen = false;
            m_MessageOnBiometricRegistrationScreen = string.Empty;
        }

        /// <summary>
        /// Clears the previous NACK result, then sends through the client for the address. Only
        /// AuthSWApl is accepted; any other application type throws before anything is sent. A NACK
        /// is kept in m_NackError with m_HasNackError set, and the method returns false. Any other
        /// exception from the client passes up to the caller.
        /// </summary>
        public bool Send(string address)
        {
            m_NackError = null;
            m_HasNackError = false;
            if (ApplicationType.AuthSWApl != this.ClientProtocol.FunctionVersion.ApplicationType)
            {
                throw new SDKLibraryInvalidOperationException(
                    "ApplicationType is invalid value in ClientProtocol.FunctionVersion property. : " + this.ClientProtocol.FunctionVersion.ApplicationType);
            }
            AuthClient ac = AuthClientManager.GetAuthClient(address);
            // The client is given this request's protocol settings before AuthenticateUser is
            // called on it.
            ac.SetClientProtocol(this.ClientProtocol);
            try
            {
                ac.AuthenticateUser(this);
            }
            catch (SDKLibraryNackException error)
            {
                m_NackError = error;
                m_HasNackError = true;
                return false;
            }
            return true;
        }

        /// <summary>
        /// リクエスト値を<see cref="T:DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyAuthenticateNS.ReqNotifyAuthenticate"/>クラスのインスタンスに格納して返します。
        /// </summary>
        /// <returns><see cref="T:DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyAuthenticateNS.ReqNotifyAuthenticate"/></returns>
        public ReqNotifyAuthenticate ToReqNotifyAuthenticate()
        {
            // A new interface object is built on every call. The application number goes out as
            // its decimal string, so 12 becomes "12".
            ReqNotifyAuthenticate req = new ReqNotifyAuthenticate();
            req.ApplicationRegistration = new ApplicationRegistration();
            req.ApplicationRegistration.ID = m_ApplicationID;
            req.ApplicationRegistration.No = m_ApplicationNo.ToString();
            // SecondaryServer is converted with OFFON here and read back with OFFON in Parse, as
            // AuthenticateUserWithBrowserRequest writes the same element.
            req.ConfirmConnectType = OAPConvert.OFFON(m_SecondaryServer);
            // State carries Completion through ONOFF, while the cost center setting and
            // SimpleRegistType use OFFON. Parse reads State back with ONOFF, so the two
            // conversions stay paired.
            req.AuthenticationState = new AuthenticationState();
            req.AuthenticationState.State = OAPConvert.ONOFF(m_Completion);
            // The biometric registration screen overrides State with the value for false and adds
            // SimpleRegistType and the panel message. It does not change m_Completion. With both
            // flags set, the user section below is still written while State carries the value for
            // false.
            if (m_ChangeBiometricRegistrationScreen)
            {
                req.AuthenticationState.State = OAPConvert.ONOFF(false);
                req.AuthenticationState.SimpleRegistType = OAPConvert.OFFON(true);
                req.AuthenticationState.RegistPanelMessage = m_MessageOnBiometricRegistrationScreen;
            }
            // Completed authentication sends the user and the data tied to them and leaves the
            // device section out. Otherwise only the device section is sent.
            if (m_Completion)
            {
                req.User = new IF.ReqNotifyAuthenticateNS.User();
                req.User.ID = m_User.UserID;
                req.User.Name = m_User.UserName;
                req.CostCenter = new CostCenter();
                req.CostCenter.CostCenterID = m_CostCenter.CostCenterID;
                req.CostCenter.CostCenterName = m_CostCenter.CostCenterName;
                req.CostCenter.CostCenterReconfigureSetting = OAPConvert.OFFON(m_CostCenter.CostCenterReconfigureSetting);
                req.User.ServerName = m_AuthenticationServer.ServerName;
                // The server type enum goes out as its integer value in decimal.
                req.User.AuthenticationServerType = ((int)m_AuthenticationServer.ServerType).ToString();
                req.Track = new Track();
                req.Track.ID = m_User.TrackID;
                req.Track.Name = m_User.TrackName;
                req.Message = new IF.Common.MessageNS.Message();
                req.Message.Value = m_User.HelloMessage;
                // The UserInformation, Email and HomeDirectories elements are always created here.
                // Only their inner values depend on the user fields being non-null, so a user with
                // no e-mail still yields an empty Email element.
                req.UserInformation = new IF.Common.UserInformationNS.UserInformation();
                req.UserInformation.Email = new IF.Common.UserInformationNS.Email();
                if (m_User.EmailAddress != null)
                {
                    req.UserInformation.Email.Address = m_User.EmailAddress.Address;
                }
                req.UserInformation.HomeDirectories = new IF.Common.UserInformationNS.HomeDirectories();
                if (m_User.ScanToHomeDirectory != null)
                {
                    req.UserInformation.HomeDirectories.Scan = m_User.ScanToHomeDirectory;
                }
                if (m_User.SMBAccessID != null)
                {
                    req.UserInformation.HomeDirectories.AccessID = m_User.SMBAccessID;
                }
                if (m_User.SMBPassword != null)
                {
                    req.UserInformation.HomeDirectories.Password = m_User.SMBPassword;
                }
                // Every entry is sent, zeros included. With the constructor defaults the list
                // holds three "0" values.
                if (m_EnableAuthenticationParameters)
                {
                    req.AnyParameterList = new IF.Common.AnyParameterListNS.AnyParameterList();
                    foreach (int anyParam in m_AuthenticationParameters)
                    {
                        req.AnyParameterList.Add(anyParam.ToString());
                    }
                }
                // The list object is created only when the first non-null entry is found. If every
                // entry is null, AuthParameterList stays null and the element is left out. Empty
                // strings count as values and are sent.
                if (m_EnableAuthenticationCacheParameters)
                {
                    foreach (string cacheParam in m_AuthenticationCacheParameters)
                    {
                        if (cacheParam != null)
                        {
                            if (req.AuthParameterList == null)
                            {
                                req.AuthParameterList = new IF.Common.AuthParameterListNS.AuthParameterList();
                            }
                            req.AuthParameterList.Add(cacheParam);
                        }
                    }
                }
                // The welcome note is sent only when it is visible, and exactly the first three
                // texts are copied. Texts must therefore hold at least three entries.
                if (m_User.WelcomeNote.Visible)
                {
                    req.UserDataInfo = new IF.Common.UserDataInfoNS.UserDataInfo();
                    req.UserDataInfo.UserData1 = m_User.WelcomeNote.Texts[0];
                    req.UserDataInfo.UserData2 = m_User.WelcomeNote.Texts[1];
                    req.UserDataInfo.UserData3 = m_User.WelcomeNote.Texts[2];
                }
                req.UserAuthority = new IF.Common.UserAuthorityNS.UserAuthority();
                // The authority type goes out as its enum integer in decimal, the same way as the
                // server type above.
                req.UserAuthority.AuthorityType = ((int)m_User.UserAuthorityType).ToString();
            }
            else
            {
                // Without Completion, the device description is the only content besides
                // registration, connect type and state.
                req.AuthenticationDevice = new AuthenticationDevice();
                req.AuthenticationDevice.Product = m_AuthenticationDevice.Product;
                req.AuthenticationDevice.Manufacturer = m_AuthenticationDevice.Manufacturer;
                req.AuthenticationDevice.SerialNum = m_AuthenticationDevice.SerialNo;
                req.AuthenticationDevice.FwVersion = m_AuthenticationDevice.FirmwareVersion;
            }

            return req;
        }

        /// <summary>
        /// 指定された<see cref="T:DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyAuthenticateNS.ReqNotifyAuthenticate"/>クラスのインスタンスから、リクエスト値を取得して解析します。
        /// </summary>
        /// <param name="source"><see cref="T:DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyAuthenticateNS.ReqNotifyAuthenticate"/></param>
        /// <exception cref="System.ArgumentNullException"><paramref name="source"/>が null参照です。</exception>
        public virtual void Parse(ReqNotifyAuthenticate source)
        {
            if (null == source)
            {
                throw new ArgumentNullException("source");
            }
            // Fields are overwritten only where the source has a value. Absent elements keep their
            // current values, so parsing into an instance that is already filled can mix old and
            // new data.
            m_BaseObject = source;
            if (source.ApplicationRegistration != null)
            {
                m_ApplicationID = source.ApplicationRegistration.ID;
                // The ID is copied even when it is null. The number goes through int.Parse, which
                // throws FormatException or OverflowException for text that is not a decimal int.
                if (source.ApplicationRegistration.No != null)
                {
                    m_ApplicationNo = int.Parse(source.ApplicationRegistration.No);
                }
            }
            if (source.ConfirmConnectType != null)
            {
                m_SecondaryServer = OAPConvert.OFFON(source.ConfirmConnectType);
            }
            // When AuthenticationState is missing, only the registration and connect type are
            // read. A missing State keeps the current Completion value, and that value picks the
            // branch below.
            if (source.AuthenticationState != null)
            {
                if (source.AuthenticationState.State != null)
                {
                    m_Completion = OAPConvert.ONOFF(source.AuthenticationState.State);
                }
                // SimpleRegistType and RegistPanelMessage are not read.
                // ChangeBiometricRegistrationScreen and its message keep whatever the instance
                // already held.
                if (m_Completion)
                {
                    if (source.User != null)
                    {
                        m_User.UserID = source.User.ID;
                        m_User.UserName = source.User.Name;
                        m_AuthenticationServer.ServerName = source.User.ServerName;
                        // A null value leaves the current server type. A numeric string that
                        // matches an enum member is cast to it. A number with no member, or text
                        // such as "abc", becomes Undefined instead of throwing.
                        if (source.User.AuthenticationServerType != null)
                        {
                            int serverTypeValue;
                            if (int.TryParse(source.User.AuthenticationServerType, out serverTypeValue))
                            {
                                if (!Enum.IsDefined(typeof(AuthenticationServerType), serverTypeValue))
                                {
                                    m_AuthenticationServer.ServerType = AuthenticationServerType.Undefined;
                                }
                                else
                                {
                                    m_AuthenticationServer.ServerType = (AuthenticationServerType)serverTypeValue;
                                }
                            }
                            else
                            {
                                m_AuthenticationServer.ServerType = AuthenticationServerType.Undefined;
                            }
                        }
                    }
                    if (source.CostCenter != null)
                    {
                        m_CostCenter.CostCenterID = source.CostCenter.CostCenterID;
                        m_CostCenter.CostCenterName = source.CostCenter.CostCenterName;
                        // Read with OFFON, matching the conversion ToReqNotifyAuthenticate uses
                        // for this setting.
                        m_CostCenter.CostCenterReconfigureSetting = OAPConvert.OFFON(source.CostCenter.CostCenterReconfigureSetting);
                    }
                    if (source.Track != null)
                    {
                        m_User.TrackID = source.Track.ID;
                        m_User.TrackName = source.Track.Name;
                    }
                    if (source.Message != null)
                    {
                        m_User.HelloMessage = source.Message.Value;
                    }
                    if (source.UserInformation != null)
                    {
                        // An empty or whitespace-only address leaves EmailAddress unchanged. Any
                        // other text goes to the MailAddress constructor, which throws
                        // FormatException when the text is not a valid address.
                        if (source.UserInformation.Email != null && source.UserInformation.Email.Address != null && source.UserInformation.Email.Address.Trim() != string.Empty)
                        {
                            m_User.EmailAddress = new System.Net.Mail.MailAddress(source.UserInformation.Email.Address);
                        }
                        // Each of the three home directory values is copied only when it is
                        // non-null, so a missing one keeps its earlier value.
                        if (source.UserInformation.HomeDirectories != null && source.UserInformation.HomeDirectories.Scan != null)
                        {
                            m_User.ScanToHomeDirectory = source.UserInformation.HomeDirectories.Scan;
                        }
                        if (source.UserInformation.HomeDirectories != null && source.UserInformation.HomeDirectories.AccessID != null)
                        {
                            m_User.SMBAccessID = source.UserInformation.HomeDirectories.AccessID;
                        }
                        if (source.UserInformation.HomeDirectories != null && source.UserInformation.HomeDirectories.Password != null)
                        {
                            m_User.SMBPassword = source.UserInformation.HomeDirectories.Password;
                        }
                    }
                    // The array is replaced, not filled, so its length follows the received list.
                    // An array a caller got earlier from AuthenticationParameters no longer
                    // belongs to this request. Each entry goes through int.Parse and throws on
                    // non-numeric text.
                    if (source.AnyParameterList != null && source.AnyParameterList.AnyParameter != null)
                    {
                        m_AuthenticationParameters = new int[source.AnyParameterList.AnyParameter.Length];
                        for (int i = 0; i < source.AnyParameterList.AnyParameter.Length; i++)
                        {
                            m_AuthenticationParameters[i] = int.Parse(source.AnyParameterList.AnyParameter[i]);
                        }
                    }
                    // Entries are copied one by one with nulls kept. Those null entries are
                    // skipped again when the message is built.
                    if (source.AuthParameterList != null && source.AuthParameterList.AuthParameter != null)
                    {
                        m_AuthenticationCacheParameters = new string[source.AuthParameterList.AuthParameter.Length];
                        for (int i = 0; i < source.AuthParameterList.AuthParameter.Length; i++)
                        {
                            m_AuthenticationCacheParameters[i] = source.AuthParameterList.AuthParameter[i];
                        }
                    }
                    // The three texts are written into the existing welcome note, but Visible is
                    // not set. They are sent again only if the note is already visible.
                    if (source.UserDataInfo != null)
                    {
                        m_User.WelcomeNote.Texts[0] = source.UserDataInfo.UserData1;
                        m_User.WelcomeNote.Texts[1] = source.UserDataInfo.UserData2;
                        m_User.WelcomeNote.Texts[2] = source.UserDataInfo.UserData3;
                    }
                    // Uses the same rule as the server type: a defined number is cast, and an
                    // undefined number or non-numeric text becomes Undefined.
                    if (source.UserAuthority != null && source.UserAuthority.AuthorityType != null)
                    {
                        int typeValue;
                        if (int.TryParse(source.UserAuthority.AuthorityType, out typeValue))
                        {
                            if (!Enum.IsDefined(typeof(UserAuthorityType), typeValue))
                            {
                                m_User.UserAuthorityType = UserAuthorityType.Undefined;
                            }
                            else
                            {
                                m_User.UserAuthorityType = (UserAuthorityType)typeValue;
                            }
                        }
                        else
                        {
                            m_User.UserAuthorityType = UserAuthorityType.Undefined;
                        }
                    }
                }
                else
                {
                    // A new device info object replaces the old one. A reference taken earlier
                    // through AuthenticationDevice keeps the old values.
                    if (source.AuthenticationDevice != null)
                    {
                        m_AuthenticationDevice = new CommonLibrary.Facade.DeviceInfos.AuthenticationDeviceInfo();
                        m_AuthenticationDevice.Product = source.AuthenticationDevice.Product;
                        m_AuthenticationDevice.Manufacturer = source.AuthenticationDevice.Manufacturer;
                        m_AuthenticationDevice.SerialNo = source.AuthenticationDevice.SerialNum;
                        m_AuthenticationDevice.FirmwareVersion = source.AuthenticationDevice.FwVersion;
                    }
                }
            }
        }

        public int ApplicationNo
        {
            get
            {
                return m_ApplicationNo;
            }
            set
            {
                m_ApplicationNo = value;
            }
        }

        public string ApplicationID
        {
            get
            {
                return m_ApplicationID;
            }
            set
            {
                m_ApplicationID = value;
            }
        }

        public bool SecondaryServer
        {
            get
            {
                return m_SecondaryServer;
            }
            set
            {
                m_SecondaryServer = value;
            }
        }

        /// <summary>
        /// Getter only. Callers change the user through the returned object, which is the same one
        /// ToReqNotifyAuthenticate reads.
        /// </summary>
        public UserInfo User
        {
            get
            {
                return m_User;
            }
        }

        public CostCenterInfo CostCenter
        {
            get
            {
                return m_CostCenter;
            }
        }

        public RelayAuthenticationServerInfo AuthenticationServer
        {
            get
            {
                return m_AuthenticationServer;
            }
        }

        /// <summary>
        /// Returns the internal array itself, so writing an entry changes what is sent. Its length
        /// stays three until Parse replaces the array.
        /// </summary>
        public int[] AuthenticationParameters
        {
            get
            {
                return m_AuthenticationParameters;
            }
        }

        public string[] AuthenticationCacheParameters
        {
            get
            {
                return m_AuthenticationCacheParameters;
            }
        }

        /// <summary>
        /// Unlike User, this property can be set. A null value makes ToReqNotifyAuthenticate throw
        /// NullReferenceException when Completion is clear.
        /// </summary>
        public AuthenticationDeviceInfo AuthenticationDevice
        {
            get
            {
                return m_AuthenticationDevice;
            }
            set
            {
                m_AuthenticationDevice = value;
            }
        }

        public bool EnableAuthenticationParameters
        {
            get
            {
                return m_EnableAuthenticationParameters;
            }
            set
            {
                m_EnableAuthenticationParameters = value;
            }
        }

        public bool EnableAuthenticationCacheParameters
        {
            get
            {
                return m_EnableAuthenticationCacheParameters;
            }
            set
            {
                m_EnableAuthenticationCacheParameters = value;
            }
        }

        /// <summary>
        /// Chooses which section ToReqNotifyAuthenticate writes. Parse sets it from State before
        /// choosing its own branch.
        /// </summary>
        public bool Completion
        {
            get
            {
                return m_Completion;
            }
            set
            {
                m_Completion = value;
            }
        }

        public ReqNotifyAuthenticate BaseObject
        {
            get
            {
                return m_BaseObject;
            }
            set
            {
                m_BaseObject = value;
            }
        }

        public bool ChangeBiometricRegistrationScreen
        {
            get
            {
                return m_ChangeBiometricRegistrationScreen;
            }
            set
            {
                m_ChangeBiometricRegistrationScreen = value;
            }
        }

        public string MessageOnBiometricRegistrationScreen
        {
            get
            {
                return m_MessageOnBiometricRegistrationScreen;
            }
            set
            {
                m_MessageOnBiometricRegistrationScreen = value;
            }
        }
    }
}
