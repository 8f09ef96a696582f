/*
 * Defines the response to a screen change, holding a single Result. Serialization is forwarded to
 * DataModelsBase. Clone and Equals treat a null Result as absent, so two empty responses compare
 * equal.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ResultNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResChangeScreenNS
{
    public class ResChangeScreen : DataModelsBase
    {
        private Result m_Result;
        public ResChangeScreen()
        {
            m_Result = null;
        }
        public string XmlSerialize()
        {
            return base.XmlSerialize();
        }
        public ResChangeScreen XmlDeserialize(string s)
        {
            return (ResChangeScreen)base.XmlDeserialize(s);
        }
        /// <summary>
        /// When the Result is present it is cloned, so the copy does not share it with the
        /// original.
        /// </summary>
        public ResChangeScreen Clone()
        {
            ResChangeScreen value = new ResChangeScreen();
            if (m_Result != null) value.Result = m_Result.Clone();
            return value;
        }
        /// <summary>
        /// A non-null argument with both Results null returns true. With one Result null and the
        /// other set, it returns false.
        /// </summary>
        public bool Equals(ResChangeScreen obj)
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
