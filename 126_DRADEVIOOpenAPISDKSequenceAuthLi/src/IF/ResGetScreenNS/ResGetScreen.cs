/*
 * Defines the response model for a screen request, with optional Result, Screen and PreCheck
 * parts, and the PreCheck type, which carries one Enable string. The response class reuses
 * DataModelsBase for XML conversion and narrows the deserializer's return type to itself. Clone
 * and Equals handle the three parts one at a time. An unset part stays null in a copy, and two
 * responses are equal only when each part is null on both sides or equal by its own Equals.
 */
using System;
using System.Xml.Serialization;
using DRADEVIO.OpenAPISDK.CommonLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ResultNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ScreenNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetScreenNS
{
    public class ResGetScreen : DataModelsBase
    {
        /// <summary>
        /// Result属性
        /// </summary>
        private Result m_Result;


        /// <summary>
        /// Screen属性
        /// </summary>
        private Screen m_Screen;


        /// <summary>
        /// PreCheck属性
        /// </summary>
        private PreCheck m_PreCheck;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ResGetScreen()
        {
            // Clone relies on these nulls: any part it skips keeps this starting value in the
            // copy.
            m_Result = null;
            m_Screen = null;
            m_PreCheck = null;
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
        public new ResGetScreen XmlDeserialize(string s)
        {
            // This method hides the base method, so a variable typed as DataModelsBase still gets
            // the untyped base return. A null base result stays null, and any other type throws
            // InvalidCastException at the cast.
            return (ResGetScreen)base.XmlDeserialize(s);
        }

        /// <summary>
        /// Deep Copy
        /// </summary>
        /// <returns>戻り値:クラスインスタンス</returns>
        public ResGetScreen Clone()
        {
            var obj = new ResGetScreen();

            if (m_Result != null)
            {
                obj.Result = m_Result.Clone();
            }

            if (m_Screen != null)
            {
                obj.Screen = m_Screen.Clone();
            }

            if (m_PreCheck != null)
            {
                // PreCheck.Clone below makes a new PreCheck with the same Enable text, so the copy
                // never shares this object's PreCheck instance.
                obj.PreCheck = m_PreCheck.Clone();
            }

            return obj;
        }
        /// <summary>
        /// Equalsメソッド
        /// </summary>
        /// <param name="obj">引数1:クラスインスタンス</param>
        /// <returns>戻り値:等しいならtrue</returns>
        public bool Equals(ResGetScreen obj)
        {
            if (obj != null)
            {
                // Null on one side only is unequal, and null on both sides passes. When both are
                // set, the part's own Equals decides, called on the argument's value.
                if (m_Result == null && obj.Result != null)
                    return false;
                else if (m_Result != null && obj.Result == null)
                    return false;
                else if (m_Result != null && obj.Result != null)
                {
                    if (!obj.Result.Equals(m_Result))
                        return false;
                }

                if (m_Screen == null && obj.Screen != null)
                    return false;
                else if (m_Screen != null && obj.Screen == null)
                    return false;
                else if (m_Screen != null && obj.Screen != null)
                {
                    if (!obj.Screen.Equals(m_Screen))
                        return false;
                }

                if (m_PreCheck == null && obj.PreCheck != null)
                    return false;
                else if (m_PreCheck != null && obj.PreCheck == null)
                    return false;
                else if (m_PreCheck != null && obj.PreCheck != null)
                {
                    // PreCheck is compared last, so it decides the result only when Result and
                    // Screen already matched.
                    if (!obj.PreCheck.Equals(m_PreCheck))
                        return false;
                }

                // Two fresh responses with every part null reach this line and count as equal. A
                // null argument never gets here and returns false below.
                return true;
            }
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
        /// Screen プロパティ
        /// </summary>
        [XmlElement(ElementName = "Screen")]
        public Screen Screen
        {
            get { return m_Screen; }
            set { m_Screen = value; }
        }

        /// <summary>
        /// PreCheck プロパティ
        /// </summary>
        [XmlElement(ElementName = "PreCheck")]
        public PreCheck PreCheck
        {
            // The XmlElement attribute pins the element name to PreCheck, whatever the property is
            // called in code.
            get { return m_PreCheck; }
            set { m_PreCheck = value; }
        }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetScreenNS
{
    /// <summary>
    /// PreCheck derives only from object and has no XML methods of its own, so it reaches XML only
    /// as part of an object that holds it.
    /// </summary>
    public class PreCheck
    {
        /// <summary>
        /// Enable属性
        /// </summary>
        private string m_Enable;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PreCheck()
        {
        }

        /// <summary>
        /// Deep Copy
        /// </summary>
        /// <returns>戻り値:クラスインスタンス</returns>
        public PreCheck Clone()
        {
            var obj = new PreCheck();

            obj.Enable = m_Enable;

            return obj;
        }

        /// <summary>
        /// Equalsメソッド
        /// </summary>
        /// <param name="obj">引数1:クラスインスタンス</param>
        /// <returns>戻り値:等しいならtrue</returns>
        public bool Equals(PreCheck obj)
        {
            if (obj != null)
            {
                if (m_Enable == null && obj.Enable != null)
                    return false;
                else if (m_Enable != null && obj.Enable == null)
                    return false;
                else if (m_Enable != null && obj.Enable != null)
                {
                    // Enable is kept as text and compared ordinally with case, so "True" and
                    // "true" count as different values.
                    if (!obj.Enable.Equals(m_Enable))
                        return false;
                }

                return true;
            }
            // This class has no Equals(object) override, so comparisons made through object,
            // including default collection lookups, use reference equality.
            return false;
        }


        /// <summary>
        /// Enable プロパティ
        /// </summary>
        [XmlElement(ElementName = "Enable")]
        public string Enable
        {
            get { return m_Enable; }
            set { m_Enable = value; }
        }


    }
}
