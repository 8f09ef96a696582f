/*
 * Carries device authentication requests between the wire-level ReqAuthenticate message and typed
 * request objects handed to event handlers. Each event-args class is built from the device's
 * address, MAC, function version and application settings, plus the incoming ReqAuthenticate. It
 * parses that message into a typed request and pairs it with a new response object for the handler
 * to fill. Each request class has two directions: Parse copies and validates fields out of a
 * ReqAuthenticate, and ToReqAuthenticate builds a new ReqAuthenticate from the parsed fields. The
 * original message stays reachable through BaseObject.
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    using IF;
    using IF.Common.FunctionVersionNS;
    using FunctionVersion = IF.Common.FunctionVersionNS.FunctionVersion;
    using IF.Common.UserAuthorityNS;
    using IF.ReqAuthenticateNS;
    using CommonLibrary.Facade;

    /// <summary>
    /// Event data for a pull-print authentication request: the base class keeps the connection
    /// details, and this class adds the parsed request and the response the handler fills in.
    /// </summary>
    public class UserAuthenticateWithPullPrintEventArgs : AuthDevRequestEventArgs
    {
        private DevRequests.UserAuthenticateWithPullPrintRequest m_Request;
        private DevRequests.UserAuthenticateResponse m_Response;

        public UserAuthenticateWithPullPrintEventArgs(string ipAddress, string macAddress,
            FunctionVersion functionVersion,
            ReqAuthenticate request,
            AuthApplicationSettingInfo applicationSettingInfo)
            : base(ipAddress, macAddress, functionVersion, applicationSettingInfo)
        {
            // Parsing happens here, so a null request makes the constructor throw
            // ArgumentNullException, and a non-numeric AnyParameter entry makes it throw from
            // int.Parse.
            m_Request = new DevRequests.UserAuthenticateWithPullPrintRequest(request);
            // Starts as a new, unfilled response object that the event handler writes its result
            // into.
            m_Response = new DevRequests.UserAuthenticateResponse();
        }

        public DevRequests.UserAuthenticateWithPullPrintRequest Request
        {
            get
            {
                return m_Request;
            }
        }

        public DevRequests.UserAuthenticateResponse Response
        {
            get
            {
                return m_Response;
            }
        }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    using IF;
    using IF.Common.UserAuthorityNS;
    using IF.ReqAuthenticateNS;
    using CommonLibrary.Facade;
    using CommonLibrary.Facade.Utility.Helper;

    /// <summary>
    /// Typed view of a ReqAuthenticate for pull-print authentication. It holds the user name,
    /// language, numeric parameters, cached auth parameters, authority type and two flags, and it
    /// can turn them back into a new ReqAuthenticate.
    /// </summary>
    public class UserAuthenticateWithPullPrintRequest : AuthDevRequest
    {
        /// <summary>
        ///     User language.
        ///     Valid range: (1=Japanese,2=English,...=reserved)
        ///     Default: (-1=not specified, default or basic language)
        /// </summary>
        private PanelLanguage m_Language;
        /// <summary>
        /// Holds the parsed AnyParameter values as integers. Parse resets it to an empty array
        /// before reading, so it is non-null after every Parse.
        /// </summary>
        private int[] m_AuthenticationParameters;
        private string m_UserName;
        /// <summary>
        /// Parse sets this to true whenever the source carries an AuthParameter array, even an
        /// empty one. Nothing in this class sets it back to false, so a second Parse call on a
        /// message without the list keeps the earlier value.
        /// </summary>
        private bool m_EnableAuthenticationCacheParameters;
        private string[] m_AuthenticationCacheParameters;
        /// <summary>
        /// Reference to the message passed to Parse, kept unchanged. ToReqAuthenticate never writes
        /// to it; it builds a separate object.
        /// </summary>
        private ReqAuthenticate m_BaseObject;
        private UserAuthorityType m_UserAuthorityType;
        private bool m_SimpleAuthenticationRequest;
        private bool m_AuthFromNotCustomizableClient;

        /// <summary>
        /// The message name is set before Parse runs. Parse is virtual and called from the
        /// constructor, so an override runs before any derived constructor body has set its own
        /// fields.
        /// </summary>
        public UserAuthenticateWithPullPrintRequest(ReqAuthenticate request)
        {
            this.m_MessageName = "DevReqExtAuthenticate";
            this.Parse(request);
        }

        /// <summary>
        /// Builds a new ReqAuthenticate from the parsed fields. DeviceInformation,
        /// ApplicationRegistration, User and UserAuthority are always created, even when their
        /// source values are null or defaulted. A caller can therefore compare this output against
        /// BaseObject, but it is not a byte-for-byte copy.
        /// </summary>
        public virtual ReqAuthenticate ToReqAuthenticate()
        {
            ReqAuthenticate authenticationRequest = new ReqAuthenticate();

            // DeviceInformation
            authenticationRequest.DeviceInformation = new DeviceInformation();
            authenticationRequest.DeviceInformation.DeviceID = m_MacAddress;
            // ApplicationRegistration
            authenticationRequest.ApplicationRegistration = new ApplicationRegistration();
            authenticationRequest.ApplicationRegistration.Node = m_MfpNode;
            // User
            authenticationRequest.User = new User();
            authenticationRequest.User.Name = m_UserName;

            // Writes the enum's integer value as text. For example, English (2 in the field's
            // documented range) becomes "2". A language that Parse mapped to Undefined is written
            // as Undefined's own number.
            authenticationRequest.Langcode = ((int)m_Language).ToString();
            // Parse always leaves a non-null array, so after Parse this list is always created. A
            // source with no AnyParameterList comes back as an empty list rather than an absent
            // one.
            if (m_AuthenticationParameters != null)
            {
                authenticationRequest.AnyParameterList = new IF.Common.AnyParameterListNS.AnyParameterList();
                foreach (int i in m_AuthenticationParameters)
                {
                    authenticationRequest.AnyParameterList.Add(i.ToString());
                }
            }
            // The flag is only set together with the array, so the array is non-null here whenever
            // the flag is true.
            if (this.m_EnableAuthenticationCacheParameters == true)
            {
                foreach (string authenticationCacheParameter in m_AuthenticationCacheParameters)
                {
                    // Null entries are dropped, and the list is created only when the first
                    // non-null entry is found. A source with an empty or all-null AuthParameter
                    // array therefore yields no AuthParameterList at all.
                    if (authenticationCacheParameter != null)
                    {
                        if (authenticationRequest.AuthParameterList == null)
                        {
                            authenticationRequest.AuthParameterList = new IF.Common.AuthParameterListNS.AuthParameterList();
                        }
                        authenticationRequest.AuthParameterList.Add(authenticationCacheParameter);
                    }
                }
            }
            // UserAuthority
            authenticationRequest.UserAuthority = new IF.Common.UserAuthorityNS.UserAuthority();
            // Always written. If the source had no authority type, the enum's default value is
            // sent.
            authenticationRequest.UserAuthority.AuthorityType = ((int)m_UserAuthorityType).ToString();
            // SimpleAuthenticationRequest
            authenticationRequest.SimpleAuthenticationRequest = OAPConvert.OFFON(m_SimpleAuthenticationRequest);
            // AuthFromNotCustomizableClient
            authenticationRequest.AuthFromNotCustomizableClient = OAPConvert.OFFON(m_AuthFromNotCustomizableClient);

            return authenticationRequest;
        }

        /// <summary>
        /// Copies each section of the source only when it is present. Absent sections leave the
        /// field as it was, which on the first call from the constructor means its default (null,
        /// zero or false). The exceptions are AuthenticationParameters, which is reset every time,
        /// and the two flags, which are recomputed from the source every time.
        /// </summary>
        public virtual void Parse(ReqAuthenticate source)
        {
            if (source == null)
            {
                throw new System.ArgumentNullException("source");
            }
            // Stored before any validation below, so BaseObject is set even if a later int.Parse
            // throws partway through.
            m_BaseObject = source;
            if (source.ApplicationRegistration != null)
            {
                m_MfpNode = source.ApplicationRegistration.Node;
            }
            if( source.DeviceInformation != null ) 
            {
                m_MacAddress = source.DeviceInformation.DeviceID;
            }
            if (source.User != null)
            {
                m_UserName = source.User.Name;
            }
            // A numeric code that PanelLanguage declares is cast directly. A number it does not
            // declare, or text such as "abc", becomes Undefined. A null Langcode leaves the
            // previous value untouched.
            if (source.Langcode != null)
            {
                int languageCode;
                if (int.TryParse(source.Langcode, out languageCode))
                {
                    if (!System.Enum.IsDefined(typeof(PanelLanguage), languageCode))
                    {
                        this.m_Language = PanelLanguage.Undefined;
                    }
                    else
                    {
                        this.m_Language = (PanelLanguage)languageCode;
                    }
                }
                else
                {
                    this.m_Language = PanelLanguage.Undefined;
                }
            }
            // Reset first, so a message without parameters yields an empty array rather than
            // keeping values from an earlier Parse.
            this.m_AuthenticationParameters = new int[0];
            if (source.AnyParameterList != null && source.AnyParameterList.AnyParameter != null)
            {
                this.m_AuthenticationParameters = new int[source.AnyParameterList.AnyParameter.Length];
                for (int i = 0; i < source.AnyParameterList.AnyParameter.Length; i++)
                {
                    // Unlike the enum fields, these values use int.Parse, not TryParse. One
                    // non-numeric or out-of-range entry throws and stops Parse, leaving the fields
                    // after this point unassigned.
                    this.m_AuthenticationParameters[i] = int.Parse(source.AnyParameterList.AnyParameter[i]);
                }
            }
            // The array is copied element by element into a new array, so later changes to the
            // source list do not reach this field. Null entries are kept here and only filtered
            // when the message is rebuilt.
            if (source.AuthParameterList != null && source.AuthParameterList.AuthParameter != null)
            {
                //  Since it’s considered valid even if the array length is 0 or the element count is 0, always set EnableAuthenticationCacheParameters to true.
                this.m_EnableAuthenticationCacheParameters = true;
                this.m_AuthenticationCacheParameters = new string[source.AuthParameterList.AuthParameter.Length];
                for (int i = 0; i < source.AuthParameterList.AuthParameter.Length; i++)
                {
                    this.m_AuthenticationCacheParameters[i] = source.AuthParameterList.AuthParameter[i];
                }
            }
            // The authority type is validated the same way as the language: defined numbers are
            // cast, and undefined or non-numeric text becomes Undefined. Both AuthorityType and
            // the UserAuthority element must be present for the field to change.
            if (source.UserAuthority != null && source.UserAuthority.AuthorityType != null)
            {
                int authorityType;
                if (int.TryParse(source.UserAuthority.AuthorityType, out authorityType))
                {
                    if (!System.Enum.IsDefined(typeof(UserAuthorityType), authorityType))
                    {
                        this.m_UserAuthorityType = UserAuthorityType.Undefined;
                    }
                    else
                    {
                        this.m_UserAuthorityType = (UserAuthorityType)authorityType;
                    }
                }
                else
                {
                    this.m_UserAuthorityType = UserAuthorityType.Undefined;
                }
            }
            // Both flags are converted by OAPConvert.OFFON from the message text on every call,
            // with no presence check here.
            this.m_SimpleAuthenticationRequest = OAPConvert.OFFON(source.SimpleAuthenticationRequest);
            this.m_AuthFromNotCustomizableClient = OAPConvert.OFFON(source.AuthFromNotCustomizableClient);
        }

        public PanelLanguage Language
        {
            get
            {
                return this.m_Language;
            }
        }

        /// <summary>
        /// Returns the stored array itself, so a caller that changes its elements changes what
        /// ToReqAuthenticate will send.
        /// </summary>
        public int[] AuthenticationParameters
        {
            get
            {
                return this.m_AuthenticationParameters;
            }
        }

        /// <summary>
        ///     Gets a list of user authentication cache.
        /// </summary>
        public string[] AuthenticationCacheParameters
        {
            get
            {
                return this.m_AuthenticationCacheParameters;
            }
        }

        /// <summary>
        ///     Gets value if this user is web application public user.
        /// </summary>
        public bool IsPublicUser
        {
            // The comparison is exact and case-sensitive. A null user name, which is the case when
            // the message has no User element, gives false.
            get
            {
                // Browser copy authentication specification.
                if (this.m_UserName == "Public")
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        ///     Gets value if this user is web application boxadmin user.
        /// </summary>
        public bool IsBoxAdminUser
        {
            // The same exact, case-sensitive comparison as IsPublicUser, here against "BoxAdmin".
            // A null name gives false.
            get
            {
                // Browser copy authentication specification.
                if (this.m_UserName == "BoxAdmin")
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// The same instance that was passed to Parse.
        /// </summary>
        public ReqAuthenticate BaseObject
        {
            get
            {
                return m_BaseObject;
            }
        }

        public UserAuthorityType UserAuthorityType
        {
            get
            {
                return m_UserAuthorityType;
            }
        }

        /// <summary>
        /// SimpleAuthenticationRequest
        /// </summary>
        public bool SimpleAuthenticationRequest
        {
            get
            {
                return this.m_SimpleAuthenticationRequest;
            }
        }

        /// <summary>
        /// AuthFromNotCustomizableClient
        /// </summary>
        public bool AuthFromNotCustomizableClient
        {
            get
            {
                return this.m_AuthFromNotCustomizableClient;
            }
        }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    using IF;
    using IF.Common.FunctionVersionNS;
    using FunctionVersion = IF.Common.FunctionVersionNS.FunctionVersion;
    using IF.Common.UserAuthorityNS;
    using IF.ReqAuthenticateNS;
    using CommonLibrary.Facade;

    /// <summary>
    /// Event data for a plain authentication request. It follows the same pattern as the pull-print
    /// variant, but its request is a UserAuthenticateRequest built from the same ReqAuthenticate.
    /// </summary>
    public class UserAuthenticateEventArgs : AuthDevRequestEventArgs
    {
        private DevRequests.UserAuthenticateRequest m_Request;
        private DevRequests.UserAuthenticateResponse m_Response;

        public UserAuthenticateEventArgs(string ipAddress, string macAddress,
            FunctionVersion functionVersion,
            ReqAuthenticate request,
            AuthApplicationSettingInfo applicationSettingInfo)
            : base(ipAddress, macAddress, functionVersion, applicationSettingInfo)
        {
            m_Request = new DevRequests.UserAuthenticateRequest(request);
            m_Response = new DevRequests.UserAuthenticateResponse();
        }

        public DevRequests.UserAuthenticateRequest Request
        {
            get
            {
                return m_Request;
            }
        }

        public DevRequests.UserAuthenticateResponse Response
        {
            get
            {
                return m_Response;
            }
        }
    }

    /// <summary>
    /// Event data for biometric registration. The application type goes to both the request, which
    /// decides from it whether to read the user name, and the response.
    /// </summary>
    public class UserBiometricDataRegistrationEventArgs : AuthDevRequestEventArgs
    {
        private DevRequests.UserBiometricDataRegistrationRequest m_Request;
        private DevRequests.UserBiometricDataRegistrationResponse m_Response;

        public UserBiometricDataRegistrationEventArgs(string ipAddress, string macAddress,
            FunctionVersion functionVersion,
            ReqAuthenticate request,
            AuthApplicationSettingInfo applicationSettingInfo,
            ApplicationType applicationType)
            : base(ipAddress, macAddress, functionVersion, applicationSettingInfo)
        {
            // Built here, so a null request makes this constructor throw ArgumentNullException
            // from Parse.
            m_Request = new DevRequests.UserBiometricDataRegistrationRequest(request, applicationType);
            m_Response = new DevRequests.UserBiometricDataRegistrationResponse(applicationType);
        }

        public DevRequests.UserBiometricDataRegistrationRequest Request
        {
            get
            {
                return m_Request;
            }
        }

        public DevRequests.UserBiometricDataRegistrationResponse Response
        {
            get
            {
                return m_Response;
            }
        }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    using IF;
    using IF.Common.UserAuthorityNS;
    using IF.ReqAuthenticateNS;
    using SequencePanelLibrary.Facade.DevRequests;
    using System.IO;
    using CommonLibrary.Facade;
    using CommonLibrary.Facade.Utility.Helper;

    /// <summary>
    /// Typed view of a ReqAuthenticate used to register biometric data. It adds the authentication
    /// device, card type, biometric data type, panel screen values, a data stream, user card
    /// attributes and a screen ID to the common fields.
    /// </summary>
    public class UserBiometricDataRegistrationRequest : AuthDevRequest
    {
        /// <summary>
        /// Must be set before Parse runs, because Parse and ToReqAuthenticate both use it to decide
        /// whether the User element is read and written.
        /// </summary>
        private ApplicationType m_applicationType;
        /// <summary>
        /// Protected and writable through ScreenID, so a derived class or a handler can change
        /// which screen ID ToReqAuthenticate sends.
        /// </summary>
        protected string m_ScreenID;
        private ReqAuthenticate m_BaseObject;
        /// <summary>
        /// Set only from a numeric BioDataType in the source or through the property setter.
        /// Otherwise it keeps the enum's default value.
        /// </summary>
        private BioDataType m_BioDataTypeInformation;
        /// <summary>
        ///     Gets operation result additional information.
        /// </summary>
        private SequencePanelLibrary.IF.Screens.PanelScreenValue m_AuthenticationScreen;
        /// <summary>
        ///     Gets operation result custom information
        /// </summary>
        private SequencePanelLibrary.IF.Screens.PanelScreenValue m_CustomAuthenticationScreen;
        /// <summary>
        ///     user language.
        ///     Valid range: (1=Japanese,2=English,...=reserved)
        ///     Default: (-1=not specified, default or basic language)
        /// </summary>
        private PanelLanguage m_Language;
        /// <summary>
        ///     Gets authentication device information.
        /// </summary>
        private CommonLibrary.Facade.DeviceInfos.AuthenticationDeviceInfo m_AuthenticationDevice;
        /// <summary>
        ///     Gets card type.
        /// </summary>
        private AuthenticationDeviceCardType m_CardType;
        /// <summary>
        ///     Authentication information.
        /// </summary>
        private Stream m_AuthenticationData;
        /// <summary>
        /// Stays null unless the application type is MFP and the message has a User element.
        /// </summary>
        private string m_UserName;
        /// <summary>
        ///     Gets user card information
        /// </summary>
        private UserCardInfo m_UserCardInfo;
        /// <summary>
        ///     Gets a list of user authentication cache.
        /// </summary>
        private string[] m_AuthenticationCacheParameters;
        /// <summary>
        ///     Gets user authority requested.
        /// </summary>
        private UserAuthorityType m_UserAuthorityType;
        /// <summary>
        /// SimpleAuthenticationRequest
        /// </summary>
        private bool m_SimpleAuthenticationRequest;
        /// <summary>
        /// AuthFromNotCustomizableClient
        /// </summary>
        private bool m_AuthFromNotCustomizableClient;

        /// <summary>
        /// The application type is assigned before Parse. Reversing these two lines would make
        /// Parse see the default application type and possibly skip the user name.
        /// </summary>
        public UserBiometricDataRegistrationRequest(ReqAuthenticate request, ApplicationType applicationType)
        {
            this.m_MessageName = "DevReqExtAuthenticate";
            this.m_applicationType = applicationType;

            this.Parse(request);
        }

        /// <summary>
        /// Builds a new ReqAuthenticate from the parsed fields. The User element is included only
        /// for MFP. ApplicationRegistration, DeviceInformation, Screen and UserAuthority are always
        /// present.
        /// </summary>
        public virtual ReqAuthenticate ToReqAuthenticate()
        {
            ReqAuthenticate authenticationRequest = new ReqAuthenticate();

            // DeviceInformation
            authenticationRequest.DeviceInformation = new DeviceInformation();
            authenticationRequest.DeviceInformation.DeviceID = m_MacAddress;
            // ApplicationRegistration
            authenticationRequest.ApplicationRegistration = new ApplicationRegistration();
            authenticationRequest.ApplicationRegistration.Node = m_MfpNode;
            // User
            if (this.m_applicationType == ApplicationType.MFP)
            {
                // For other application types the message carries no User element, and the parsed
                // name was never read either.
                authenticationRequest.User = new User();
                authenticationRequest.User.Name = m_UserName;
            }
            // CustomAuthValue
            authenticationRequest.CustomAuthValue = PanelConvert.ToCustomValue(this.m_AuthenticationScreen);
            // CustomValue
            authenticationRequest.CustomValue = PanelConvert.ToCustomValue(this.m_CustomAuthenticationScreen);

            // Written as the enum's integer text, as in the pull-print request.
            authenticationRequest.Langcode = ((int)m_Language).ToString();
            // Parse always assigns a new AuthenticationDeviceInfo, so after construction this
            // block always runs, and the device element is sent even when the source had none
            // (with the empty object's values).
            if (this.m_AuthenticationDevice != null)
            {
                // AuthenticationDevice
                authenticationRequest.AuthenticationDevice = new AuthenticationDevice();
                authenticationRequest.AuthenticationDevice.FwVersion = this.m_AuthenticationDevice.FirmwareVersion;
                authenticationRequest.AuthenticationDevice.Manufacturer = this.m_AuthenticationDevice.Manufacturer;
                authenticationRequest.AuthenticationDevice.Product = this.m_AuthenticationDevice.Product;
                authenticationRequest.AuthenticationDevice.SerialNum = this.m_AuthenticationDevice.SerialNo;
                // If the source had no card type, the enum's default value is sent as its number.
                authenticationRequest.AuthenticationDevice.CardType = ((int)m_CardType).ToString();
            }
            // FileStream
            authenticationRequest.FileStream = this.m_AuthenticationData;
            // Present only when the source carried ExtUserAttributeInfo, because Parse leaves this
            // field null otherwise.
            if (this.m_UserCardInfo != null)
            {
                // ExtUserAttributeInfo
                authenticationRequest.ExtUserAttributeInfo = new ExtUserAttributeInfo();
                authenticationRequest.ExtUserAttributeInfo.EmployeeId = this.m_UserCardInfo.EmployeeId;
                authenticationRequest.ExtUserAttributeInfo.UserName = this.m_UserCardInfo.UserName;
                authenticationRequest.ExtUserAttributeInfo.DivisionName = this.m_UserCardInfo.DivisionName;
                authenticationRequest.ExtUserAttributeInfo.CompanyName = this.m_UserCardInfo.CompanyName;
                authenticationRequest.ExtUserAttributeInfo.MailAddress = this.m_UserCardInfo.MailAddress;
                authenticationRequest.ExtUserAttributeInfo.PhoneNumber = this.m_UserCardInfo.PhoneNumber;
            }
            // Unlike the pull-print request, null entries are passed to Add unfiltered, and an
            // empty source array still produces an empty list.
            if (this.m_AuthenticationCacheParameters != null)
            {
                // AuthParameterList
                authenticationRequest.AuthParameterList = new IF.Common.AuthParameterListNS.AuthParameterList();
                foreach (string i in m_AuthenticationCacheParameters)
                {
                    authenticationRequest.AuthParameterList.Add(i);
                }
            }
            // Screen
            authenticationRequest.Screen = new Screen();
            // The Screen element is always sent; its ID is filled only when one was parsed or set.
            if (m_ScreenID != null)
            {
                authenticationRequest.Screen.ID = m_ScreenID;
            }
            // Set after the device element is built. Since that element exists whenever
            // m_AuthenticationDevice is non-null, the biometric type is sent as its integer text,
            // including an undeclared number kept by Parse.
            if (authenticationRequest.AuthenticationDevice != null)
            {
                // BioDataTypeInformation
                authenticationRequest.AuthenticationDevice.BioDataType = ((int)m_BioDataTypeInformation).ToString();
            }
            // UserAuthority
            authenticationRequest.UserAuthority = new IF.Common.UserAuthorityNS.UserAuthority();
            // Always written, with the enum's default value when the source had none.
            authenticationRequest.UserAuthority.AuthorityType = ((int)m_UserAuthorityType).ToString();
            // SimpleAuthenticationRequest
            authenticationRequest.SimpleAuthenticationRequest = OAPConvert.OFFON(m_SimpleAuthenticationRequest);
            // AuthFromNotCustomizableClient
            authenticationRequest.AuthFromNotCustomizableClient = OAPConvert.OFFON(m_AuthFromNotCustomizableClient);

            return authenticationRequest;
        }

        /// <summary>
        /// Reads the message section by section. A missing section leaves its field unchanged. The
        /// exceptions are the screens and the device, which are replaced with new empty objects
        /// first, so they are non-null afterwards unless the conversion itself returns null.
        /// </summary>
        public virtual void Parse(ReqAuthenticate source)
        {
            if (source == null)
            {
                throw new System.ArgumentNullException("source");
            }
            // Stored first, so BaseObject is set even if later parsing throws.
            m_BaseObject = source;
            //MfpNode
            if (source.ApplicationRegistration != null)
            {
                m_MfpNode = source.ApplicationRegistration.Node;
            }
            // DeviceInformation
            if (source.DeviceInformation != null) 
            {
                m_MacAddress = source.DeviceInformation.DeviceID;
            }
            // User
            if (this.m_applicationType == ApplicationType.MFP)
            {
                // The user name is read only for MFP; other application types never look at
                // source.User.
                if (source.User != null)
                {
                    m_UserName = source.User.Name;
                }
            }
            // CustomAuthValue
            this.m_AuthenticationScreen = new SequencePanelLibrary.IF.Screens.PanelScreenValue();
            // The empty default is replaced only when the source has a CustomAuthValue; otherwise
            // it stays in place.
            if (source.CustomAuthValue != null)
            {
                this.m_AuthenticationScreen = PanelConvert.ToPanelScreenValue(source.CustomAuthValue);
            }
            // CustomValue
            this.m_CustomAuthenticationScreen = new SequencePanelLibrary.IF.Screens.PanelScreenValue();
            // Same rule as the authentication screen: a new empty value is replaced only when
            // CustomValue is present.
            if (source.CustomValue != null)
            {
                this.m_CustomAuthenticationScreen =PanelConvert.ToPanelScreenValue(source.CustomValue);
            }
            // Defined numbers are cast. Undeclared numbers and non-numeric text become Undefined.
            // A null Langcode leaves the field unchanged.
            if (source.Langcode != null)
            {
                int languageCode;
                if (int.TryParse(source.Langcode, out languageCode))
                {
                    if (!System.Enum.IsDefined(typeof(PanelLanguage), languageCode))
                    {
                        this.m_Language = PanelLanguage.Undefined;
                    }
                    else
                    {
                        this.m_Language = (PanelLanguage)languageCode;
                    }
                }
                else
                {
                    this.m_Language = PanelLanguage.Undefined;
                }
            }
            // Starts from an empty device info, so the property never returns null after Parse
            // even when the message has no device element.
            this.m_AuthenticationDevice = new CommonLibrary.Facade.DeviceInfos.AuthenticationDeviceInfo();
            if (source.AuthenticationDevice != null)
            {
                this.m_AuthenticationDevice = new CommonLibrary.Facade.DeviceInfos.AuthenticationDeviceInfo(
                    source.AuthenticationDevice.Product,
                    source.AuthenticationDevice.Manufacturer,
                    source.AuthenticationDevice.SerialNum,
                    source.AuthenticationDevice.FwVersion);
                // Read only inside a present device element. A defined number is cast, and
                // anything else becomes Undefined. Without the element, the card type keeps its
                // previous value.
                if (source.AuthenticationDevice.CardType != null)
                {
                    int cardType;
                    if (int.TryParse(source.AuthenticationDevice.CardType, out cardType))
                    {
                        if (!System.Enum.IsDefined(typeof(AuthenticationDeviceCardType), cardType))
                        {
                            this.m_CardType = AuthenticationDeviceCardType.Undefined;
                        }
                        else
                        {
                            this.m_CardType = (AuthenticationDeviceCardType)cardType;
                        }
                    }
                    else
                    {
                        this.m_CardType = AuthenticationDeviceCardType.Undefined;
                    }
                }
            }
            // Stores the same Stream object, not a copy, so its position and lifetime are shared
            // with the source message. Nothing in these classes disposes it.
            this.m_AuthenticationData = source.FileStream;
            // Creates the card info only when the attributes element exists, so UserCard can be
            // null.
            if (source.ExtUserAttributeInfo != null)
            {
                this.m_UserCardInfo = new UserCardInfo(
                    source.ExtUserAttributeInfo.EmployeeId,
                    source.ExtUserAttributeInfo.UserName,
                    source.ExtUserAttributeInfo.DivisionName,
                    source.ExtUserAttributeInfo.CompanyName,
                    source.ExtUserAttributeInfo.MailAddress,
                    source.ExtUserAttributeInfo.PhoneNumber);
            }
            // Copied into a new array. Null entries and a zero-length array are both kept as they
            // are.
            if (source.AuthParameterList != null && source.AuthParameterList.AuthParameter != null)
            {
                this.m_AuthenticationCacheParameters = new string[source.AuthParameterList.AuthParameter.Length];
                for (int i = 0; i < source.AuthParameterList.AuthParameter.Length; i++)
                {
                    this.m_AuthenticationCacheParameters[i] = source.AuthParameterList.AuthParameter[i];
                }
            }
            // Screen
            if (source.Screen != null)
            {
                // Reads the ID whenever a Screen element exists, even when the ID itself is null,
                // which then clears any earlier value.
                this.m_ScreenID = source.Screen.ID;
            }
            // BioDataTypeInformation
            if (source.AuthenticationDevice != null && source.AuthenticationDevice.BioDataType != null)
            {
                // Unlike the other enums, this one is not range-checked. An empty or non-numeric
                // value leaves it as it was, and an unknown number is kept as an undeclared
                // BioDataType value.
                int bioDataType;
                if (int.TryParse(source.AuthenticationDevice.BioDataType, out bioDataType))
                {
                    this.m_BioDataTypeInformation = (BioDataType)bioDataType;
                }
            }
            // UserAuthority
            if (source.UserAuthority != null && source.UserAuthority.AuthorityType != null)
            {
                // Same validation as the language: defined numbers are cast, and undeclared or
                // non-numeric values become Undefined.
                int authorityType;
                if (int.TryParse(source.UserAuthority.AuthorityType, out authorityType))
                {
                    if (!System.Enum.IsDefined(typeof(UserAuthorityType), authorityType))
                    {
                        this.m_UserAuthorityType = UserAuthorityType.Undefined;
                    }
                    else
                    {
                        this.m_UserAuthorityType = (UserAuthorityType)authorityType;
                    }
                }
                else
                {
                    this.m_UserAuthorityType = UserAuthorityType.Undefined;
                }
            }
            // Both flags are recomputed from the message text on each Parse call through
            // OAPConvert.OFFON.
            this.m_SimpleAuthenticationRequest = OAPConvert.OFFON(source.SimpleAuthenticationRequest);
            this.m_AuthFromNotCustomizableClient = OAPConvert.OFFON(source.AuthFromNotCustomizableClient);
        }

        public ReqAuthenticate BaseObject
        {
            get
            {
                return m_BaseObject;
            }
        }

        /// <summary>
        /// Writable, so the screen ID sent by ToReqAuthenticate can differ from the one parsed.
        /// </summary>
        public string ScreenID
        {
            get
            {
                return this.m_ScreenID;
            }
            set
            {
                this.m_ScreenID = value;
            }
        }

        /// <summary>
        /// Writable, so the value sent can be changed after Parse. Any int cast to BioDataType is
        /// accepted and sent as its number.
        /// </summary>
        public BioDataType BioDataTypeInformation
        {
            get
            {
                return this.m_BioDataTypeInformation;
            }
            set
            {
                this.m_BioDataTypeInformation = value;
            }
        }

        /// <summary>
        ///     Gets operation result additional information.
        /// </summary>
        public SequencePanelLibrary.IF.Screens.PanelScreenValue AuthenticationScreen
        {
            get
            {
                return m_AuthenticationScreen;
            }
        }

        /// <summary>
        ///     Gets operation result custom information
        /// </summary>
        public SequencePanelLibrary.IF.Screens.PanelScreenValue CustomAuthenticationScreen
        {
            get
            {
                return m_CustomAuthenticationScreen;
            }
        }

        /// <summary>
        ///     Gets authentication device information.
        /// </summary>
        public CommonLibrary.Facade.DeviceInfos.AuthenticationDeviceInfo AuthenticationDevice
        {
            // Never null after construction, because Parse always assigns a new instance, even
            // when the message has no device element.
            get
            {
                return m_AuthenticationDevice;
            }
        }

        /// <summary>
        ///     Gets card type.
        /// </summary>
        public AuthenticationDeviceCardType CardType
        {
            get
            {
                return m_CardType;
            }
        }

        /// <summary>
        ///     Authentication information.
        /// </summary>
        public Stream AuthenticationData
        {
            // Returns the Stream held by the source message. Reading it moves the position that
            // ToReqAuthenticate will later pass on.
            get
            {
                return m_AuthenticationData;
            }
        }

        /// <summary>
        ///     user language.
        ///     Valid range: (1=Japanese,2=English,...=reserved)
        ///     Default: (-1=not specified, default or basic language)
        /// </summary>
        public PanelLanguage Language
        {
            get
            {
                return this.m_Language;
            }
        }

        /// <summary>
        ///     Gets value if this user is web application public user.
        /// </summary>
        public bool IsPublicUser
        {
            // Exact, case-sensitive comparison. Because the name is read only for MFP, every other
            // application type gives false here.
            get
            {
                // Browser copy authentication specification.
                if (this.m_UserName == "Public")
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        ///     Gets value if this user is web application boxadmin user.
        /// </summary>
        public bool IsBoxAdminUser
        {
            get
            {
                // Browser copy authentication specification.
                if (this.m_UserName == "BoxAdmin")
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        ///     Gets user card information
        /// </summary>
        public UserCardInfo UserCard
        {
            // Null when the parsed message had no ExtUserAttributeInfo.
            get
            {
                return m_UserCardInfo;
            }
        }

        /// <summary>
        ///     Gets a list of user authentication cache.
        /// </summary>
        public string[] AuthenticationCacheParameters
        {
            // Null when the message had no AuthParameter array. Otherwise it is the stored array
            // itself, which callers can change.
            get
            {
                return this.m_AuthenticationCacheParameters;
            }
        }

        /// <summary>
        ///     Gets user authority requested.
        /// </summary>
        public UserAuthorityType UserAuthorityType
        {
            get
            {
                return m_UserAuthorityType;
            }
        }

        /// <summary>
        /// SimpleAuthenticationRequest
        /// </summary>
        public bool SimpleAuthenticationRequest
        {
            get
            {
                return this.m_SimpleAuthenticationRequest;
            }
        }

        /// <summary>
        /// AuthFromNotCustomizableClient
        /// </summary>
        public bool AuthFromNotCustomizableClient
        {
            get
            {
                return this.m_AuthFromNotCustomizableClient;
            }
        }
    }
}
