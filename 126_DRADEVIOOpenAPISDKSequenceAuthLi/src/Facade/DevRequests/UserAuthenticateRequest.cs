using DRADEVIO.OpenAPISDK.CommonLibrary.Facade.DeviceInfos;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthParameterListNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.UserAuthorityNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqAuthenticateNS;

using System;
using System.IO;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// Public class to represent User Authentication request from device.
    /// </summary>
    public class UserAuthenticateRequest : AuthDevRequest
    {
        #region Fields
        /// <summary>
        /// Values parsed from the device message. Fields whose section is missing keep their
        /// previous or default value.
        /// </summary>
        private PanelScreenValue m_AuthenticationScreen;
        private PanelScreenValue m_CustomAuthenticationScreen;
        private PanelLanguage m_Language;
        private AuthenticationDeviceInfo m_AuthenticationDevice;
        private AuthenticationDeviceCardType m_CardType;
        private Stream m_AuthenticationData;
        private string m_UserName;
        private UserCardInfo m_UserCardInfo = null;
        private string[] m_AuthenticationCacheParameters = null;
        private ReqAuthenticate m_BaseObject = null;
        private UserAuthorityType m_UserAuthorityType;
        private bool m_SimpleAuthenticationRequest;
        private bool m_AuthFromNotCustomizableClient = false;
        #endregion
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the UserAuthenticateRequest class.
        /// </summary>
        public UserAuthenticateRequest(ReqAuthenticate request)
        {
            // Identifies the device message this object wraps. It is set before Parse runs.
            m_MessageName = "DevReqExtAuthenticate";
            // Parse is virtual, so a derived class's override runs here, before the derived
            // constructor body.
            Parse(request);
        }
        #endregion
        #region Methods
        /// <summary>
        /// Rebuilds a device request from the parsed fields. Device, card and cache-parameter
        /// blocks are emitted only when their fields are non-null.
        /// </summary>
        public virtual ReqAuthenticate ToReqAuthenticate()
        {
            ReqAuthenticate result = new ReqAuthenticate();
            result.DeviceInformation = new DeviceInformation();
            result.DeviceInformation.DeviceID = m_MacAddress;
            result.ApplicationRegistration = new ApplicationRegistration();
            result.ApplicationRegistration.Node = m_MfpNode;
            result.User = new User();
            result.User.Name = m_UserName;
            // After Parse both screen values are non-null, because Parse substitutes default
            // instances when the device sends none.
            result.CustomAuthValue = PanelConvert.ToCustomValue(m_AuthenticationScreen);
            result.CustomValue = PanelConvert.ToCustomValue(m_CustomAuthenticationScreen);
            // The language goes out as its integer value. An unknown code that Parse stored as -1
            // is therefore sent as "-1".
            result.Langcode = ((int)m_Language).ToString();
            // After Parse this is never null, because Parse creates a default instance, so the
            // device block is always emitted for a parsed request.
            if (m_AuthenticationDevice != null)
            {
                result.AuthenticationDevice = new AuthenticationDevice();
                result.AuthenticationDevice.FwVersion = m_AuthenticationDevice.FirmwareVersion;
                result.AuthenticationDevice.Manufacturer = m_AuthenticationDevice.Manufacturer;
                result.AuthenticationDevice.Product = m_AuthenticationDevice.Product;
                result.AuthenticationDevice.SerialNum = m_AuthenticationDevice.SerialNo;
                // The card type stays at its default enum value when the device sent none.
                result.AuthenticationDevice.CardType = ((int)m_CardType).ToString();
            }
            // The same stream object is handed over, so whoever reads it moves the shared
            // position.
            result.FileStream = m_AuthenticationData;
            if (m_UserCardInfo != null)
            {
                result.ExtUserAttributeInfo = new ExtUserAttributeInfo();
                result.ExtUserAttributeInfo.EmployeeId = m_UserCardInfo.EmployeeId;
                result.ExtUserAttributeInfo.UserName = m_UserCardInfo.UserName;
                result.ExtUserAttributeInfo.DivisionName = m_UserCardInfo.DivisionName;
                result.ExtUserAttributeInfo.CompanyName = m_UserCardInfo.CompanyName;
                result.ExtUserAttributeInfo.MailAddress = m_UserCardInfo.MailAddress;
                result.ExtUserAttributeInfo.PhoneNumber = m_UserCardInfo.PhoneNumber;
            }
            // Null means the device sent no cache list. An empty array produces an empty list.
            if (m_AuthenticationCacheParameters != null)
            {
                result.AuthParameterList = new AuthParameterList();
                foreach (string value in m_AuthenticationCacheParameters)
                {
                    result.AuthParameterList.Add(value);
                }
            }
            // The authority block is always emitted, even when no authority type was received.
            result.UserAuthority = new UserAuthority();
            result.UserAuthority.AuthorityType = ((int)m_UserAuthorityType).ToString();
            result.SimpleAuthenticationRequest = OAPConvert.OFFON(m_SimpleAuthenticationRequest);
            result.AuthFromNotCustomizableClient = OAPConvert.OFFON(m_AuthFromNotCustomizableClient);
            return result;
        }
        /// <summary>
        /// Parses ReqAuthenticateNS.ReqAuthenticate object.
        /// </summary>
        public virtual void Parse(ReqAuthenticate source)
        {
            // A null source is rejected with ArgumentNullException before any field changes.
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            // The original message is kept so BaseObject can expose fields this class does not
            // map.
            m_BaseObject = source;
            if (source.ApplicationRegistration != null)
            {
                m_MfpNode = source.ApplicationRegistration.Node;
            }
            if (source.DeviceInformation != null)
            {
                m_MacAddress = source.DeviceInformation.DeviceID;
            }
            if (source.User != null)
            {
                m_UserName = source.User.Name;
            }
            // A default screen value is assigned first so the property is never null when
            // CustomAuthValue is absent.
            m_AuthenticationScreen = new PanelScreenValue();
            if (source.CustomAuthValue != null)
            {
                m_AuthenticationScreen = PanelConvert.ToPanelScreenValue(source.CustomAuthValue);
            }
            m_CustomAuthenticationScreen = new PanelScreenValue();
            if (source.CustomValue != null)
            {
                m_CustomAuthenticationScreen = PanelConvert.ToPanelScreenValue(source.CustomValue);
            }
            // If Langcode is absent, m_Language keeps its previous value, which is 0 on first
            // parse. A non-numeric or undefined code becomes -1, which is not a named member; for
            // example "abc" gives -1.
            if (source.Langcode != null)
            {
                int temp;
                if (int.TryParse(source.Langcode, out temp))
                {
                    if (!Enum.IsDefined(typeof(PanelLanguage), temp))
                    {
                        m_Language = (PanelLanguage)(-1);
                    }
                    else
                    {
                        m_Language = (PanelLanguage)temp;
                    }
                }
                else
                {
                    m_Language = (PanelLanguage)(-1);
                }
            }
            // The default instance keeps AuthenticationDevice non-null when the device section is
            // missing.
            m_AuthenticationDevice = new AuthenticationDeviceInfo();
            if (source.AuthenticationDevice != null)
            {
                m_AuthenticationDevice = new AuthenticationDeviceInfo(source.AuthenticationDevice.Product, source.AuthenticationDevice.Manufacturer
                    , source.AuthenticationDevice.SerialNum, source.AuthenticationDevice.FwVersion);
                // If CardType is absent, the previous card type is kept. A non-numeric or
                // undefined value maps to Undefined.
                if (source.AuthenticationDevice.CardType != null)
                {
                    int temp;
                    if (int.TryParse(source.AuthenticationDevice.CardType, out temp))
                    {
                        if (!Enum.IsDefined(typeof(AuthenticationDeviceCardType), temp))
                        {
                            m_CardType = AuthenticationDeviceCardType.Undefined;
                        }
                        else
                        {
                            m_CardType = (AuthenticationDeviceCardType)temp;
                        }
                    }
                    else
                    {
                        m_CardType = AuthenticationDeviceCardType.Undefined;
                    }
                }
            }
            // The stream is shared with the source message, not copied.
            m_AuthenticationData = source.FileStream;
            if (source.ExtUserAttributeInfo != null)
            {
                m_UserCardInfo = new UserCardInfo(source.ExtUserAttributeInfo.EmployeeId, source.ExtUserAttributeInfo.UserName
                    , source.ExtUserAttributeInfo.DivisionName, source.ExtUserAttributeInfo.CompanyName
                    , source.ExtUserAttributeInfo.MailAddress, source.ExtUserAttributeInfo.PhoneNumber);
            }
            // The array is copied element by element, so later changes to the source array do not
            // reach this object. A missing list leaves the field as it was, null on first parse.
            if ((source.AuthParameterList != null) && (source.AuthParameterList.AuthParameter != null))
            {
                m_AuthenticationCacheParameters = new string[source.AuthParameterList.AuthParameter.Length];
                for (int i = 0; i < source.AuthParameterList.AuthParameter.Length; i++)
                {
                    m_AuthenticationCacheParameters[i] = source.AuthParameterList.AuthParameter[i];
                }
            }
            // An absent type leaves the value unchanged. A non-numeric or undefined value becomes
            // Undefined.
            if ((source.UserAuthority != null) && (source.UserAuthority.AuthorityType != null))
            {
                int temp;
                if (int.TryParse(source.UserAuthority.AuthorityType, out temp))
                {
                    if (!Enum.IsDefined(typeof(UserAuthorityType), temp))
                    {
                        m_UserAuthorityType = UserAuthorityType.Undefined;
                    }
                    else
                    {
                        m_UserAuthorityType = (UserAuthorityType)temp;
                    }
                }
                else
                {
                    m_UserAuthorityType = UserAuthorityType.Undefined;
                }
            }
            // The device sends these flags as ON/OFF strings, which are converted to booleans
            // here.
            m_SimpleAuthenticationRequest = OAPConvert.OFFON(source.SimpleAuthenticationRequest);
            m_AuthFromNotCustomizableClient = OAPConvert.OFFON(source.AuthFromNotCustomizableClient);
        }
        #endregion
        #region Properties
        /// <summary>
        /// Gets the value to indicate current screen of user authentication on MFP.  
        /// </summary>
        /// <value>PanelScreenValue value to indicate current screen of user authentication on MFP</value>
        public PanelScreenValue AuthenticationScreen
        {
            get { return m_AuthenticationScreen; }
        }
        /// <summary>
        /// Gets the value to indicate current custom screen of user authentication on MFP.  
        /// </summary>
        /// <value>PanelScreenValue value to indicate current custom screen of user authentication on MFP</value>
        public PanelScreenValue CustomAuthenticationScreen
        {
            get { return m_CustomAuthenticationScreen; }
        }
        /// <summary>
        /// Gets the value of additional information of user authentication device.
        /// </summary>
        /// <value>AuthenticationDeviceInfo value of additional information of user authentication device</value>
        public AuthenticationDeviceInfo AuthenticationDevice
        {
            get { return m_AuthenticationDevice; }
        }
        /// <summary>
        /// Gets the type of AuthenticationDevice.
        /// </summary>
        public AuthenticationDeviceCardType CardType
        {
            get { return m_CardType; }
        }
        /// <summary>
        /// Gets the value of authentication data e.g. card number.
        /// </summary>
        /// <value>Stream value of authentication data e.g. card number</value>
        public Stream AuthenticationData
        {
            get { return m_AuthenticationData; }
        }
        /// <summary>
        /// Gets the value of panel language setting which MFP communicates with Customized AccountLibrary Client.
        /// </summary>
        /// <value>PanelLanguage value of panel language setting which MFP communicates with Customized AccountLibrary Client</value>
        public PanelLanguage Language
        {
            get { return m_Language; }
        }
        /// <summary>
        /// Gets a flag value whether the authentication is performed as public user.
        /// </summary>
        /// <value>true if the User is Public user.</value>
        public bool IsPublicUser
        {
            get
            {
                // The match is exact and case-sensitive. A null user name gives false.
                if (m_UserName == "Public")
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Gets a flag value whether the authentication is performed as administor user.
        /// </summary>
        /// <value>true if the User is Administarator user.</value>
        public bool IsBoxAdminUser
        {
            get
            {
                // The match is exact and case-sensitive. A null user name gives false.
                if (m_UserName == "BoxAdmin")
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Gets the value of user information from card. 
        /// </summary>
        public UserCardInfo UserCard
        {
            get { return m_UserCardInfo; }
        }
        /// <summary>
        /// Gets the Array value of AuthenticationCacheParameter set by AccountLibrary.
        /// </summary>
        public string[] AuthenticationCacheParameters
        {
            // This returns the internal array itself, so changing its elements changes what
            // ToReqAuthenticate emits.
            get { return m_AuthenticationCacheParameters; }
        }
        /// <summary>
        /// Gets the ReqAuthenticateNS.ReqAuthenticate object.
        /// </summary>
        public ReqAuthenticate BaseObject
        {
            get { return m_BaseObject; }
        }
        /// <summary>
        /// Get the value of User Authority type.
        /// </summary>
        public UserAuthorityType UserAuthorityType
        {
            get { return m_UserAuthorityType; }
        }
        /// <summary>
        /// Gets the Only Biometric flag to indicate whether the AccountApplication receives the "MultiStepAuthentication(DevReqMultiStepAuthentication)" request.
        /// </summary>
        public bool SimpleAuthenticationRequest
        {
            get { return m_SimpleAuthenticationRequest; }
        }
        /// <summary>
        /// Get the flag to indicate that the authentication is performed from the client
        /// which is not customizable and is unable to draw MFP's operation panel. 
        /// </summary>
        public bool AuthFromNotCustomizableClient
        {
            get { return m_AuthFromNotCustomizableClient; }
        }
        #endregion
    }
}
