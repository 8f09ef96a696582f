/*
 * Defines the response to clearing user properties, with a Result as its only member. XML work
 * goes through DataModelsBase, while Clone and Equals are written out here.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ResultNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResClearUserPropertiesNS
{
    public class ResClearUserProperties : DataModelsBase
    {
        private Result m_Result;
        public ResClearUserProperties()
        {
            m_Result = null;
        }
        public string XmlSerialize()
        {
            return base.XmlSerialize();
        }
        public ResClearUserProperties XmlDeserialize(string s)
        {
            return (ResClearUserProperties)base.XmlDeserialize(s);
        }
        /// <summary>
        /// Copies the Result through its own Clone when present and leaves it null otherwise.
        /// </summary>
        public ResClearUserProperties Clone()
        {
            ResClearUserProperties value = new ResClearUserProperties();
            if (m_Result != null) value.Result = m_Result.Clone();
            return value;
        }
        /// <summary>
        /// Decides equality by the Result alone. Two nulls match, one null fails, and otherwise
        /// Result.Equals is called on obj's Result.
        /// </summary>
        public bool Equals(ResClearUserProperties obj)
        {
            if ((System.Object)obj != null)
            {
                if ((m_Result == null && obj.Result != null) ||
                    (m_Result != null && obj.Result == null)) return false;
                if (m_Result != null && obj.Result != null)
                    if (!obj.Result.Equals(m_Result)) return false;
                return true;
            }
            return false;
        }
        public Result Result
        {
            get { return m_Result; }
            set { m_Result = value; }
        }
    }
}
