/*
 * Defines the response for returning a counter ticket, with an optional nested User that carries
 * an ID string and an optional Result. The class gets typed XML conversion from DataModelsBase.
 * Clone copies each set part through its own Clone. Equals checks User first and then Result,
 * stopping at the first part whose null state or value differs.
 */
using System;
using System.Xml.Serialization;
using DRADEVIO.OpenAPISDK.CommonLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ResultNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResReturnCounterTicketNS
{
    /// <summary>
    /// Unlike most sibling responses, User comes before Result in the fields, in Clone and in
    /// Equals. Equality still needs both parts to match, so the order changes only which mismatch
    /// ends the check.
    /// </summary>
    public  class ResReturnCounterTicket:DataModelsBase
    {
        /// <summary>
        /// User属性
        /// </summary>
        private User m_User;


        /// <summary>
        /// Result属性
        /// </summary>
        private Result m_Result;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ResReturnCounterTicket()
        {
            // Both parts start null, and every method here tests for null before using a part.
            m_User = null;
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
        public new ResReturnCounterTicket XmlDeserialize(string s)
        {
            // The cast keeps a null base result as null and throws InvalidCastException for
            // another type.
            return (ResReturnCounterTicket)base.XmlDeserialize(s);
        }

        /// <summary>
        /// Deep Copy
        /// </summary>
        /// <returns>戻り値:クラスインスタンス</returns>
        public ResReturnCounterTicket Clone()
        {
            var obj = new ResReturnCounterTicket();

            // Each part is cloned only when set, so a null part in the source stays null in the
            // copy.
            if (m_User != null)
            {
                obj.User = m_User.Clone();
            }

            if (m_Result != null)
            {
                obj.Result = m_Result.Clone();
            }

            return obj;
        }

        /// <summary>
        /// Equalsメソッド
        /// </summary>
        /// <param name="obj">引数1:クラスインスタンス</param>
        /// <returns>戻り値:等しいならtrue</returns>
        public bool Equals(ResReturnCounterTicket obj)
        {
            if (obj != null)
            {
                // Null on one side only is unequal, null on both passes, and set on both defers to
                // User's Equals.
                if (m_User == null && obj.User != null)
                    return false;
                else if (m_User != null && obj.User == null)
                    return false;
                else if (m_User != null && obj.User != null)
                {
                    if (!obj.User.Equals(m_User))
                        return false;
                }

                // Result is reached only when Users already matched. For example, the same ID but
                // different Results gives false here.
                if (m_Result == null && obj.Result != null)
                    return false;
                else if (m_Result != null && obj.Result == null)
                    return false;
                else if (m_Result != null && obj.Result != null)
                {
                    if (!obj.Result.Equals(m_Result))
                        return false;
                }

                // This line is reached when both parts are equal or null on both sides, which
                // includes two all-null instances.
                return true;
            }
            return false;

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
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResReturnCounterTicketNS
{    
    /// <summary>
    /// This User is a separate type from the same-named classes in other response namespaces, even
    /// though it has the same single ID field.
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

            // Strings are immutable, so the copy can share the ID reference without later
            // assignments crossing over.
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
                    // string.Equals(string) is ordinal and case-sensitive, so IDs that differ only
                    // in letter case are unequal.
                    if (!obj.ID.Equals(m_ID))
                        return false;
                }

                return true;
            }
            // With no Equals(object) override, comparisons made through object, such as default
            // collection lookups, use reference equality.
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
