/*
 * Holds one user's authentication profile as mutable fields behind plain get/set properties. The
 * profile covers identity, track credentials, greeting, e-mail, scan home directory, SMB
 * credentials, authority type and six settings objects. The parameterless constructor passes "1"
 * to the userID constructor, which fills every field except the user password with a default.
 * ToUserInfo builds a UserInfo from a subset of these fields. The implicit conversion operator
 * goes through ToUserInfo, so an AuthenticateUser can be assigned wherever a UserInfo is expected.
 */
using System;
using System.Net.Mail;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    /// <summary>
    /// Manage user information
    /// </summary>
    public class AuthenticateUser
    {
        private string m_UserID;
        private string m_UserName;
        /// <summary>
        /// Neither constructor assigns this field, so it stays null until the UserPassword setter
        /// runs; it is the only string field with no default.
        /// </summary>
        private string m_UserPassword;
        private string m_TrackID;
        private string m_TrackName;
        /// <summary>
        /// Starts as an empty string; like the user password, it lives only on this object and
        /// ToUserInfo does not copy it.
        /// </summary>
        private string m_TrackPassword;
        private string m_HelloMessage;
        /// <summary>
        /// Null until set; ToUserInfo copies it only when it is non-null, so in that case the
        /// result keeps the UserInfo default.
        /// </summary>
        private MailAddress m_EmailAddress;
        private string m_ScanToHomeDirectory;
        /// <summary>
        /// The constructor creates these six settings objects fresh for every instance, so two
        /// users never share one by default. A setter can still replace any of them, including with
        /// null. None of them is carried into the result of ToUserInfo.
        /// </summary>
        private FunctionLimitationInfo m_FunctionLimitation;
        private CounterTicketInfo m_CounterTicket;
        private CreditInfo m_Credit;
        private DefaultApplicationInfo m_DefaultApplication;
        private MyPanelInfo m_MyPanel;
        private ChargeSettingInfo m_ChargeSetting;
        /// <summary>
        /// Both SMB values default to null rather than an empty string, and ToUserInfo copies them
        /// as they are, null included.
        /// </summary>
        private string m_SMBAccessID;
        private string m_SMBPassword;
        private UserAuthorityType m_UserAuthorityType;

        /// <summary>
        /// Default constructor
        /// </summary>
        public AuthenticateUser()
            : this("1")
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="userID">User ID</param>
        public AuthenticateUser(string userID)
        {
            // The user ID is stored without any check, so a null or empty ID is accepted here and
            // passed to ToUserInfo unchanged; the parameterless constructor supplies "1".
            m_UserID = userID;
            m_UserName = String.Empty;
            // Every new user starts on track "1" named "Track1" with an empty track password,
            // whatever user ID was given.
            m_TrackID = "1";
            m_TrackName = "Track1";
            m_TrackPassword = String.Empty;
            m_HelloMessage = "Hello!!";
            m_EmailAddress = null;
            // The C# literal "\\" is a single backslash character, so the default home directory
            // string has length one.
            m_ScanToHomeDirectory = "\\";
            m_FunctionLimitation = new FunctionLimitationInfo();
            m_CounterTicket = new CounterTicketInfo();
            m_Credit = new CreditInfo();
            m_DefaultApplication = new DefaultApplicationInfo();
            m_MyPanel = new MyPanelInfo();
            m_ChargeSetting = new ChargeSettingInfo();
            m_SMBAccessID = null;
            m_SMBPassword = null;
            // New users get the GeneralUser authority type until UserAuthorityType is set.
            m_UserAuthorityType = UserAuthorityType.GeneralUser;
        }

        /// <summary>
        /// Converted into an instance of the user information
        /// </summary>
        /// <param name="authenticateUser">Authentication user</param>
        /// <returns>Conversion to user information</returns>
        public static implicit operator UserInfo(AuthenticateUser authenticateUser)
        {
            // A null AuthenticateUser converts to a null UserInfo instead of throwing, so
            // assigning a null AuthenticateUser to a UserInfo variable yields null.
            if(authenticateUser != null)
            {
                // ToUserInfo is virtual, so a subclass override also decides what the implicit
                // conversion produces.
                return authenticateUser.ToUserInfo();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Convert to user information
        /// </summary>
        /// <returns>Conversion to user information</returns>
        public virtual UserInfo ToUserInfo()
        {
            // Each call builds a new UserInfo, so later assignments to this object's fields do not
            // alter a result already returned. The settings objects, the user password and the
            // track password are left out of it.
            UserInfo status = new UserInfo();
            status.UserID = m_UserID;
            status.UserName = m_UserName;
            status.TrackID = m_TrackID;
            status.TrackName = m_TrackName;
            status.HelloMessage = m_HelloMessage;
            // Skipping null leaves EmailAddress at whatever UserInfo's own constructor set,
            // instead of overwriting it with null.
            if(m_EmailAddress != null)
            {
                status.EmailAddress = m_EmailAddress;
            }
            status.ScanToHomeDirectory = m_ScanToHomeDirectory;
            status.SMBAccessID = m_SMBAccessID;
            status.SMBPassword = m_SMBPassword;
            status.UserAuthorityType = m_UserAuthorityType;
            return status;
        }

        /// <summary>
        /// User ID
        /// </summary>
        public string UserID
        {
            set
            {
                // Each setter in this class stores the value as given with no validation, and each
                // getter returns the same reference, so null is accepted for every reference-type
                // property.
                m_UserID = value;
            }
            get
            {
                return m_UserID;
            }
        }

        /// <summary>
        /// User name
        /// </summary>
        public string UserName
        {
            set
            {
                m_UserName = value;
            }
            get
            {
                return m_UserName;
            }
        }

        /// <summary>
        /// User password
        /// </summary>
        public string UserPassword
        {
            set
            {
                m_UserPassword = value;
            }
            get
            {
                return m_UserPassword;
            }
        }

        /// <summary>
        /// Track ID 
        /// </summary>
        public string TrackID
        {
            set
            {
                m_TrackID = value;
            }
            get
            {
                return m_TrackID;
            }
        }

        /// <summary>
        /// Track name
        /// </summary>
        public string TrackName
        {
            set
            {
                m_TrackName = value;
            }
            get
            {
                return m_TrackName;
            }
        }

        /// <summary>
        /// Track password
        /// </summary>
        public string TrackPassword
        {
            set
            {
                m_TrackPassword = value;
            }
            get
            {
                return m_TrackPassword;
            }
        }

        /// <summary>
        /// Hello message
        /// </summary>
        public string HelloMessage
        {
            set
            {
                m_HelloMessage = value;
            }
            get
            {
                return m_HelloMessage;
            }
        }

        /// <summary>
        /// Email address
        /// </summary>
        public MailAddress EmailAddress
        {
            set
            {
                m_EmailAddress = value;
            }
            get
            {
                return m_EmailAddress;
            }
        }

        /// <summary>
        /// Scan to Home directory
        /// </summary>
        public string ScanToHomeDirectory
        {
            set
            {
                m_ScanToHomeDirectory = value;
            }
            get
            {
                return m_ScanToHomeDirectory;
            }
        }

        /// <summary>
        ///Usage restrictions
        /// </summary>
        public FunctionLimitationInfo FunctionLimitation
        {
            set
            {
                // Replacing a settings object swaps the whole instance, and this user no longer
                // references the previous one.
                m_FunctionLimitation = value;
            }
            get
            {
                return m_FunctionLimitation;
            }
        }

        /// <summary>
        /// Counter ticket
        /// </summary>
        public CounterTicketInfo CounterTicket
        {
            set
            {
                m_CounterTicket = value;
            }
            get
            {
                return m_CounterTicket;
            }
        }

        /// <summary>
        /// user info(credit)
        /// </summary>
        public CreditInfo Credit
        {
            set
            {
                m_Credit = value;
            }
            get
            {
                return m_Credit;
            }
        }

        /// <summary>
        /// Default Application
        /// </summary>
        public DefaultApplicationInfo DefaultApplication
        {
            set
            {
                m_DefaultApplication = value;
            }
            get
            {
                return m_DefaultApplication;
            }
        }

        /// <summary>
        /// My Panel
        /// </summary>
        public MyPanelInfo MyPanel
        {
            set
            {
                m_MyPanel = value;
            }
            get
            {
                return m_MyPanel;
            }
        }

        /// <summary>
        /// User information (billing information)
        /// </summary>
        public ChargeSettingInfo ChargeSetting
        {
            set
            {
                m_ChargeSetting = value;
            }
            get
            {
                return m_ChargeSetting;
            }
        }

        /// <summary>
        /// SMB access ID
        /// </summary>
        public string SMBAccessID
        {
            set
            {
                m_SMBAccessID = value;
            }
            get
            {
                return m_SMBAccessID;
            }
        }

        /// <summary>
        /// SMB password
        /// </summary>
        public string SMBPassword
        {
            set
            {
                m_SMBPassword = value;
            }
            get
            {
                return m_SMBPassword;
            }
        }

        /// <summary>
        /// User type
        /// </summary>
        public UserAuthorityType UserAuthorityType
        {
            set
            {
                m_UserAuthorityType = value;
            }
            get
            {
                return m_UserAuthorityType;
            }
        }
    }
}
