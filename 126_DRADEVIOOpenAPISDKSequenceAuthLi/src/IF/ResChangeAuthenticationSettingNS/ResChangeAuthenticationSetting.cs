/*
 * Defines the response to an authentication-setting change, which carries only a Result. XML
 * handling is forwarded to DataModelsBase. Clone copies the Result through Result.Clone, and
 * Equals counts two null Results as equal and a single null as unequal.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ResultNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResChangeAuthenticationSettingNS
{
    public class ResChangeAuthenticationSetting : DataModelsBase
    {
        private Result m_Result;
        public ResChangeAuthenticationSetting()
        {
            m_Result = null;
        }
        public string XmlSerialize()
        {
            return base.XmlSerialize();
        }
        /// <summary>
        /// The explicit cast throws InvalidCastException if the base returns another type. A null
        /// result passes through as null.
        /// </summary>
        public ResChangeAuthenticationSetting XmlDeserialize(string s)
        {
            return (ResChangeAuthenticationSetting)base.XmlDeserialize(s);
        }
        public ResChangeAuthenticationSetting Clone()
        {
            ResChangeAuthenticationSetting value = new ResChangeAuthenticationSetting();
            if (m_Result != null) value.Result = m_Result.Clone();
            return value;
        }
        /// <summary>
        /// A null argument returns false, and the cast to System.Object keeps that test a plain
        /// reference check.
        /// </summary>
        public bool Equals(ResChangeAuthenticationSetting obj)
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
