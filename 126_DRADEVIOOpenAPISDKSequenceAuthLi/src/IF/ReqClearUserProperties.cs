/*
 * Defines parts of a clear-user-properties request: a notification address, a wrapper and a
 * growable user list. The notification address is made of a host part, a destination-URI part and
 * a proxy string, and the wrapper pairs a notification setting with that address. Every type
 * offers Clone, which deep-copies nested objects by calling their own Clone. Every type also
 * offers an Equals overload that treats two nulls in the same slot as equal and otherwise
 * delegates to the nested type's Equals. UserList keeps its users in a plain array that Add and
 * RemoveAt rebuild on each call, cloning every surviving element, so element references taken
 * before a change no longer point into the list.
 */
using System;
using System.Xml.Serialization;
using DRADEVIO.OpenAPISDK.CommonLibrary.Util;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF
{
    namespace ReqClearUserPropertiesNS
    {
        public class NotificationAddress
        {
            private HostSpecification m_HostSpecification;
            private ConnectionDestinationURI m_ConnectionDestinationURI;
            private string m_ProxySetting;

            /// <summary>
            /// Null nested parts mean the part is absent. Clone and Equals both test for null
            /// before touching them, and the proxy string also starts as null by default.
            /// </summary>
            public NotificationAddress()
            {
                this.m_HostSpecification = null;
                this.m_ConnectionDestinationURI = null;
            }

            /// <summary>
            /// Nested parts are cloned only when present, so a null part stays null in the copy
            /// instead of becoming an empty object. The proxy string is shared, since strings
            /// cannot change.
            /// </summary>
            public NotificationAddress Clone()
            {
                NotificationAddress ret = new NotificationAddress();

                if (this.m_HostSpecification != null)
                {
                    ret.HostSpecification = this.m_HostSpecification.Clone();
                }

                if (this.m_ConnectionDestinationURI != null)
                {
                    ret.ConnectionDestinationURI = this.m_ConnectionDestinationURI.Clone();
                }

                ret.ProxySetting = this.m_ProxySetting;

                return ret;
            }

            /// <summary>
            /// Compares the host part, then the URI part, then the proxy string, and returns false
            /// at the first mismatch. For each part, both null is a match and exactly one null is a
            /// mismatch. Two present parts are compared by the nested type's own Equals, called on
            /// the argument's part.
            /// </summary>
            public bool Equals(NotificationAddress obj)
            {
                if (null == obj)
                {
                    return false;
                }

                if ((null == this.m_HostSpecification && null != obj.HostSpecification)
                    || (null != this.m_HostSpecification && null == obj.HostSpecification))
                {
                    return false;
                }
                else if (null != this.m_HostSpecification && null != obj.HostSpecification)
                {
                    if (!obj.HostSpecification.Equals(this.m_HostSpecification))
                    {
                        return false;
                    }
                }

                if ((null == this.m_ConnectionDestinationURI && null != obj.ConnectionDestinationURI)
                    || (null != this.m_ConnectionDestinationURI && null == obj.ConnectionDestinationURI))
                {
                    return false;
                }
                else if (null != this.m_ConnectionDestinationURI && null != obj.ConnectionDestinationURI)
                {
                    if (!obj.ConnectionDestinationURI.Equals(this.m_ConnectionDestinationURI))
                    {
                        return false;
                    }
                }

                if ((null == this.m_ProxySetting && null != obj.ProxySetting)
                    || (null != this.m_ProxySetting && null == obj.ProxySetting))
                {
                    return false;
                }
                else if (null != this.m_ProxySetting && null != obj.ProxySetting)
                {
                    if (!obj.ProxySetting.Equals(this.m_ProxySetting))
                    {
                        return false;
                    }
                }

                return true;
            }

            /// <summary>
            /// ホストの指定情報
            /// </summary>
            public HostSpecification HostSpecification
            {
                get
                {
                    return this.m_HostSpecification;
                }

                set
                {
                    this.m_HostSpecification = value;
                }
            }

            /// <summary>
            /// 送信先URIの指定情報
            /// </summary>
            public ConnectionDestinationURI ConnectionDestinationURI
            {
                get
                {
                    return this.m_ConnectionDestinationURI;
                }

                set
                {
                    this.m_ConnectionDestinationURI = value;
                }
            }

            /// <summary>
            /// プロキシ設定
            /// </summary>
            public string ProxySetting
            {
                get
                {
                    return this.m_ProxySetting;
                }

                set
                {
                    this.m_ProxySetting = value;
                }
            }
        }


        public class ProcessResultNotifyInformation
        {
            private string m_NotificationSetting;
            private NotificationAddress m_NotificationAddress;

            public ProcessResultNotifyInformation()
            {
                this.m_NotificationAddress = null;
            }

            /// <summary>
            /// The setting string is shared. The address, when present, is deep-copied through
            /// NotificationAddress.Clone, which in turn clones its host and URI parts.
            /// </summary>
            public ProcessResultNotifyInformation Clone()
            {
                ProcessResultNotifyInformation ret = new ProcessResultNotifyInformation();

                ret.NotificationSetting = this.m_NotificationSetting;

                if (this.m_NotificationAddress != null)
                {
                    ret.NotificationAddress = this.m_NotificationAddress.Clone();
                }

                return ret;
            }

            /// <summary>
            /// Compares the setting strings ordinally, then the addresses through
            /// NotificationAddress.Equals. Two instances therefore match only when every nested
            /// field, down to the proxy string, is equal or null on both sides.
            /// </summary>
            public bool Equals(ProcessResultNotifyInformation obj)
            {
                if (null == obj)
                {
                    return false;
                }

                if ((null == this.m_NotificationSetting && null != obj.NotificationSetting)
                    || (null != this.m_NotificationSetting && null == obj.NotificationSetting))
                {
                    return false;
                }
                else if (null != this.m_NotificationSetting && null != obj.NotificationSetting)
                {
                    if (!obj.NotificationSetting.Equals(this.m_NotificationSetting))
                    {
                        return false;
                    }
                }

                if ((null == this.m_NotificationAddress && null != obj.NotificationAddress)
                    || (null != this.m_NotificationAddress && null == obj.NotificationAddress))
                {
                    return false;
                }
                else if (null != this.m_NotificationAddress && null != obj.NotificationAddress)
                {
                    if (!obj.NotificationAddress.Equals(this.m_NotificationAddress))
                    {
                        return false;
                    }
                }

                return true;
            }

            /// <summary>
            /// 処理結果通知要求
            /// </summary>
            public string NotificationSetting
            {
                get
                {
                    return this.m_NotificationSetting;
                }

                set
                {
                    this.m_NotificationSetting = value;
                }
            }

            public NotificationAddress NotificationAddress
            {
                get
                {
                    return this.m_NotificationAddress;
                }

                set
                {
                    this.m_NotificationAddress = value;
                }
            }
        }


        /// <summary>
        /// Holds users in an array that can be null (no list yet), empty, or contain null slots.
        /// Equals and Clone keep these states apart, while ArraySize reports both null and empty as
        /// "0".
        /// </summary>
        public class UserList
        {
            private User[] m_User;

            public UserList()
            {
                this.m_User = null;
            }

            /// <summary>
            /// Builds a new array of the same length and clones each non-null element into it, so
            /// null slots stay null at the same index. A null array stays null in the copy.
            /// </summary>
            public UserList Clone()
            {
                UserList ret = new UserList();

                if (null != this.m_User)
                {
                    ret.User = new User[this.m_User.Length];
                    for (int i = 0; i < this.m_User.Length; i++)
                    {
                        if (null != this.m_User[i])
                        {
                            ret.User[i] = this.m_User[i].Clone();
                        }
                    }
                }

                return ret;
            }

            /// <summary>
            /// Lists match when both arrays are null, or when both exist with equal length and
            /// matching elements at every index. Order matters, so [A,B] and [B,A] differ, and an
            /// empty array does not equal a null one.
            /// </summary>
            public bool Equals(UserList obj)
            {
                if (null == obj)
                {
                    return false;
                }

                if (null != obj)
                {
                    if ((null == this.m_User && null != obj.User)
                        || (null != this.m_User && null == obj.User))
                    {
                        return false;
                    }
                    else if (null != this.m_User && null != obj.User)
                    {
                        // Checking the length first rejects differing sizes early and keeps the
                        // index loop inside the argument's array.
                        if (this.m_User.Length != obj.User.Length)
                        {
                            return false;
                        }

                        for (int i = 0; i < this.m_User.Length; i++)
                        {
                            if ((null == this.m_User[i] && null != obj.User[i])
                                || (null != this.m_User[i] && null == obj.User[i]))
                            {
                                return false;
                            }
                            else if (null != this.m_User[i] && null != obj.User[i])
                            {
                                if (!obj.User[i].Equals(this.m_User[i]))
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }

                return true;
            }

            /// <summary>
            /// Appends a clone of target and returns its index. A null list first becomes an empty
            /// array, so the first call returns 0 and the next returns 1. The whole array is
            /// rebuilt one slot larger and the existing elements are cloned into it, with null
            /// slots staying null, so each call costs time in proportion to the list size. target
            /// must not be null, because its Clone is called. Later changes to the passed object do
            /// not reach the stored copy.
            /// </summary>
            public int Add(User target)
            {
                if (null == this.m_User)
                {
                    this.m_User = new User[0];
                }

                User[] User = new User[this.m_User.Length + 1];

                for (int i = 0; i < this.m_User.Length; ++i)
                {
                    if (this.m_User[i] != null)
                    {
                        User[i] = this.m_User[i].Clone();
                    }
                }

                User[this.m_User.Length] = target.Clone();
                this.m_User = User;
                return this.m_User.Length - 1;
            }

            /// <summary>
            /// Removes the element at a zero-based index. A null list, or an index outside
            /// 0..Length-1, returns without change. Later elements shift down one place, so
            /// removing index 1 from [A,B,C] gives [A,C]. Removing the only element leaves an empty
            /// array rather than null.
            /// </summary>
            public void RemoveAt(int target)
            {
                if (null == this.m_User)
                {
                    return;
                }

                if (target < 0 || this.m_User.Length <= target)
                {
                    return;
                }

                // j is the write position in the shorter array. It advances for every kept slot,
                // null ones included, so null slots keep their relative order.
                int j = 0;
                User[] newArray = new User[this.m_User.Length - 1];

                for (int i = 0; i < this.m_User.Length; i++)
                {
                    if (target != i)
                    {
                        if (null != this.m_User[i] && j < newArray.Length)
                        {
                            newArray[j] = this.m_User[i].Clone();
                        }
                        j++;
                    }
                }

                this.m_User = newArray;
            }

            /// <summary>
            /// Reports the element count as a decimal string, read fresh from the array on each
            /// get. A null array and an empty one both give "0".
            /// </summary>
            public string ArraySize
            {
                get
                {
                    if (null == this.m_User)
                    {
                        return "0";
                    }
                    return this.m_User.Length.ToString();
                }

                set
                {
                    // 何もしない
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("User")]
            public User[] User
            {
                // Returns the live array, not a copy, so writes into it bypass Add and RemoveAt
                // and change the list directly. The setter likewise stores the caller's array
                // without cloning it. The XmlElement attribute makes the serializer write each
                // element as its own User element, with no wrapping element.
                get
                {
                    return this.m_User;
                }

                set
                {
                    this.m_User = value;
                }
            }
        }
    }
}
