/*
 * Defines a confirmation response made of a Result and an Item string. XML handling is forwarded
 * to DataModelsBase. Clone deep-copies the Result and shares the immutable Item string, and Equals
 * compares both members with null counting as absent.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ResultNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResConfirmNS
{
    public class ResConfirm : DataModelsBase
    {
        private Result m_Result;
        private string m_Item;
        /// <summary>
        /// Only m_Result is set here, and m_Item starts null by default.
        /// </summary>
        public ResConfirm()
        {
            m_Result = null;
        }
        public string XmlSerialize()
        {
            return base.XmlSerialize();
        }
        public ResConfirm XmlDeserialize(string s)
        {
            return (ResConfirm)base.XmlDeserialize(s);
        }
        public ResConfirm Clone()
        {
            ResConfirm value = new ResConfirm();
            if (m_Result != null) value.Result = m_Result.Clone();
            value.Item = m_Item;
            return value;
        }
        /// <summary>
        /// Checks the Result first, then the Item. Item comparison is ordinal and case-sensitive,
        /// so two responses with equal Results but Items "x" and "X" return false.
        /// </summary>
        public bool Equals(ResConfirm obj)
        {
            if ((System.Object)obj != null)
            {
                if ((m_Result == null && obj.Result != null) ||
                    (m_Result != null && obj.Result == null)) return false;
                if (m_Result != null && obj.Result != null)
                    if (!obj.Result.Equals(m_Result)) return false;
                if ((m_Item == null && obj.Item != null) ||
                    (m_Item != null && obj.Item == null)) return false;
                if (m_Item != null && obj.Item != null)
                    if (!obj.Item.Equals(m_Item)) return false;
                return true;
            }
            return false;
        }
        public Result Result
        {
            get { return m_Result; }
            set { m_Result = value; }
        }
        public string Item
        {
            get { return m_Item; }
            set { m_Item = value; }
        }
    }
}
