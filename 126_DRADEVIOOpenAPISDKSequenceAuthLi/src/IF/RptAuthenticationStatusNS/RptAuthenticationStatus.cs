/*
 * Defines two small types, ApplicationRegistration holding a Node string and DeviceInformation
 * holding a DeviceID string, each with a Clone and an Equals. Neither derives from DataModelsBase
 * or has XML methods of its own, so each reaches XML only through an object that holds it. Both
 * copy their single string by reference, which is enough because strings are immutable. Both
 * compare it ordinally, with case.
 */
using System;
using System.Xml.Serialization;
using DRADEVIO.OpenAPISDK.CommonLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.UserInformationNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptAuthenticationStatusNS
{
    /// <summary>
    /// This class derives only from object, and its one string field is its whole state for Clone
    /// and Equals.
    /// </summary>
    public class ApplicationRegistration
    {
        /// <summary>
        /// Node属性
        /// </summary>
        private string m_Node;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ApplicationRegistration()
        {
        }

        /// <summary>
        /// Deep Copy
        /// </summary>
        /// <returns>戻り値:クラスインスタンス</returns>
        public ApplicationRegistration Clone()
        {
            var obj = new ApplicationRegistration();

            // Sharing the Node reference is enough for a copy, since a string cannot be changed in
            // place.
            obj.Node = m_Node;

            return obj;
        }

        /// <summary>
        /// Equalsメソッド
        /// </summary>
        /// <param name="obj">引数1:クラスインスタンス</param>
        /// <returns>戻り値:等しいならtrue</returns>
        public bool Equals(ApplicationRegistration obj)
        {
            if (obj != null)
            {
                if (m_Node == null && obj.Node != null)
                    return false;
                else if (m_Node != null && obj.Node == null)
                    return false;
                else if (m_Node != null && obj.Node != null)
                {
                    // Node is compared ordinally and with case, so "n1" and "N1" are unequal. Two
                    // null Nodes count as equal.
                    if (!obj.Node.Equals(m_Node))
                        return false;
                }
                return true;
            }
            // A null argument returns false. This class has no Equals(object) override, so
            // comparisons through object use reference equality.
            return false;
        }

        /// <summary>
        /// Node プロパティ
        /// </summary>
        [XmlElement(ElementName = "Node")]
        public string Node
        {
            get { return m_Node; }
            set { m_Node = value; }
        }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptAuthenticationStatusNS
{
    /// <summary>
    /// This class derives only from object, and its single DeviceID string is all that Clone copies
    /// and Equals compares.
    /// </summary>
    public class DeviceInformation
    {
        /// <summary>
        /// DeviceID属性
        /// </summary>
        private string m_DeviceID;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DeviceInformation()
        {
        }

        /// <summary>
        /// Deep Copy
        /// </summary>
        /// <returns>戻り値:クラスインスタンス</returns>
        public DeviceInformation Clone()
        {
            var obj = new DeviceInformation();

            obj.DeviceID = m_DeviceID;

            return obj;
        }

        /// <summary>
        /// Equalsメソッド
        /// </summary>
        /// <param name="obj">引数1:クラスインスタンス</param>
        /// <returns>戻り値:等しいならtrue</returns>
        public bool Equals(DeviceInformation obj)
        {
            if (obj != null)
            {
                if (m_DeviceID == null && obj.DeviceID != null)
                    return false;
                else if (m_DeviceID != null && obj.DeviceID == null)
                    return false;
                else if (m_DeviceID != null && obj.DeviceID != null)
                {
                    // DeviceID is compared ordinally and with case. A DeviceID on only one side
                    // makes the objects unequal, and two null DeviceIDs count as equal.
                    if (!obj.DeviceID.Equals(m_DeviceID))
                        return false;
                }
                return true;
            }
            // A null argument is never equal. Comparisons made through object, such as default
            // collection lookups, fall back to reference equality.
            return false;
        }

        /// <summary>
        /// DeviceID プロパティ
        /// </summary>
        [XmlElement(ElementName = "DeviceID")]
        public string DeviceID
        {
            get { return m_DeviceID; }
            set { m_DeviceID = value; }
        }
    }
}
