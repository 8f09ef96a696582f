/*
 * Defines the response to an authentication notice, holding a single optional Result. XML
 * conversion comes from DataModelsBase with a typed deserializer, and Clone and Equals depend only
 * on that Result.
 */
using System;
using System.Xml.Serialization;
using DRADEVIO.OpenAPISDK.CommonLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ResultNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyAuthenticateNS
{
    public  class ResNotifyAuthenticate:DataModelsBase
    {
        /// <summary>
        /// Result属性
        /// </summary>
        private Result m_Result;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ResNotifyAuthenticate()
        {
            // With Result unset, Clone returns another instance with a null Result, and Equals
            // matches any instance whose Result is also null.
            m_Result = null;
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
        public new ResNotifyAuthenticate XmlDeserialize(string s)
        {
            // Null passes through the cast, and a base result of any other type throws
            // InvalidCastException.
            return (ResNotifyAuthenticate)base.XmlDeserialize(s);
        }

        /// <summary>
        /// Deep Copy
        /// </summary>
        /// <returns>戻り値:クラスインスタンス</returns>
        public ResNotifyAuthenticate Clone()
        {
            var obj = new ResNotifyAuthenticate();

            if (m_Result != null)
            {
                // Result.Clone supplies the copy's Result, so the two responses do not share that
                // reference.
                obj.Result = m_Result.Clone();
            }

            return obj;
        }

        /// <summary>
        /// Equalsメソッド
        /// </summary>
        /// <param name="obj">引数1:クラスインスタンス</param>
        /// <returns>戻り値:等しいならtrue</returns>
        public bool Equals(ResNotifyAuthenticate obj)
        {
            if (obj != null)
            {
                // A Result present on only one side makes the responses unequal. When both are
                // present, the argument's Result.Equals is asked.
                if (m_Result == null && obj.Result != null)
                    return false;

                else if (m_Result != null && obj.Result == null)
                    return false;

                else if (m_Result != null && obj.Result != null)
                {
                    if (!obj.Result.Equals(m_Result))
                        return false;
                }

                return true;
            }
            // A null argument returns false, whatever this instance holds.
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
    }
}
