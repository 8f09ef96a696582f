/*
 * Defines the logout request, whose only content is an application registration made of two
 * strings, ID and No. ReqUserLogout hands XML work to DataModelsBase, clones its registration
 * deeply and compares it through ApplicationRegistration.Equals. A null registration on both sides
 * counts as equal.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.IF;


namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqUserLogoutNS
{
    public class ApplicationRegistration
    {
        private string m_ID;
        private string m_No;
        public ApplicationRegistration()
        {
        }
        /// <summary>
        /// Both fields are immutable strings, so copying the references yields an independent copy.
        /// </summary>
        public ApplicationRegistration Clone()
        {
            ApplicationRegistration value = new ApplicationRegistration();
            value.ID = m_ID;
            value.No = m_No;
            return value;
        }
        /// <summary>
        /// For each field, two nulls match, a null against a value fails, and two values are
        /// compared ordinally with case. For example, ID "A1" against "a1" gives false. A null
        /// argument returns false.
        /// </summary>
        public bool Equals(ApplicationRegistration obj)
        {
            if (obj != null)
            {
                if ((m_ID == null && obj.ID != null) ||
                    (m_ID != null && obj.ID == null)) return false;
                if (m_ID != null && obj.ID != null)
                    if (!obj.ID.Equals(m_ID)) return false;
                if ((m_No == null && obj.No != null) ||
                    (m_No != null && obj.No == null)) return false;
                if (m_No != null && obj.No != null)
                    if (!obj.No.Equals(m_No)) return false;
                return true;
            }
            return false;
        }
        public string ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        public string No
        {
            get { return m_No; }
            set { m_No = value; }
        }
    }

    public class ReqUserLogout : DataModelsBase
    {
        private ApplicationRegistration m_ApplicationRegistration;
        public ReqUserLogout()
        {
            m_ApplicationRegistration = null;
        }
        public string XmlSerialize()
        {
            return base.XmlSerialize();
        }
        public ReqUserLogout XmlDeserialize(string s)
        {
            return (ReqUserLogout)base.XmlDeserialize(s);
        }
        /// <summary>
        /// The registration is the only member copied. When it is null, the copy's registration is
        /// null too.
        /// </summary>
        public ReqUserLogout Clone()
        {
            ReqUserLogout value = new ReqUserLogout();
            if (m_ApplicationRegistration != null) value.ApplicationRegistration = m_ApplicationRegistration.Clone();
            return value;
        }
        /// <summary>
        /// The cast to System.Object keeps the null test a reference check. When both registrations
        /// are null, the result is true.
        /// </summary>
        public bool Equals(ReqUserLogout obj)
        {
            if ((System.Object)obj != null)
            {
                if ((m_ApplicationRegistration == null && obj.ApplicationRegistration != null) ||
                    (m_ApplicationRegistration != null && obj.ApplicationRegistration == null)) return false;
                if (m_ApplicationRegistration != null && obj.ApplicationRegistration != null)
                    if (!obj.ApplicationRegistration.Equals(m_ApplicationRegistration)) return false;
                return true;
            }
            return false;
        }
        public ApplicationRegistration ApplicationRegistration
        {
            get { return m_ApplicationRegistration; }
            set { m_ApplicationRegistration = value; }
        }
    }
}
