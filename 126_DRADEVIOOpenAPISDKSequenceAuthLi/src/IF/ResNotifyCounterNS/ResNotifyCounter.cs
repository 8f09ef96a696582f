/*
 * Defines the response to a counter notice, with an optional Result and an optional nested User
 * that carries one ID string. The response class gets typed XML conversion from DataModelsBase.
 * Clone copies each set part through its own Clone, and the User copy shares its immutable ID
 * string. Equals checks Result first and then User, returning false at the first part whose null
 * state or value differs.
 */
using System;
using System.Xml.Serialization;
using DRADEVIO.OpenAPISDK.CommonLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ResultNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyCounterNS
{
    public class ResNotifyCounter : DataModelsBase
    {
        /// <summary>
        /// Result属性
        /// </summary>
        private Result m_Result;


        /// <summary>
        /// User属性
        /// </summary>
        private User m_User;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ResNotifyCounter()
        {
            // Both parts start null, and Clone and Equals treat null as "not present" rather than
            // as an error.
            m_Result = null;
            m_User = null;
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
        public new ResNotifyCounter XmlDeserialize(string s)
        {
            // A null base result stays null through the cast, and an object of another type throws
            // InvalidCastException.
            return (ResNotifyCounter)base.XmlDeserialize(s);
        }

        /// <summary>
        /// Deep Copy
        /// </summary>
        /// <returns>戻り値:クラスインスタンス</returns>
        public ResNotifyCounter Clone()
        {
            var obj = new ResNotifyCounter();

            if (m_Result != null)
            {
                obj.Result = m_Result.Clone();
            }
            // Cloning User creates a new User holding the same ID, so reassigning the copy's ID
            // leaves this one unchanged.
            if (m_User != null)

            {
                obj.User = m_User.Clone();
            }

            return obj;
        }

        /// <summary>
        /// Equalsメソッド
        /// </summary>
        /// <param name="obj">引数1:クラスインスタンス</param>
        /// <returns>戻り値:等しいならtrue</returns>
        public bool Equals(ResNotifyCounter obj)
        {
            if (obj != null)
            {
                // Null on one side only is unequal, null on both passes, and set on both is
                // decided by the part's own Equals.
                if (m_Result == null && obj.Result != null)
                    return false;
                else if (m_Result != null && obj.Result == null)
                    return false;
                else if (m_Result != null && obj.Result != null)
                {
                    if (!obj.Result.Equals(m_Result))
                        return false;
                }

                // User is compared only after Result matched. For example, equal Results with IDs
                // "u1" and "u2" give false here.
                if (m_User == null && obj.User != null)
                    return false;
                else if (m_User != null && obj.User == null)
                    return false;
                else if (m_User != null && obj.User != null)
                {
                    if (!obj.User.Equals(m_User))
                        return false;
                }
                // This line is reached when both parts are equal or null on both sides, including
                // two fresh instances.
                return true;
            }
            // A null argument is never equal. This overload runs only when the argument is typed
            // as ResNotifyCounter.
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
        /// User プロパティ
        /// </summary>
        [XmlElement(ElementName = "User")]
        public User User
        {
            get { return m_User; }
            set { m_User = value; }
        }



    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyCounterNS
{    
    /// <summary>
    /// This User is a distinct type from the same-named User classes in other response namespaces,
    /// so they cannot stand in for one another.
    /// </summary>
    public class User
    {
        /// <summary>
        /// ID属性
        /// </summary>
        private string m_ID;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public User()
        {
        }

        /// <summary>
        /// Deep Copy
        /// </summary>
        /// <returns>戻り値:クラスインスタンス</returns>
        public User Clone()
        {
            var obj = new User();

            // Strings are immutable, so sharing the ID reference gives the copy an independent
            // value.
            obj.ID = m_ID;

            return obj;
        }

        /// <summary>
        /// Equalsメソッド
        /// </summary>
        /// <param name="obj">引数1:クラスインスタンス</param>
        /// <returns>戻り値:等しいならtrue</returns>
        public bool Equals(User obj)
        {
            if (obj != null)
            {
                if (m_ID == null && obj.ID != null)
                    return false;
                else if (m_ID != null && obj.ID == null)
                    return false;
                else if (m_ID != null && obj.ID != null)
                {
                    // The comparison is ordinal and case-sensitive, so IDs that differ only in
                    // case are unequal.
                    if (!obj.ID.Equals(m_ID))
                        return false;
                }

                return true;
            }
            // This class does not override Equals(object), so comparisons through object, such as
            // default collection lookups, use reference equality.
            return false;
        }


        /// <summary>
        /// ID プロパティ
        /// </summary>
        [XmlElement(ElementName = "ID")]
        public string ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
    }
}
