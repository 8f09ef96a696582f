/*
 * Defines the response to a connection confirmation, holding a single Result. Serialization is
 * forwarded to DataModelsBase. A null Result is treated as absent by both Clone and Equals.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ResultNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResConfirmConnectNS
{
    public class ResConfirmConnect : DataModelsBase
    {
        private Result m_Result;
        public ResConfirmConnect()
        {
            m_Result = null;
        }
        public string XmlSerialize()
        {
            return base.XmlSerialize();
        }
        public ResConfirmConnect XmlDeserialize(string s)
        {
            return (ResConfirmConnect)base.XmlDeserialize(s);
        }
        /// <summary>
        /// The copy gets its own Result through Result.Clone, or keeps a null Result when the
        /// original has none.
        /// </summary>
        public ResConfirmConnect Clone()
        {
            ResConfirmConnect value = new ResConfirmConnect();
            if (m_Result != null) value.Result = m_Result.Clone();
            return value;
        }
        /// <summary>
        /// Returns false for a null argument or when exactly one Result is null. Otherwise
        /// Result.Equals decides.
        /// </summary>
        public bool Equals(ResConfirmConnect obj)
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
