/*
 * Defines a request that carries an application registration, device information, a user, a
 * language code and panel data, together with the small User type it nests. ReqSetMyPanelInfo
 * hands XML work to DataModelsBase and adds a deep Clone and a member-by-member Equals. Both
 * methods walk the five members in the same order and rely on each nested type's own Clone and
 * Equals. A null member means the member is absent: Clone leaves it null in the copy, and Equals
 * counts two nulls as a match.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MyPanelInfoNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetMyPanelInfoNS
{
    public class ReqSetMyPanelInfo : DataModelsBase
    {
        private ApplicationRegistration m_ApplicationRegistration;
        private DeviceInformation m_DeviceInformation;
        private User m_User;
        private string m_Langcode;
        private MyPanelInfo m_MyPanelInfo;
        /// <summary>
        /// m_Langcode is not assigned here, but like the other fields it starts null by default. A
        /// new request therefore has every member absent until its properties are set.
        /// </summary>
        public ReqSetMyPanelInfo()
        {
            m_ApplicationRegistration = null;
            m_DeviceInformation = null;
            m_User = null;
            m_MyPanelInfo = null;
        }
        /// <summary>
        /// This method is declared without override, so it hides the base method of the same name.
        /// A call through a DataModelsBase reference runs the base version, which gives the same
        /// result because this method only forwards to it.
        /// </summary>
        public string XmlSerialize()
        {
            return base.XmlSerialize();
        }
        /// <summary>
        /// The base result goes through an explicit reference cast. A null result stays null, and
        /// an object of any other type throws InvalidCastException instead of returning null.
        /// </summary>
        public ReqSetMyPanelInfo XmlDeserialize(string s)
        {
            return (ReqSetMyPanelInfo)base.XmlDeserialize(s);
        }
        /// <summary>
        /// Each present nested member is copied through its own Clone, so the copy gets separate
        /// nested objects. Langcode is a string, and strings are immutable, so copying the
        /// reference is enough.
        /// </summary>
        public ReqSetMyPanelInfo Clone()
        {
            ReqSetMyPanelInfo value = new ReqSetMyPanelInfo();
            if (m_ApplicationRegistration != null) value.ApplicationRegistration = m_ApplicationRegistration.Clone();
            if (m_DeviceInformation != null) value.DeviceInformation = m_DeviceInformation.Clone();
            if (m_User != null) value.User = m_User.Clone();
            value.Langcode = m_Langcode;
            if (m_MyPanelInfo != null) value.MyPanelInfo = m_MyPanelInfo.Clone();
            return value;
        }
        /// <summary>
        /// Returns false at the first mismatch. For each member, two nulls match, a null against a
        /// value does not, and two values are compared with that member's own Equals, called on
        /// obj's side. Langcode uses string equality, which is ordinal and case-sensitive, so "en"
        /// against "EN" gives false. The cast to System.Object makes the null test a plain
        /// reference check that no == operator can change.
        /// </summary>
        public bool Equals(ReqSetMyPanelInfo obj)
        {
            if ((System.Object)obj != null)
            {
                if ((m_ApplicationRegistration == null && obj.ApplicationRegistration != null) ||
                    (m_ApplicationRegistration != null && obj.ApplicationRegistration == null)) return false;
                if (m_ApplicationRegistration != null && obj.ApplicationRegistration != null)
                    if (!obj.ApplicationRegistration.Equals(m_ApplicationRegistration)) return false;
                if ((m_DeviceInformation == null && obj.DeviceInformation != null) ||
                    (m_DeviceInformation != null && obj.DeviceInformation == null)) return false;
                if (m_DeviceInformation != null && obj.DeviceInformation != null)
                    if (!obj.DeviceInformation.Equals(m_DeviceInformation)) return false;
                if ((m_User == null && obj.User != null) ||
                    (m_User != null && obj.User == null)) return false;
                if (m_User != null && obj.User != null)
                    if (!obj.User.Equals(m_User)) return false;
                if ((m_Langcode == null && obj.Langcode != null) ||
                    (m_Langcode != null && obj.Langcode == null)) return false;
                if (m_Langcode != null && obj.Langcode != null)
                    if (!obj.Langcode.Equals(m_Langcode)) return false;
                if ((m_MyPanelInfo == null && obj.MyPanelInfo != null) ||
                    (m_MyPanelInfo != null && obj.MyPanelInfo == null)) return false;
                if (m_MyPanelInfo != null && obj.MyPanelInfo != null)
                    if (!obj.MyPanelInfo.Equals(m_MyPanelInfo)) return false;
                return true;
            }
            return false;
        }
        public ApplicationRegistration ApplicationRegistration
        {
            get { return m_ApplicationRegistration; }
            set { m_ApplicationRegistration = value; }
        }
        public DeviceInformation DeviceInformation
        {
            get { return m_DeviceInformation; }
            set { m_DeviceInformation = value; }
        }
        public User User
        {
            get { return m_User; }
            set { m_User = value; }
        }
        public string Langcode
        {
            get { return m_Langcode; }
            set { m_Langcode = value; }
        }
        public MyPanelInfo MyPanelInfo
        {
            get { return m_MyPanelInfo; }
            set { m_MyPanelInfo = value; }
        }
    }
    /// <summary>
    /// Holds an ID and Name pair for this request. It is a separate type from the User declared for
    /// the authentication response, so neither can be assigned to the other's property.
    /// </summary>
    public class User
    {
        private string m_ID;
        private string m_Name;
        public User()
        {
        }
        public User Clone()
        {
            User value = new User();
            value.ID = m_ID;
            value.Name = m_Name;
            return value;
        }
        /// <summary>
        /// This overloads Equals(object) instead of overriding it, so object.Equals and hash-based
        /// collections still compare User instances by reference. A null argument gives false.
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
}
