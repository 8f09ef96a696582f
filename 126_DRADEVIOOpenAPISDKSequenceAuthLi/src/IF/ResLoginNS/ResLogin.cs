/*
 * Defines the login response, made of a Result and an OperatorInfo that holds an AuthKey string,
 * and gives it typed XML conversion through DataModelsBase. Clone builds a new response and gives
 * it copies of whichever parts are set, each made by that part's own Clone. The AuthKey string
 * itself is shared, which is enough because strings are immutable. Equals checks Result and then
 * OperatorInfo, and two responses match only if each part is null on both sides or equal.
 */
using System;
using System.Xml.Serialization;
using DRADEVIO.OpenAPISDK.CommonLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ResultNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResLoginNS
{
    /// <summary>
    /// Response model for login, carrying Result and OperatorInfo.
    /// </summary>
    public class ResLogin: DataModelsBase
    {
        /// <summary>
        /// Result属性
        /// </summary>
        private Result m_Result;

        /// <summary>
        /// OperatorInfo属性
        /// </summary>
        private OperatorInfo m_OperatorInfo;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ResLogin()
        {
            // Both parts start unset, and every method below tests for null before touching one.
            m_Result = null;
            m_OperatorInfo = null;
        }

        /// <summary>
        /// XmlSerializeメソッド
        /// </summary>
        /// <returns>戻り値:シリアライズXML(string)</returns>
        public new string XmlSerialize()
        {
            // This hides the base method rather than overriding it, so the static type picks which
            // one runs. Both return the same text because this one only forwards.
            return base.XmlSerialize();
        }

        /// <summary>
        /// XmlDeserializeメソッド
        /// </summary>
        /// <param name="s">引数1:シリアライズXML(string)</param>
        /// <returns>戻り値:クラスインスタンス</returns>
        public new ResLogin XmlDeserialize(string s)
        {
            // A null base result survives the cast as null, and an object of another type throws
            // InvalidCastException.
            return (ResLogin)base.XmlDeserialize(s);
        }

        /// <summary>
        /// Deep Copy
        /// </summary>
        /// <returns>戻り値:クラスインスタンス</returns>
        public ResLogin Clone()
        {
            // The copy starts from the all-null constructor, so any part not copied below stays
            // null.
            var obj = new ResLogin();

            if (m_Result != null)
            {
                obj.Result = m_Result.Clone();
            }

            if (m_OperatorInfo != null)
            {
                // OperatorInfo.Clone returns a new object, so setting AuthKey on the copy leaves
                // this response's AuthKey as it was.
                obj.OperatorInfo = m_OperatorInfo.Clone();
            }

            return obj;
        }

        /// <summary>
        /// Equalsメソッド
        /// </summary>
        /// <param name="obj">引数1:クラスインスタンス</param>
        /// <returns>戻り値:等しいならtrue</returns>
        public bool Equals(ResLogin obj)
        {
            if (obj != null)
            {
                // Each part gets the same test. Null on one side only is unequal, null on both
                // passes, and set on both defers to the part's Equals, called on the argument's
                // value.
                if (m_Result == null && obj.Result != null)
                    return false;
                else if (m_Result != null && obj.Result == null)
                    return false;
                else if (m_Result != null && obj.Result != null)
                {
                    if (!obj.Result.Equals(m_Result))
                        return false;
                }

                if (m_OperatorInfo == null && obj.OperatorInfo != null)
                    return false;
                else if (m_OperatorInfo != null && obj.OperatorInfo == null)
                    return false;
                else if (m_OperatorInfo != null && obj.OperatorInfo != null)
                {
                    // Two logins with equal Results but different AuthKey text return false here.
                    if (!obj.OperatorInfo.Equals(m_OperatorInfo))
                        return false;
                }

                return true;
            }
            // A null argument is never equal, even to an instance whose parts are all null.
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
        /// OperatorInfo プロパティ
        /// </summary>
        [XmlElement(ElementName = "OperatorInfo")]
        public OperatorInfo OperatorInfo
        {
            // The XmlElement attribute pins the element name to OperatorInfo.
            get { return m_OperatorInfo; }
            set { m_OperatorInfo = value; }
        }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResLoginNS
{
    /// <summary>
    /// OperatorInfo is a property of ResLogin and is written when ResLogin is
    /// serialized. It holds the AuthKey text.
    /// </summary>
    public class OperatorInfo
    {
        /// <summary>
        /// AuthKey属性
        /// </summary>
        private string m_AuthKey;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OperatorInfo()
        {
        }

        /// <summary>
        /// Deep Copy
        /// </summary>
        /// <returns>戻り値:クラスインスタンス</returns>
        public OperatorInfo Clone()
        {
            var obj = new OperatorInfo();

            // AuthKey is a string, so sharing the reference cannot let a later assignment on one
            // object change the other.
            obj.AuthKey = m_AuthKey;

            return obj;
        }

        /// <summary>
        /// Equalsメソッド
        /// </summary>
        /// <param name="obj">引数1:クラスインスタンス</param>
        /// <returns>戻り値:等しいならtrue</returns>
        public bool Equals(OperatorInfo obj)
        {
            if (obj != null)
            {
                if (m_AuthKey == null && obj.AuthKey != null)
                    return false;
                else if (m_AuthKey != null && obj.AuthKey == null)
                    return false;
                else if (m_AuthKey != null && obj.AuthKey != null)
                {
                    // string.Equals(string) is ordinal and case-sensitive, so keys that differ
                    // only in letter case are unequal.
                    if (!obj.AuthKey.Equals(m_AuthKey))
                        return false;
                }

                return true;
            }
            // This class has no Equals(object) override, so comparisons made through object, such
            // as default collection lookups, use reference equality.
            return false;
        }

        /// <summary>
        /// AuthKey プロパティ
        /// </summary>
        [XmlElement(ElementName = "AuthKey")]
        public string AuthKey
        {
            get { return m_AuthKey; }
            set { m_AuthKey = value; }
        }
    }
}
