/*
 * Defines the response for setting a default application, holding an optional Result and an
 * optional Message from the shared Common namespaces. The class gets typed XML conversion from
 * DataModelsBase. Clone copies each set part through its own Clone, and Equals checks Result and
 * then Message, stopping at the first part whose null state or value differs.
 */
using System;
using System.Xml.Serialization;
using DRADEVIO.OpenAPISDK.CommonLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MessageNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ResultNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResSetDefaultApplicationNS
{
    public class ResSetDefaultApplication: DataModelsBase
    {
        /// <summary>
        /// Result属性
        /// </summary>
        private Result m_Result;


        /// <summary>
        /// Message属性
        /// </summary>
        private Message m_Message;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ResSetDefaultApplication()
        {
            // Both parts start null, and Clone and Equals treat null as "not present".
            m_Result = null;
            m_Message = null;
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
        public new ResSetDefaultApplication XmlDeserialize(string s)
        {
            // A null base result stays null, and a base result of another type throws
            // InvalidCastException at the cast.
            return (ResSetDefaultApplication)base.XmlDeserialize(s);
        }

        /// <summary>
        /// Deep Copy
        /// </summary>
        /// <returns>戻り値:クラスインスタンス</returns>
        public ResSetDefaultApplication Clone()
        {
            var obj = new ResSetDefaultApplication();

            if (m_Result != null)
            {
                obj.Result = m_Result.Clone();
            }

            if (m_Message != null)
            {
                // The copy holds what Message.Clone returns, not this object's reference, and
                // stays null when the source has no Message.
                obj.Message = m_Message.Clone();
            }
            return obj;
        }

        /// <summary>
        /// Equalsメソッド
        /// </summary>
        /// <param name="obj">引数1:クラスインスタンス</param>
        /// <returns>戻り値:等しいならtrue</returns>
        public bool Equals(ResSetDefaultApplication obj)
        {
            if (obj != null)
            {
                // Null on one side only is unequal, null on both passes, and set on both is
                // decided by the part's own Equals, called on the argument's value.
                if (m_Result == null && obj.Result != null)
                    return false;
                else if (m_Result != null && obj.Result == null)
                    return false;
                else if (m_Result != null && obj.Result != null)
                {
                    if (!obj.Result.Equals(m_Result))
                        return false;
                }

                if (m_Message == null && obj.Message != null)
                    return false;
                else if (m_Message != null && obj.Message == null)
                    return false;
                else if (m_Message != null && obj.Message != null)
                {
                    // Message is compared only when Results already matched, so a differing
                    // Message on its own still yields false.
                    if (!obj.Message.Equals(m_Message))
                        return false;
                }

                return true;
            }
            // A null argument is never equal. This overload runs only when the argument's static
            // type is ResSetDefaultApplication.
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
        /// Message プロパティ
        /// </summary>
        [XmlElement(ElementName = "Message")]
        public Message Message
        {
            get { return m_Message; }
            set { m_Message = value; }
        }

    }
}
