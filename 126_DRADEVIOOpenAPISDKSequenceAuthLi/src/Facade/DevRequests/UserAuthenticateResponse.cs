/*
 * Holds the answer an authentication application returns for a device's extended authentication
 * request, and converts it to and from the ResAuthenticate wire object. The constructor seeds
 * defaults, callers adjust the properties, and ToResAuthenticate turns the result code, user, cost
 * center, server, state flags and parameter lists into the outgoing object. The user-related parts
 * are filled only when the inherited Result is true. Parse works the other way, copying a received
 * ResAuthenticate into the same fields and writing into the existing UserInfo and
 * RelayAuthenticationServerInfo objects instead of replacing them. Parse overwrites a field only
 * when its source element is present, so anything absent keeps its constructor default or an
 * earlier value.
 */
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AnyParameterListNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthParameterListNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MessageNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.UserAuthorityNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.UserDataInfoNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.UserInformationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResAuthenticateNS;

using System;
using System.Net.Mail;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// Public class to represent User Authentication response to device.
    /// </summary>
    public class UserAuthenticateResponse : AuthDevResponse
    {
        #region Fields
        /// <summary>
        /// User data sent on success; ToResAuthenticate and Parse dereference it without a null
        /// check, so it has to stay non-null whenever either of them reaches user fields.
        /// </summary>
        private UserInfo m_User;
        /// <summary>
        /// Cost Center information set by AccountApplication.
        /// Null: CostCenter is not set.
        /// </summary>
        private CostCenterInfo m_CostCenter;
        /// <summary>
        /// Never replaced after construction; Parse updates its ServerName and ServerType in place,
        /// and ToResAuthenticate reads both on every successful result.
        /// </summary>
        private RelayAuthenticationServerInfo m_AuthenticationServer;
        /// <summary>
        /// These two flags pick the AuthenticationState of a successful response, but only after
        /// m_Completion is checked; when both are true, the biometric flag wins over the
        /// user-registration flag.
        /// </summary>
        private bool m_ChangeUserRegistrationScreen;
        private bool m_ChangeBiometricRegistrationScreen;
        /// <summary>
        /// Copied into the response only in the biometric-registration branch, and read back by
        /// Parse only when SimpleRegistType is present.
        /// </summary>
        private string m_MessageOnBiometricRegistrationScreen;
        /// <summary>
        /// Sent as ParameterReset only when Result is false.
        /// </summary>
        private bool m_Reset;
        /// <summary>
        /// Gates the AnyParameterList; it starts true, and Parse turns it off only when a received
        /// list is present but empty or reports size "0".
        /// </summary>
        private bool m_EnableAuthenticationParameters;
        /// <summary>
        /// Each entry is sent as its decimal string, so an untouched response sends "0", "0" and
        /// "0".
        /// </summary>
        private int[] m_AuthenticationParameters;
        /// <summary>
        /// Starts false, so the three empty default strings are not sent unless a caller or Parse
        /// enables them.
        /// </summary>
        private bool m_EnableAuthenticationCacheParameters;
        private string[] m_AuthenticationCacheParameters;
        /// <summary>
        /// Last object given to Parse, kept as received; ToResAuthenticate builds a new object and
        /// never reads this one.
        /// </summary>
        private ResAuthenticate m_BaseObject;
        /// <summary>
        /// Highest-priority state flag: when true, the response reports completion and also carries
        /// the user's authority type.
        /// </summary>
        private bool m_Completion;
        #endregion
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the UserAuthenticateResponse class.
        /// </summary>
        public UserAuthenticateResponse()
        {
            m_MessageName = "DevResExtAuthenticate";
            m_Completion = false;
            m_User = new UserInfo();
            m_AuthenticationServer = new RelayAuthenticationServerInfo();
            m_ChangeUserRegistrationScreen = false;
            m_Reset = false;
            m_EnableAuthenticationParameters = true;
            // Three zero entries; since EnableAuthenticationParameters is already true, a response
            // that nobody changes still sends these three values.
            m_AuthenticationParameters = new int[3];
            m_EnableAuthenticationCacheParameters = false;
            m_AuthenticationCacheParameters = new string[3];
            m_ChangeBiometricRegistrationScreen = false;
            // Filled with empty strings rather than left null, because ToResAuthenticate skips
            // null entries but sends empty ones once cache parameters are enabled.
            for (int index = 0; index < m_AuthenticationCacheParameters.Length; index++)
            {
                m_AuthenticationCacheParameters[index] = string.Empty;
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Returns ResAuthenticateNS.ResAuthenticate object.
        /// </summary>
        public virtual ResAuthenticate ToResAuthenticate()
        {
            ResAuthenticate response = new ResAuthenticate();
            // ToResult comes from the base class; the inherited Result then picks between the full
            // success body and the failure body, which carries only ParameterReset.
            response.Result = ToResult();
            if (Result)
            {
                response.User = new User();
                response.User.ID = m_User.UserID;
                response.User.Name = m_User.UserName;
                // Cost center is optional: a null m_CostCenter leaves the CostCenter element out
                // entirely.
                if (m_CostCenter != null)
                {
                    response.CostCenter = new CostCenter();
                    response.CostCenter.CostCenterID = m_CostCenter.CostCenterID;
                    response.CostCenter.CostCenterName = m_CostCenter.CostCenterName;
                    response.CostCenter.CostCenterReconfigureSetting = OAPConvert.OFFON(m_CostCenter.CostCenterReconfigureSetting);
                }
                // Server name and type are written onto the User element, with the enum sent as
                // its integer string.
                response.User.ServerName = m_AuthenticationServer.ServerName;
                response.User.AuthenticationServerType = ((int)m_AuthenticationServer.ServerType).ToString();
                response.Track = new Track();
                response.Track.ID = m_User.TrackID;
                response.Track.Name = m_User.TrackName;
                response.Message = new Message();
                response.Message.Value = m_User.HelloMessage;
                response.UserInformation = new UserInformation();
                // Only the address text of the MailAddress is sent; a null address leaves Email
                // unset.
                if (m_User.EmailAddress != null)
                {
                    response.UserInformation.Email = new Email();
                    response.UserInformation.Email.Address = m_User.EmailAddress.Address;
                }
                response.UserInformation.HomeDirectories = new HomeDirectories();
                response.UserInformation.HomeDirectories.Scan = m_User.ScanToHomeDirectory;
                // SMB credentials are sent only when set, so a null AccessID or Password leaves
                // that element out instead of sending an empty value.
                if (m_User.SMBAccessID != null)
                {
                    response.UserInformation.HomeDirectories.AccessID = m_User.SMBAccessID;
                }
                if (m_User.SMBPassword != null)
                {
                    response.UserInformation.HomeDirectories.Password = m_User.SMBPassword;
                }
                // The state branches are exclusive and ordered: Completion first, then biometric
                // registration, then user registration, otherwise a default state with
                // RegistrationScreen off. For example, Completion true together with
                // ChangeUserRegistrationScreen true still yields the completion state.
                if (m_Completion)
                {
                    response.AuthenticationState = new AuthenticationState();
                    response.AuthenticationState.State = OAPConvert.ONOFF(true);
                    // Authority type is sent only with a completed state; the other branches leave
                    // UserAuthority null.
                    response.UserAuthority = new UserAuthority();
                    response.UserAuthority.AuthorityType = ((int)m_User.UserAuthorityType).ToString();
                }
                else if (m_ChangeBiometricRegistrationScreen)
                {
                    response.AuthenticationState = new AuthenticationState();
                    response.AuthenticationState.State = OAPConvert.ONOFF(false);
                    response.AuthenticationState.SimpleRegistType = OAPConvert.OFFON(true);
                    response.AuthenticationState.RegistPanelMessage = m_MessageOnBiometricRegistrationScreen;
                    response.AuthenticationState.RegistrationScreen = OAPConvert.OFFON(false);
                }
                else if (m_ChangeUserRegistrationScreen)
                {
                    response.AuthenticationState = new AuthenticationState();
                    response.AuthenticationState.State = OAPConvert.ONOFF(false);
                    response.AuthenticationState.RegistrationScreen = OAPConvert.OFFON(true);
                }
                else
                {
                    response.AuthenticationState = new AuthenticationState();
                    response.AuthenticationState.State = OAPConvert.OFFON(true);
                    response.AuthenticationState.RegistrationScreen = OAPConvert.OFFON(false);
                }
                // A null array suppresses the list even when the flag is on.
                if (m_EnableAuthenticationParameters && (m_AuthenticationParameters != null))
                {
                    response.AnyParameterList = new AnyParameterList();
                    foreach (int value in m_AuthenticationParameters)
                    {
                        response.AnyParameterList.Add(value.ToString());
                    }
                }
                // Null entries are skipped and the list object is created on the first non-null
                // entry, so an array holding only nulls yields no AuthParameterList at all, while
                // empty strings are still sent.
                if (m_EnableAuthenticationCacheParameters)
                {
                    foreach (string value in m_AuthenticationCacheParameters)
                    {
                        if (value != null)
                        {
                            if (response.AuthParameterList == null)
                            {
                                response.AuthParameterList = new AuthParameterList();
                            }
                            response.AuthParameterList.Add(value);
                        }
                    }
                }
                // The three user data lines are taken from Texts indices 0 to 2 only when the
                // welcome note is visible.
                if (m_User.WelcomeNote.Visible)
                {
                    response.UserDataInfo = new UserDataInfo();
                    response.UserDataInfo.UserData1 = m_User.WelcomeNote.Texts[0];
                    response.UserDataInfo.UserData2 = m_User.WelcomeNote.Texts[1];
                    response.UserDataInfo.UserData3 = m_User.WelcomeNote.Texts[2];
                }
            }
            else
            {
                // On failure the response carries only the result and the reset flag; user, state
                // and parameter elements stay unset.
                response.ParameterReset = OAPConvert.OFFON(m_Reset);
            }
            return response;
        }
        /// <summary>
        /// Parses ResAuthenticateNS.ResAuthenticate object.
        /// </summary>
        public virtual void Parse(ResAuthenticate source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            // Stored before any field is read, so BaseObject points at source even if a later step
            // throws.
            m_BaseObject = source;
            if (source.Result != null)
            {
                // The result part goes to the base class parser only when present; without it, the
                // inherited result stays as it was.
                base.Parse(source.Result);
            }
            if (source.User != null)
            {
                m_User.UserID = source.User.ID;
                // Both branches store Name as received, so a missing name clears an earlier one.
                if (source.User.Name != null)
                {
                    m_User.UserName = source.User.Name;
                }
                else
                {
                    m_User.UserName = null;
                }
                if (source.User.ServerName != null)
                {
                    m_AuthenticationServer.ServerName = source.User.ServerName;
                }
                else
                {
                    m_AuthenticationServer.ServerName = null;
                }
                // Server type text is parsed as an integer and kept only if it names a defined
                // AuthenticationServerType; "abc" or an undefined number gives Undefined, and a
                // missing value leaves the current type untouched.
                if (source.User.AuthenticationServerType != null)
                {
                    int temp;
                    if (int.TryParse(source.User.AuthenticationServerType, out temp))
                    {
                        if (!Enum.IsDefined(typeof(AuthenticationServerType), temp))
                        {
                            m_AuthenticationServer.ServerType = AuthenticationServerType.Undefined;
                        }
                        else
                        {
                            m_AuthenticationServer.ServerType = (AuthenticationServerType)temp;
                        }
                    }
                    else
                    {
                        m_AuthenticationServer.ServerType = AuthenticationServerType.Undefined;
                    }
                }
            }
            // A fresh CostCenterInfo is built only when the element exists; otherwise the earlier
            // m_CostCenter, possibly null, remains.
            if (source.CostCenter != null)
            {
                m_CostCenter = new CostCenterInfo();
                m_CostCenter.CostCenterID = source.CostCenter.CostCenterID;
                m_CostCenter.CostCenterName = source.CostCenter.CostCenterName;
                m_CostCenter.CostCenterReconfigureSetting = OAPConvert.OFFON(source.CostCenter.CostCenterReconfigureSetting);
            }
            if (source.Track != null)
            {
                m_User.TrackID = source.Track.ID;
                if (source.Track.Name != null)
                {
                    m_User.TrackName = source.Track.Name;
                }
                else
                {
                    m_User.TrackName = null;
                }
            }
            if (source.Message != null)
            {
                if (source.Message.Value != null)
                {
                    m_User.HelloMessage = source.Message.Value;
                }
                else
                {
                    m_User.HelloMessage = null;
                }
            }
            if (source.UserInformation != null)
            {
                if (source.UserInformation.Email != null)
                {
                    if (source.UserInformation.Email.Address != null)
                    {
                        // The MailAddress constructor throws on text it cannot read as an address,
                        // which ends Parse with the remaining elements unread.
                        m_User.EmailAddress = new MailAddress(source.UserInformation.Email.Address);
                    }
                    else
                    {
                        m_User.EmailAddress = null;
                    }
                }
                if (source.UserInformation.HomeDirectories != null)
                {
                    if (source.UserInformation.HomeDirectories.Scan != null)
                    {
                        m_User.ScanToHomeDirectory = source.UserInformation.HomeDirectories.Scan;
                    }
                    else
                    {
                        m_User.ScanToHomeDirectory = null;
                    }
                    if (source.UserInformation.HomeDirectories.Print != null)
                    {
                        m_User.PrintFromHomeDirectory = source.UserInformation.HomeDirectories.Print;
                    }
                    else
                    {
                        m_User.PrintFromHomeDirectory = null;
                    }
                }
            }
            // Each state flag is updated only when its own element is present, so a partial state
            // element leaves the other flags as they were.
            if (source.AuthenticationState != null)
            {
                if (source.AuthenticationState.State != null)
                {
                    m_Completion = OAPConvert.ONOFF(source.AuthenticationState.State);
                }
                if (source.AuthenticationState.RegistrationScreen != null)
                {
                    m_ChangeUserRegistrationScreen = OAPConvert.OFFON(source.AuthenticationState.RegistrationScreen);
                }
                if (source.AuthenticationState.SimpleRegistType != null)
                {
                    m_ChangeBiometricRegistrationScreen = OAPConvert.OFFON(source.AuthenticationState.SimpleRegistType);
                    // The message is copied only alongside SimpleRegistType, even when the message
                    // itself is null.
                    m_MessageOnBiometricRegistrationScreen = source.AuthenticationState.RegistPanelMessage;
                }
            }
            if (source.ParameterReset != null)
            {
                m_Reset = OAPConvert.OFFON(source.ParameterReset);
            }
            if (source.AnyParameterList != null)
            {
                // ArraySize is compared as text to "0", and the array length comes from
                // AnyParameter itself, not ArraySize: values "5", "2", "1" give {5, 2, 1}. An
                // empty or size-"0" list turns parameters off but keeps the old array.
                if ((source.AnyParameterList.AnyParameter != null) && (source.AnyParameterList.ArraySize != "0"))
                {
                    m_AuthenticationParameters = new int[source.AnyParameterList.AnyParameter.Length];
                    for (int i = 0; i < source.AnyParameterList.AnyParameter.Length; i++)
                    {
                        // int.Parse throws on non-numeric or out-of-range text, stopping Parse
                        // with m_AuthenticationParameters already replaced by the new, partly
                        // filled array.
                        m_AuthenticationParameters[i] = int.Parse(source.AnyParameterList.AnyParameter[i]);
                    }
                }
                else
                {
                    m_EnableAuthenticationParameters = false;
                }
            }
            // A non-empty list both replaces the cache array and enables sending it; when absent
            // or empty, the flag and array keep their earlier values.
            if ((source.AuthParameterList != null) && (source.AuthParameterList.AuthParameter != null) && (source.AuthParameterList.ArraySize != "0"))
            {
                m_EnableAuthenticationCacheParameters = true;
                m_AuthenticationCacheParameters = new string[source.AuthParameterList.AuthParameter.Length];
                for (int i = 0; i < source.AuthParameterList.AuthParameter.Length; i++)
                {
                    m_AuthenticationCacheParameters[i] = source.AuthParameterList.AuthParameter[i];
                }
            }
            // Visibility is not read from the source; the user data lines are applied only if the
            // current UserInfo already has its welcome note visible, and they are written into its
            // existing Texts array.
            if ((source.UserDataInfo != null) && m_User.WelcomeNote.Visible)
            {
                if (source.UserDataInfo.UserData1 != null)
                {
                    m_User.WelcomeNote.Texts[0] = source.UserDataInfo.UserData1;
                }
                else
                {
                    m_User.WelcomeNote.Texts[0] = null;
                }
                if (source.UserDataInfo.UserData2 != null)
                {
                    m_User.WelcomeNote.Texts[1] = source.UserDataInfo.UserData2;
                }
                else
                {
                    m_User.WelcomeNote.Texts[1] = null;
                }
                if (source.UserDataInfo.UserData3 != null)
                {
                    m_User.WelcomeNote.Texts[2] = source.UserDataInfo.UserData3;
                }
                else
                {
                    m_User.WelcomeNote.Texts[2] = null;
                }
            }
            // Same rule as for the server type: undefined or non-numeric authority text becomes
            // Undefined, and a missing element keeps the current value on m_User.
            if ((source.UserAuthority != null) && (source.UserAuthority.AuthorityType != null))
            {
                int temp;
                if (int.TryParse(source.UserAuthority.AuthorityType, out temp))
                {
                    if (!Enum.IsDefined(typeof(UserAuthorityType), temp))
                    {
                        m_User.UserAuthorityType = UserAuthorityType.Undefined;
                    }
                    else
                    {
                        m_User.UserAuthorityType = (UserAuthorityType)temp;
                    }
                }
                else
                {
                    m_User.UserAuthorityType = UserAuthorityType.Undefined;
                }
            }
        }
        #endregion
        #region Properties
        /// <summary>
        /// Gets or sets the value of user information which is authenticated by AccountLibrary. 
        /// </summary>
        /// <value>UserInfo value of user information</value>
        public UserInfo User
        {
            get { return m_User; }
            // Replacing the user swaps the object Parse writes into; a null value makes a later
            // successful ToResAuthenticate, or a Parse with a User element, throw.
            set { m_User = value; }
        }
        /// <summary> 
        /// Gets or sets the value of CostCenter which is authenticated by AccountLibrary. 
        /// </summary>
        /// <value>
        /// CostCenterInfo value of Cost Center information.
        /// Null: MFP do nothing about CostCenter in case of authentication succeeded.
        /// </value>
        public CostCenterInfo CostCenter
        {
            get { return m_CostCenter; }
            // Null removes CostCenter from the next successful response.
            set { m_CostCenter = value; }
        }
        /// <summary>
        /// Gets the value of authentication server which is authenticated by AccountLibrary. 
        /// </summary>
        /// <value>RelayAuthenticationServerInfo value of authentication server</value>
        public RelayAuthenticationServerInfo AuthenticationServer
        {
            // No setter; callers change the server by editing the returned object.
            get { return m_AuthenticationServer; }
        }
        /// <summary>
        /// Gets or sets whether or not to change screen of user registration.
        /// </summary>
        public bool ChangeUserRegistrationScreen
        {
            get { return m_ChangeUserRegistrationScreen; }
            set { m_ChangeUserRegistrationScreen = value; }
        }
        /// <summary>
        /// Gets or sets whether or not to reset parameters received from device.
        /// </summary>
        public bool Reset
        {
            get { return m_Reset; }
            set { m_Reset = value; }
        }
        /// <summary>
        /// Gets or sets whether or not to enable set each parameter.
        /// </summary>
        public bool EnableAuthenticationParameters
        {
            get { return m_EnableAuthenticationParameters; }
            set { m_EnableAuthenticationParameters = value; }
        }
        /// <summary>
        /// Gets or sets whether or not to enable set cache parameters.
        /// </summary>
        public bool EnableAuthenticationCacheParameters
        {
            get { return m_EnableAuthenticationCacheParameters; }
            set { m_EnableAuthenticationCacheParameters = value; }
        }
        /// <summary>
        /// Gets the array value of each parameter received from deivce.
        /// </summary>
        /// <value>
        /// An array has Int32 value.
        /// Index: 
        /// 0	Maximum registration count of personal Template.
        /// 1	Maximum registration count of public Template.
        /// 2	Maximum registration count of admin Template.
        /// </value>
        public int[] AuthenticationParameters
        {
            // Returns the field's own array, so changing its entries changes what the next
            // ToResAuthenticate sends.
            get { return m_AuthenticationParameters; }
        }
        /// <summary>
        /// Gets the Array value of AuthenticationCacheParameters to set AccountLibrary.
        /// </summary>
        /// <value>string values</value>
        public string[] AuthenticationCacheParameters
        {
            // Also the field's own array; entries set to null are skipped when sent.
            get { return m_AuthenticationCacheParameters; }
        }
        /// <summary>
        /// Gets or sets the ResAuthenticateNS.ResAuthenticate object.
        /// </summary>
        public ResAuthenticate BaseObject
        {
            get { return m_BaseObject; }
            // Only stored; ToResAuthenticate never reads it.
            set { m_BaseObject = value; }
        }
        /// <summary>
        /// Gets or sets whether or not to change screen of biometric authentication registration.
        /// </summary>
        public bool ChangeBiometricRegistrationScreen
        {
            get { return m_ChangeBiometricRegistrationScreen; }
            set { m_ChangeBiometricRegistrationScreen = value; }
        }
        /// <summary>
        /// Gets or sets the message displayed on the biometric authentication registration screen.
        /// </summary>
        public string MessageOnBiometricRegistrationScreen
        {
            get { return m_MessageOnBiometricRegistrationScreen; }
            set { m_MessageOnBiometricRegistrationScreen = value; }
        }
        /// <summary>
        /// Gets or sets whether or not the authentication is completed.
        /// </summary>
        /// <value>True if the User authentication already completed.</value>
        public bool Completion
        {
            get { return m_Completion; }
            // Setting true overrides both registration-screen flags in the next response.
            set { m_Completion = value; }
        }
        #endregion
    }
}
