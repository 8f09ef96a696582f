/*
 * Holds a function version as four strings, with a copy method and a wildcard comparison.
 * DevReqManager fills one from each incoming message to build the handler lookup key.
 */
using System;

namespace DRADEVIO.OpenAPISDK.ReceiveMessageLibrary.IF.Common.FunctionVersionNS
{
    public class FunctionVersion
    {
        private string m_ApplicationType;
        private string m_Major;
        private string m_Minor;
        private string m_Special;

        public FunctionVersion()
        {
        }

        public FunctionVersion Clone()
        {
            FunctionVersion rhs = new FunctionVersion();
            rhs.ApplicationType = m_ApplicationType;
            rhs.Major = m_Major;
            rhs.Minor = m_Minor;
            rhs.Special = m_Special;
            return rhs;
        }

        /// <summary>
        /// One-sided match: a null field on obj matches anything here, while a non-null one must
        /// equal this object's value. Example: this {Major "1", Minor "2"} equals obj {Major "1"},
        /// but the reverse call returns false because "2" does not equal null. A null obj returns
        /// false.
        /// </summary>
        public bool Equals(FunctionVersion obj)
        {
            if (null != obj)
            {
                if (null != obj.ApplicationType && !obj.ApplicationType.Equals(m_ApplicationType)) return false;
                if (null != obj.Major && !obj.Major.Equals(m_Major)) return false;
                if (null != obj.Minor && !obj.Minor.Equals(m_Minor)) return false;
                if (null != obj.Special && !obj.Special.Equals(m_Special)) return false;
                return true;
            }
            return false;
        }

        public string ApplicationType
        {
            get { return m_ApplicationType; }
            set { m_ApplicationType = value; }
        }
        public string Major
        {
            get { return m_Major; }
            set { m_Major = value; }
        }
        public string Minor
        {
            get { return m_Minor; }
            set { m_Minor = value; }
        }
        public string Special
        {
            get { return m_Special; }
            set { m_Special = value; }
        }
    }
}
