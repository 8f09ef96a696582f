/*
 * Defines the response model for a function-limitation request, with three optional parts (Result,
 * User and FunctionLimitation) and a nested User type holding one ID string. The response class
 * takes its XML conversion from DataModelsBase and re-exposes it with a return typed to itself.
 * Clone builds a fresh object and fills in each part that is set through that part's own Clone.
 * Equals compares the parts in declaration order and returns false at the first one whose null
 * state or value differs.
 */
using System;
using System.Xml.Serialization;
using DRADEVIO.OpenAPISDK.CommonLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionLimitationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ResultNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetFunctionLimitationNS
{
    public class ResGetFunctionLimitation : DataModelsBase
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
        /// FunctionLimitation属性
        /// </summary>
        private FunctionLimitation m_FunctionLimitation;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ResGetFunctionLimitation()
        {
            // Clone and Equals both depend on an unset part being null rather than an empty
            // object.
            m_Result = null;
            m_User = null;
            m_FunctionLimitation = null;
        }

        /// <summary>
        /// XmlSerializeメソッド
        /// </summary>
        /// <returns>戻り値:シリアライズXML(string)</returns>
        public new string XmlSerialize()
        {
            // The new modifier hides the base method rather than overriding it, so the static type
            // of the variable picks which one runs. Both give the same text because this one only
            // forwards.
            return base.XmlSerialize();
        }

        /// <summary>
        /// XmlDeserializeメソッド
        /// </summary>
        /// <param name="s">引数1:シリアライズXML(string)</param>
        /// <returns>戻り値:クラスインスタンス</returns>
        public new ResGetFunctionLimitation XmlDeserialize(string s)
        {
            // A null base result stays null through the cast, and an object of any other type
            // throws InvalidCastException here.
            return (ResGetFunctionLimitation)base.XmlDeserialize(s);
        }

        /// <summary>
        /// Deep Copy
        /// </summary>
        /// <returns>戻り値:クラスインスタンス</returns>
        public ResGetFunctionLimitation Clone()
        {
            // The copy starts in the constructor's all-null state, so any part skipped below stays
            // null, as it is in the source.
            var obj = new ResGetFunctionLimitation();

            if (m_Result != null)
            {
                // The copy holds what Result.Clone returns rather than this object's reference, so
                // assigning a new Result on the copy leaves this one untouched.
                obj.Result = m_Result.Clone();
            }

            if (m_User != null)
            {
                obj.User = m_User.Clone();
            }

            if (m_FunctionLimitation != null)
            {
                obj.FunctionLimitation = m_FunctionLimitation.Clone();
            }

            return obj;
        }

        /// <summary>
        /// Equalsメソッド
        /// </summary>
        /// <param name="obj">引数1:クラスインスタンス</param>
        /// <returns>戻り値:等しいならtrue</returns>
        public bool Equals(ResGetFunctionLimitation obj)
        {
            if (obj != null)
            {
                // Every part gets the same three-way test. Null on one side only means unequal,
                // null on both sides passes, and set on both sides is handed to the part's own
                // Equals, called on the argument's value.
                if (m_Result == null && obj.Result != null)
                    return false;
                else if (m_Result != null && obj.Result == null)
                    return false;
                else if (m_Result != null && obj.Result != null)
                {
                    // The check stops at the first differing part. With equal Results but
                    // different Users, false comes back at the User step and FunctionLimitation is
                    // never compared.
                    if (!obj.Result.Equals(m_Result))
                        return false;
                }

                if (m_User == null && obj.User != null)
                    return false;
                else if (m_User != null && obj.User == null)
                    return false;
                else if (m_User != null && obj.User != null)
                {
                    if (!obj.User.Equals(m_User))
                        return false;
                }

                if (m_FunctionLimitation == null && obj.FunctionLimitation != null)
                    return false;
                else if (m_FunctionLimitation != null && obj.FunctionLimitation == null)
                    return false;
                else if (m_FunctionLimitation != null && obj.FunctionLimitation != null)
                {
                    if (!obj.FunctionLimitation.Equals(m_FunctionLimitation))
                        return false;
                }

                return true;
            }
            // A null argument is never equal, even to an instance whose parts are all null. This
            // overload is chosen only when the argument is typed as ResGetFunctionLimitation.
            return false;
        }


        /// <summary>
        /// Result プロパティ
        /// </summary>
        [XmlElement(ElementName = "Result")]
        public Result Result
        {
            // The XmlElement name pins the element, so renaming the property in code would not
            // change the XML.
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

        /// <summary>
        /// FunctionLimitation プロパティ
        /// </summary>
        [XmlElement(ElementName = "FunctionLimitation")]
        public FunctionLimitation FunctionLimitation
        {
            get { return m_FunctionLimitation; }
            set { m_FunctionLimitation = value; }
        }
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetFunctionLimitationNS
{    
    /// <summary>
    /// This User derives only from object and is a separate type from the same-named User classes
    /// in other response namespaces, so one cannot be assigned where another is expected.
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

            // Strings are immutable in .NET, so sharing the reference still gives the copy a value
            // that later changes to the source cannot reach.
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
                    // string.Equals(string) is ordinal and case-sensitive, so the IDs "a1" and
                    // "A1" are unequal.
                    if (!obj.ID.Equals(m_ID))
                        return false;
                }

                return true;
            }
            // This class has no Equals(object) override, so comparisons made through object, such
            // as default collection lookups, fall back to reference equality.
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
