/*
 * Defines the authentication response model: a result, a ParameterReset string, an authentication
 * state with nested screen and touch-and-print parts, the user, a cost center, a track, a message,
 * and several user and parameter blocks from shared namespaces. Every class follows one pattern:
 * strings are copied and compared directly, object members are cloned and compared through their
 * own Clone and Equals, and null means absent. ResAuthenticate.Equals therefore recurses down the
 * whole tree and stops at the first difference, so two responses match only when every nested
 * member matches. Only ResAuthenticate goes through DataModelsBase for XML serialization.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ResultNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MessageNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.UserInformationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AnyParameterListNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthParameterListNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.UserDataInfoNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.UserAuthorityNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResAuthenticateNS
{
    /// <summary>
    /// Wraps a single ID string and is held by AuthenticationState as its Screen member.
    /// </summary>
    public class Screen
    {
        private string m_ID;
        public Screen()
        {
        }
        public Screen Clone()
        {
            Screen value = new Screen();
            value.ID = m_ID;
            return value;
        }
        /// <summary>
        /// A null argument gives false. Otherwise both IDs must be null, or be equal strings under
        /// ordinal, case-sensitive comparison.
        /// </summary>
        public bool Equals(Screen obj)
        {
            if (obj != null)
            {
                if ((m_ID == null && obj.ID != null) ||
                    (m_ID != null && obj.ID == null)) return false;
                if (m_ID != null && obj.ID != null)
                    if (!obj.ID.Equals(m_ID)) return false;
                return true;
            }
            return false;
        }
        public string ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
    }
    /// <summary>
    /// Wraps a single LoginType string and is held by AuthenticationState.
    /// </summary>
    public class TouchAndPrint
    {
        private string m_LoginType;
        public TouchAndPrint()
        {
        }
        public TouchAndPrint Clone()
        {
            TouchAndPrint value = new TouchAndPrint();
            value.LoginType = m_LoginType;
            return value;
        }
        /// <summary>
        /// Follows the same null rules as Screen.Equals: two null LoginType values count as equal,
        /// and a null against a value does not.
        /// </summary>
        public bool Equals(TouchAndPrint obj)
        {
            if (obj != null)
            {
                if ((m_LoginType == null && obj.LoginType != null) ||
                    (m_LoginType != null && obj.LoginType == null)) return false;
                if (m_LoginType != null && obj.LoginType != null)
                    if (!obj.LoginType.Equals(m_LoginType)) return false;
                return true;
            }
            return false;
        }
        public string LoginType
        {
            get { return m_LoginType; }
            set { m_LoginType = value; }
        }
    }
    /// <summary>
    /// Groups five strings with two nested objects. Clone and Equals both handle them in
    /// declaration order.
    /// </summary>
    public class AuthenticationState
    {
        private string m_State;
        private Screen m_Screen;
        private TouchAndPrint m_TouchAndPrint;
        private string m_RegistrationScreen;
        private string m_SimpleRegistType;
        private string m_RegistPanelMessage;
        private string m_URL;
        /// <summary>
        /// Only the two object fields are set here. The five strings start null by default, so a
        /// new state has every member absent.
        /// </summary>
        public AuthenticationState()
        {
            m_Screen = null;
            m_TouchAndPrint = null;
        }
        /// <summary>
        /// Screen and TouchAndPrint are cloned so the copy holds its own instances. The strings are
        /// shared, which is harmless because strings cannot change.
        /// </summary>
        public AuthenticationState Clone()
        {
            AuthenticationState value = new AuthenticationState();
            value.State = m_State;
            if (m_Screen != null) value.Screen = m_Screen.Clone();
            if (m_TouchAndPrint != null) value.TouchAndPrint = m_TouchAndPrint.Clone();
            value.RegistrationScreen = m_RegistrationScreen;
            value.SimpleRegistType = m_SimpleRegistType;
            value.RegistPanelMessage = m_RegistPanelMessage;
            value.URL = m_URL;
            return value;
        }
        /// <summary>
        /// Checks State first, then Screen, then TouchAndPrint, then the four remaining strings,
        /// and returns false at the first mismatch. Example: two states with State "a", both
        /// Screens null, but TouchAndPrint null on one side only, return false at the TouchAndPrint
        /// check without comparing the later strings.
        /// </summary>
        public bool Equals(AuthenticationState obj)
        {
            if (obj != null)
            {
                if ((m_State == null && obj.State != null) ||
                    (m_State != null && obj.State == null)) return false;
                if (m_State != null && obj.State != null)
                    if (!obj.State.Equals(m_State)) return false;
                if ((m_Screen == null && obj.Screen != null) ||
                    (m_Screen != null && obj.Screen == null)) return false;
                if (m_Screen != null && obj.Screen != null)
                    if (!obj.Screen.Equals(m_Screen)) return false;
                if ((m_TouchAndPrint == null && obj.TouchAndPrint != null) ||
                    (m_TouchAndPrint != null && obj.TouchAndPrint == null)) return false;
                if (m_TouchAndPrint != null && obj.TouchAndPrint != null)
                    if (!obj.TouchAndPrint.Equals(m_TouchAndPrint)) return false;
                if ((m_RegistrationScreen == null && obj.RegistrationScreen != null) ||
                    (m_RegistrationScreen != null && obj.RegistrationScreen == null)) return false;
                if (m_RegistrationScreen != null && obj.RegistrationScreen != null)
                    if (!obj.RegistrationScreen.Equals(m_RegistrationScreen)) return false;
                if ((m_SimpleRegistType == null && obj.SimpleRegistType != null) ||
                    (m_SimpleRegistType != null && obj.SimpleRegistType == null)) return false;
                if (m_SimpleRegistType != null && obj.SimpleRegistType != null)
                    if (!obj.SimpleRegistType.Equals(m_SimpleRegistType)) return false;
                if ((m_RegistPanelMessage == null && obj.RegistPanelMessage != null) ||
                    (m_RegistPanelMessage != null && obj.RegistPanelMessage == null)) return false;
                if (m_RegistPanelMessage != null && obj.RegistPanelMessage != null)
                    if (!obj.RegistPanelMessage.Equals(m_RegistPanelMessage)) return false;
                if ((m_URL == null && obj.URL != null) ||
                    (m_URL != null && obj.URL == null)) return false;
                if (m_URL != null && obj.URL != null)
                    if (!obj.URL.Equals(m_URL)) return false;
                return true;
            }
            return false;
        }
        public string State
        {
            get { return m_State; }
            set { m_State = value; }
        }
        public Screen Screen
        {
            get { return m_Screen; }
            set { m_Screen = value; }
        }
        public TouchAndPrint TouchAndPrint
        {
            get { return m_TouchAndPrint; }
            set { m_TouchAndPrint = value; }
        }
        public string RegistrationScreen
        {
            get { return m_RegistrationScreen; }
            set { m_RegistrationScreen = value; }
        }
        public string SimpleRegistType
        {
            get { return m_SimpleRegistType; }
            set { m_SimpleRegistType = value; }
        }
        public string RegistPanelMessage
        {
            get { return m_RegistPanelMessage; }
            set { m_RegistPanelMessage = value; }
        }
        public string URL
        {
            get { return m_URL; }
            set { m_URL = value; }
        }
    }
    /// <summary>
    /// Unlike the User of the panel request, this User also carries ServerName and
    /// AuthenticationServerType. The two are separate types in separate namespaces.
    /// </summary>
    public class User
    {
        private string m_ID;
        private string m_Name;
        private string m_ServerName;
        private string m_AuthenticationServerType;
        public User()
        {
        }
        public User Clone()
        {
            User value = new User();
            value.ID = m_ID;
            value.Name = m_Name;
            value.ServerName = m_ServerName;
            value.AuthenticationServerType = m_AuthenticationServerType;
            return value;
        }
        /// <summary>
        /// All four strings must agree, with null matching only null. Comparison is ordinal, so a
        /// Name that differs only in case gives false.
        /// </summary>
        public bool Equals(User obj)
        {
            if (obj != null)
            {
                if ((m_ID == null && obj.ID != null) ||
                    (m_ID != null && obj.ID == null)) return false;
                if (m_ID != null && obj.ID != null)
                    if (!obj.ID.Equals(m_ID)) return false;
                if ((m_Name == null && obj.Name != null) ||
                    (m_Name != null && obj.Name == null)) return false;
                if (m_Name != null && obj.Name != null)
                    if (!obj.Name.Equals(m_Name)) return false;
                if ((m_ServerName == null && obj.ServerName != null) ||
                    (m_ServerName != null && obj.ServerName == null)) return false;
                if (m_ServerName != null && obj.ServerName != null)
                    if (!obj.ServerName.Equals(m_ServerName)) return false;
                if ((m_AuthenticationServerType == null && obj.AuthenticationServerType != null) ||
                    (m_AuthenticationServerType != null && obj.AuthenticationServerType == null)) return false;
                if (m_AuthenticationServerType != null && obj.AuthenticationServerType != null)
                    if (!obj.AuthenticationServerType.Equals(m_AuthenticationServerType)) return false;
                return true;
            }
            return false;
        }
        public string ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        public string ServerName
        {
            get { return m_ServerName; }
            set { m_ServerName = value; }
        }
        public string AuthenticationServerType
        {
            get { return m_AuthenticationServerType; }
            set { m_AuthenticationServerType = value; }
        }
    }
    /// <summary>
    /// Holds an ID and Name pair, with the same copy and compare rules as User.
    /// </summary>
    public class Track
    {
        private string m_ID;
        private string m_Name;
        public Track()
        {
        }
        public Track Clone()
        {
            Track value = new Track();
            value.ID = m_ID;
            value.Name = m_Name;
            return value;
        }
        /// <summary>
        /// A null argument returns false, so a present Track never equals a missing one.
        /// </summary>
        public bool Equals(Track obj)
        {
            if (obj != null)
            {
                if ((m_ID == null && obj.ID != null) ||
                    (m_ID != null && obj.ID == null)) return false;
                if (m_ID != null && obj.ID != null)
                    if (!obj.ID.Equals(m_ID)) return false;
                if ((m_Name == null && obj.Name != null) ||
                    (m_Name != null && obj.Name == null)) return false;
                if (m_Name != null && obj.Name != null)
                    if (!obj.Name.Equals(m_Name)) return false;
                return true;
            }
            return false;
        }
        public string ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
    }
    /// <summary>
    /// Top-level response type and the only one here that derives from DataModelsBase. The other
    /// classes in this namespace are used as its nested members.
    /// </summary>
    public class ResAuthenticate : DataModelsBase
    {
        private Result m_Result;
        /// <summary>
        /// ParameterReset is the only string member. It is copied by reference and compared with
        /// string equality, and it is never parsed.
        /// </summary>
        private string m_ParameterReset;
        private AuthenticationState m_AuthenticationState;
        private User m_User;
        private CostCenter m_CostCenter;
        private Track m_Track;
        private Message m_Message;
        private UserInformation m_UserInformation;
        private AnyParameterList m_AnyParameterList;
        private AuthParameterList m_AuthParameterList;
        private UserDataInfo m_UserDataInfo;
        private UserAuthority m_UserAuthority;
        /// <summary>
        /// m_ParameterReset keeps its default null, so every member of a new response is absent
        /// until it is set.
        /// </summary>
        public ResAuthenticate()
        {
            m_Result = null;
            m_AuthenticationState = null;
            m_User = null;
            m_CostCenter = null;
            m_Track = null;
            m_Message = null;
            m_UserInformation = null;
            m_AnyParameterList = null;
            m_AuthParameterList = null;
            m_UserDataInfo = null;
            m_UserAuthority = null;
        }
        /// <summary>
        /// Hides the base method of the same name and only forwards to it.
        /// </summary>
        public string XmlSerialize()
        {
            return base.XmlSerialize();
        }
        /// <summary>
        /// Explicit cast of the base result: null stays null, and an object of any other type
        /// throws InvalidCastException.
        /// </summary>
        public ResAuthenticate XmlDeserialize(string s)
        {
            return (ResAuthenticate)base.XmlDeserialize(s);
        }
        /// <summary>
        /// Each of the eleven object members is cloned only when present, so a sparse response
        /// clones to an equally sparse copy. ParameterReset is shared because strings are
        /// immutable.
        /// </summary>
        public ResAuthenticate Clone()
        {
            ResAuthenticate value = new ResAuthenticate();
            if (m_Result != null) value.Result = m_Result.Clone();
            value.ParameterReset = m_ParameterReset;
            if (m_AuthenticationState != null) value.AuthenticationState = m_AuthenticationState.Clone();
            if (m_User != null) value.User = m_User.Clone();
            if (m_CostCenter != null) value.CostCenter = m_CostCenter.Clone();
            if (m_Track != null) value.Track = m_Track.Clone();
            if (m_Message != null) value.Message = m_Message.Clone();
            if (m_UserInformation != null) value.UserInformation = m_UserInformation.Clone();
            if (m_AnyParameterList != null) value.AnyParameterList = m_AnyParameterList.Clone();
            if (m_AuthParameterList != null) value.AuthParameterList = m_AuthParameterList.Clone();
            if (m_UserDataInfo != null) value.UserDataInfo = m_UserDataInfo.Clone();
            if (m_UserAuthority != null) value.UserAuthority = m_UserAuthority.Clone();
            return value;
        }
        /// <summary>
        /// Walks all twelve members in declaration order with the same three-way rule: two nulls
        /// match, one null fails, and otherwise the member's own Equals decides.
        /// AuthenticationState.Equals in turn compares Screen and TouchAndPrint, so a difference
        /// anywhere in that subtree makes the whole response unequal. The cast to System.Object
        /// keeps the null test a reference comparison.
        /// </summary>
        public bool Equals(ResAuthenticate obj)
        {
            if ((System.Object)obj != null)
            {
                if ((m_Result == null && obj.Result != null) ||
                    (m_Result != null && obj.Result == null)) return false;
                if (m_Result != null && obj.Result != null)
                    if (!obj.Result.Equals(m_Result)) return false;
                if ((m_ParameterReset == null && obj.ParameterReset != null) ||
                    (m_ParameterReset != null && obj.ParameterReset == null)) return false;
                if (m_ParameterReset != null && obj.ParameterReset != null)
                    if (!obj.ParameterReset.Equals(m_ParameterReset)) return false;
                if ((m_AuthenticationState == null && obj.AuthenticationState != null) ||
                    (m_AuthenticationState != null && obj.AuthenticationState == null)) return false;
                if (m_AuthenticationState != null && obj.AuthenticationState != null)
                    if (!obj.AuthenticationState.Equals(m_AuthenticationState)) return false;
                if ((m_User == null && obj.User != null) ||
                    (m_User != null && obj.User == null)) return false;
                if (m_User != null && obj.User != null)
                    if (!obj.User.Equals(m_User)) return false;
                if ((m_CostCenter == null && obj.CostCenter != null) ||
                    (m_CostCenter != null && obj.CostCenter == null)) return false;
                if (m_CostCenter != null && obj.CostCenter != null)
                    if (!obj.CostCenter.Equals(m_CostCenter)) return false;
                if ((m_Track == null && obj.Track != null) ||
                    (m_Track != null && obj.Track == null)) return false;
                if (m_Track != null && obj.Track != null)
                    if (!obj.Track.Equals(m_Track)) return false;
                if ((m_Message == null && obj.Message != null) ||
                    (m_Message != null && obj.Message == null)) return false;
                if (m_Message != null && obj.Message != null)
                    if (!obj.Message.Equals(m_Message)) return false;
                if ((m_UserInformation == null && obj.UserInformation != null) ||
                    (m_UserInformation != null && obj.UserInformation == null)) return false;
                if (m_UserInformation != null && obj.UserInformation != null)
                    if (!obj.UserInformation.Equals(m_UserInformation)) return false;
                if ((m_AnyParameterList == null && obj.AnyParameterList != null) ||
                    (m_AnyParameterList != null && obj.AnyParameterList == null)) return false;
                if (m_AnyParameterList != null && obj.AnyParameterList != null)
                    if (!obj.AnyParameterList.Equals(m_AnyParameterList)) return false;
                if ((m_AuthParameterList == null && obj.AuthParameterList != null) ||
                    (m_AuthParameterList != null && obj.AuthParameterList == null)) return false;
                if (m_AuthParameterList != null && obj.AuthParameterList != null)
                    if (!obj.AuthParameterList.Equals(m_AuthParameterList)) return false;
                if ((m_UserDataInfo == null && obj.UserDataInfo != null) ||
                    (m_UserDataInfo != null && obj.UserDataInfo == null)) return false;
                if (m_UserDataInfo != null && obj.UserDataInfo != null)
                    if (!obj.UserDataInfo.Equals(m_UserDataInfo)) return false;
                // This is the last check, so reaching the return below means every member matched.
                if ((m_UserAuthority == null && obj.UserAuthority != null) ||
                    (m_UserAuthority != null && obj.UserAuthority == null)) return false;
                if (m_UserAuthority != null && obj.UserAuthority != null)
                    if (!obj.UserAuthority.Equals(m_UserAuthority)) return false;
                return true;
            }
            return false;
        }
        public Result Result
        {
            get { return m_Result; }
            set { m_Result = value; }
        }
        public string ParameterReset
        {
            get { return m_ParameterReset; }
            set { m_ParameterReset = value; }
        }
        public AuthenticationState AuthenticationState
        {
            get { return m_AuthenticationState; }
            set { m_AuthenticationState = value; }
        }
        /// <summary>
        /// This is the User declared in this namespace, the one with the server fields, not the
        /// panel-request User.
        /// </summary>
        public User User
        {
            get { return m_User; }
            set { m_User = value; }
        }
        public CostCenter CostCenter
        {
            get { return m_CostCenter; }
            set { m_CostCenter = value; }
        }
        public Track Track
        {
            get { return m_Track; }
            set { m_Track = value; }
        }
        public Message Message
        {
            get { return m_Message; }
            set { m_Message = value; }
        }
        public UserInformation UserInformation
        {
            get { return m_UserInformation; }
            set { m_UserInformation = value; }
        }
        public AnyParameterList AnyParameterList
        {
            get { return m_AnyParameterList; }
            set { m_AnyParameterList = value; }
        }
        public AuthParameterList AuthParameterList
        {
            get { return m_AuthParameterList; }
            set { m_AuthParameterList = value; }
        }
        public UserDataInfo UserDataInfo
        {
            get { return m_UserDataInfo; }
            set { m_UserDataInfo = value; }
        }
        public UserAuthority UserAuthority
        {
            get { return m_UserAuthority; }
            set { m_UserAuthority = value; }
        }
    }
}
