/*
 * Defines the response model for a user-configuration request, holding optional Result,
 * DefaultApplicationInfo and MyPanelInfo parts whose types come from shared Common namespaces. XML
 * conversion comes from DataModelsBase, with the deserializer re-exposed to return this type.
 * Clone copies each set part through that part's own Clone. Equals compares the parts in order and
 * stops at the first null mismatch or unequal value.
 */
using System;
using System.Xml.Serialization;
using DRADEVIO.OpenAPISDK.CommonLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DefaultApplicationInfoNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MyPanelInfoNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ResultNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserConfigurationNS
{
    /// <summary>
    /// All three parts are optional: each starts null, and every method here checks for null before
    /// using one.
    /// </summary>
    public class ResGetUserConfiguration: DataModelsBase
    {
        /// <summary>
        /// Result属性
        /// </summary>
        private Result m_Result;


        /// <summary>
        /// DefaultApplicationInfo属性
        /// </summary>
        private DefaultApplicationInfo m_DefaultApplicationInfo;


        /// <summary>
        /// MyPanelInfo属性
        /// </summary>
        private MyPanelInfo m_MyPanelInfo;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ResGetUserConfiguration()
        {
            m_Result = null;
            m_DefaultApplicationInfo = null;
            m_MyPanelInfo = null;
        }

        /// <summary>
        /// XmlSerializeメソッド
        /// </summary>
        /// <returns>戻り値:シリアライズXML(string)</returns>
        public new string XmlSerialize()
        {
            return base.XmlSerialize();
        }

        /// <summary>
        /// XmlDeserializeメソッド
        /// </summary>
        /// <param name="s">引数1:シリアライズXML(string)</param>
        /// <returns>戻り値:クラスインスタンス</returns>
        public new ResGetUserConfiguration XmlDeserialize(string s)
        {
            // The cast keeps a null base result as null and throws InvalidCastException if the
            // base returns another type.
            return (ResGetUserConfiguration)base.XmlDeserialize(s);
        }

        /// <summary>
        /// Deep Copy
        /// </summary>
        /// <returns>戻り値:クラスインスタンス</returns>
        public ResGetUserConfiguration Clone()
        {
            // A part that is null here is never cloned, so the copy mirrors the source's null
            // parts exactly.
            var obj = new ResGetUserConfiguration();

            if (m_Result != null)
            {
                obj.Result = m_Result.Clone();
            }

            if (m_DefaultApplicationInfo != null)
            {
                // The copy receives what DefaultApplicationInfo.Clone returns, not this object's
                // reference.
                obj.DefaultApplicationInfo = m_DefaultApplicationInfo.Clone();
            }

            if (m_MyPanelInfo != null)
            {
                obj.MyPanelInfo = m_MyPanelInfo.Clone();
            }

            return obj;
        }

        /// <summary>
        /// Equalsメソッド
        /// </summary>
        /// <param name="obj">引数1:クラスインスタンス</param>
        /// <returns>戻り値:等しいならtrue</returns>
        public bool Equals(ResGetUserConfiguration obj)
        {
            if (obj != null)
            {
                // For example, if Result is set on this object but not on the argument, this
                // returns false here before the other two parts are looked at.
                if (m_Result == null && obj.Result != null)
                    return false;
                else if (m_Result != null && obj.Result == null)
                    return false;
                else if (m_Result != null && obj.Result != null)
                {
                    if (!obj.Result.Equals(m_Result))
                        return false;
                }

                if (m_DefaultApplicationInfo == null && obj.DefaultApplicationInfo != null)
                    return false;
                else if (m_DefaultApplicationInfo != null && obj.DefaultApplicationInfo == null)
                    return false;
                else if (m_DefaultApplicationInfo != null && obj.DefaultApplicationInfo != null)
                {
                    // This is called on the argument's value with this object's value as input, so
                    // the part type's Equals decides what counts as equal.
                    if (!obj.DefaultApplicationInfo.Equals(m_DefaultApplicationInfo))
                        return false;
                }

                if (m_MyPanelInfo == null && obj.MyPanelInfo != null)
                    return false;
                else if (m_MyPanelInfo != null && obj.MyPanelInfo == null)
                    return false;
                else if (m_MyPanelInfo != null && obj.MyPanelInfo != null)
                {
                    if (!obj.MyPanelInfo.Equals(m_MyPanelInfo))
                        return false;
                }

                // This line is reached when each part is either null on both sides or equal, which
                // includes two all-null instances.
                return true;
            }
            // A null argument is never equal. This overload applies only when the argument's
            // static type is ResGetUserConfiguration.
            return false;
        }

        /// <summary>
        /// Result プロパティ
        /// </summary>
        [XmlElement(ElementName = "Result")]
        public Result Result
        {
            get { return m_Result; }
            set { m_Result = value; }
        }

        /// <summary>
        /// DefaultApplicationInfo プロパティ
        /// </summary>
        [XmlElement(ElementName = "DefaultApplicationInfo")]
        public DefaultApplicationInfo DefaultApplicationInfo
        {
            // The XmlElement attribute fixes the element name, so renaming the property would not
            // change the XML.
            get { return m_DefaultApplicationInfo; }
            set { m_DefaultApplicationInfo = value; }
        }

        /// <summary>
        /// MyPanelInfo プロパティ
        /// </summary>
        [XmlElement(ElementName = "MyPanelInfo")]
        public MyPanelInfo MyPanelInfo
        {
            get { return m_MyPanelInfo; }
            set { m_MyPanelInfo = value; }
        }
    }
    
}
