/*
 * Models a get-user-properties request and its parts: a detail-type string, an optional per-user
 * section wrapping a user list, and an optional per-attribute section of two strings. It also
 * declares an operator record holding a key string, plus the user and user-list types. The request
 * inherits XML conversion from DataModelsBase. Every type supplies a deep Clone that descends into
 * nested parts and an Equals overload that checks fields in order under the same null rules.
 * UserList keeps its members in an array that Add and RemoveAt replace wholesale, cloning every
 * surviving User, and Add stores a clone rather than the object passed in.
 */
using System;
using System.Xml.Serialization;
using DRADEVIO.OpenAPISDK.CommonLibrary.IF;
using DRADEVIO.OpenAPISDK.CommonLibrary.Util;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF
{
    namespace ReqGetUserPropertiesNS
    {
        public class EachAttributeAcquisitionDetail
        {
            private string m_BoxInformation;
            private string m_CacheInformation;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public EachAttributeAcquisitionDetail()
            {
            }

            /// <summary>
            /// Copies both strings into a new instance; there are no nested objects to clone.
            /// </summary>
            public EachAttributeAcquisitionDetail Clone()
            {
                EachAttributeAcquisitionDetail ret = new EachAttributeAcquisitionDetail();

                ret.BoxInformation = this.m_BoxInformation;
                ret.CacheInformation = this.m_CacheInformation;

                return ret;
            }

            /// <summary>
            /// BoxInformation is compared before CacheInformation. A field null on both sides
            /// matches and null on one side fails, while present values are compared ordinally and
            /// case-sensitively.
            /// </summary>
            public bool Equals(EachAttributeAcquisitionDetail obj)
            {
                if (null == obj)
                {
                    return false;
                }

                if ((null == this.m_BoxInformation && null != obj.BoxInformation)
                    || (null != this.m_BoxInformation && null == obj.BoxInformation))
                {
                    return false;
                }
                else if (null != this.m_BoxInformation && null != obj.BoxInformation)
                {
                    if (!obj.BoxInformation.Equals(this.m_BoxInformation))
                    {
                        return false;
                    }
                }

                if ((null == this.m_CacheInformation && null != obj.CacheInformation)
                    || (null != this.m_CacheInformation && null == obj.CacheInformation))
                {
                    return false;
                }
                else if (null != this.m_CacheInformation && null != obj.CacheInformation)
                {
                    if (!obj.CacheInformation.Equals(this.m_CacheInformation))
                    {
                        return false;
                    }
                }

                return true;
            }

            /// <summary>
            /// ボックス情報
            /// </summary>
            public string BoxInformation
            {
                get
                {
                    return this.m_BoxInformation;
                }

                set
                {
                    this.m_BoxInformation = value;
                }
            }

            /// <summary>
            /// キャッシュ情報
            /// </summary>
            public string CacheInformation
            {
                get
                {
                    return this.m_CacheInformation;
                }

                set
                {
                    this.m_CacheInformation = value;
                }
            }
        }


        public class EachUserAcquisitionDetail
        {
            private UserList m_UserList;

            public EachUserAcquisitionDetail()
            {
                this.m_UserList = null;
            }

            /// <summary>
            /// Clones the user list when present, which in turn clones each User, so the copy
            /// shares no User objects with the source.
            /// </summary>
            public EachUserAcquisitionDetail Clone()
            {
                EachUserAcquisitionDetail ret = new EachUserAcquisitionDetail();

                if (this.m_UserList != null)
                {
                    ret.UserList = this.m_UserList.Clone();
                }

                return ret;
            }

            /// <summary>
            /// Delegates to UserList.Equals when both lists exist, so both the order and the number
            /// of users matter. A list missing on only one side is a mismatch.
            /// </summary>
            public bool Equals(EachUserAcquisitionDetail obj)
            {
                if (null == obj)
                {
                    return false;
                }

                if ((null == this.m_UserList && null != obj.UserList)
                    || (null != this.m_UserList && null == obj.UserList))
                {
                    return false;
                }
                else if (null != this.m_UserList && null != obj.UserList)
                {
                    if (!obj.UserList.Equals(this.m_UserList))
                    {
                        return false;
                    }
                }

                return true;
            }

            /// <summary>
            /// 利用者リスト
            /// </summary>
            public UserList UserList
            {
                get
                {
                    return this.m_UserList;
                }

                set
                {
                    this.m_UserList = value;
                }
            }
        }


        public class OperatorInfo
        {
            private string m_AuthKey;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OperatorInfo()
            {
            }

            /// <summary>
            /// The key string is shared by reference; since strings are immutable, nothing done
            /// through the clone can alter the source's key.
            /// </summary>
            public OperatorInfo Clone()
            {
                OperatorInfo ret = new OperatorInfo();

                ret.AuthKey = this.m_AuthKey;

                return ret;
            }

            /// <summary>
            /// Matches when both keys are null or both hold ordinally equal strings.
            /// </summary>
            public bool Equals(OperatorInfo obj)
            {
                if (null == obj)
                {
                    return false;
                }

                if ((null == this.m_AuthKey && null != obj.AuthKey)
                    || (null != this.m_AuthKey && null == obj.AuthKey))
                {
                    return false;
                }
                else if (null != this.m_AuthKey && null != obj.AuthKey)
                {
                    if (!obj.AuthKey.Equals(this.m_AuthKey))
                    {
                        return false;
                    }
                }

                return true;
            }

            /// <summary>
            /// 管理者権限の認証キー
            /// </summary>
            public string AuthKey
            {
                get
                {
                    return this.m_AuthKey;
                }

                set
                {
                    this.m_AuthKey = value;
                }
            }
        }


        public class ReqGetUserProperties : DataModelsBase
        {
            private string m_GetDetailType;
            private EachUserAcquisitionDetail m_EachUserAcquisitionDetail;
            private EachAttributeAcquisitionDetail m_EachAttributeAcquisitionDetail;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public ReqGetUserProperties()
                : base()
            {
                // The two optional sections start absent, and GetDetailType keeps its default of
                // null.
                this.m_EachUserAcquisitionDetail = null;
                this.m_EachAttributeAcquisitionDetail = null;
            }

            /// <summary>
            /// Returns the base class's serialized string as it is.
            /// </summary>
            public string XmlSerialize()
            {
                return base.XmlSerialize();
            }

            /// <summary>
            /// Casts the base result to this type. An object of another type makes the cast throw
            /// InvalidCastException, and a null result comes back as null.
            /// </summary>
            public ReqGetUserProperties XmlDeserialize(string s)
            {
                return (ReqGetUserProperties)base.XmlDeserialize(s);
            }

            /// <summary>
            /// Shares the detail-type string and deep-copies each section only when it is present,
            /// so a null section stays null in the copy.
            /// </summary>
            public ReqGetUserProperties Clone()
            {
                ReqGetUserProperties ret = new ReqGetUserProperties();

                ret.GetDetailType = this.m_GetDetailType;

                if (this.m_EachUserAcquisitionDetail != null)
                {
                    ret.EachUserAcquisitionDetail = this.m_EachUserAcquisitionDetail.Clone();
                }
                if (this.m_EachAttributeAcquisitionDetail != null)
                {
                    ret.EachAttributeAcquisitionDetail = this.m_EachAttributeAcquisitionDetail.Clone();
                }

                return ret;
            }

            /// <summary>
            /// Compares the detail type, then the per-user section, then the per-attribute section,
            /// and returns false at the first mismatch. Nested sections are compared through their
            /// own Equals, which reaches down to each User ID.
            /// </summary>
            public bool Equals(ReqGetUserProperties obj)
            {
                if (null == obj)
                {
                    return false;
                }

                if ((null == this.m_GetDetailType && null != obj.GetDetailType)
                    || (null != this.m_GetDetailType && null == obj.GetDetailType))
                {
                    return false;
                }
                else if (null != this.m_GetDetailType && null != obj.GetDetailType)
                {
                    if (!obj.GetDetailType.Equals(this.m_GetDetailType))
                    {
                        return false;
                    }
                }

                if ((null == this.m_EachUserAcquisitionDetail && null != obj.EachUserAcquisitionDetail)
                    || (null != this.m_EachUserAcquisitionDetail && null == obj.EachUserAcquisitionDetail))
                {
                    return false;
                }
                else if (null != this.m_EachUserAcquisitionDetail && null != obj.EachUserAcquisitionDetail)
                {
                    if (!obj.EachUserAcquisitionDetail.Equals(this.m_EachUserAcquisitionDetail))
                    {
                        return false;
                    }
                }

                if ((null == this.m_EachAttributeAcquisitionDetail && null != obj.EachAttributeAcquisitionDetail)
                    || (null != this.m_EachAttributeAcquisitionDetail && null == obj.EachAttributeAcquisitionDetail))
                {
                    return false;
                }
                else if (null != this.m_EachAttributeAcquisitionDetail && null != obj.EachAttributeAcquisitionDetail)
                {
                    if (!obj.EachAttributeAcquisitionDetail.Equals(this.m_EachAttributeAcquisitionDetail))
                    {
                        return false;
                    }
                }

                return true;
            }

            /// <summary>
            /// 取得対象指定
            /// </summary>
            public string GetDetailType
            {
                get
                {
                    return this.m_GetDetailType;
                }

                set
                {
                    this.m_GetDetailType = value;
                }
            }

            /// <summary>
            /// 利用者情報
            /// </summary>
            public EachUserAcquisitionDetail EachUserAcquisitionDetail
            {
                get
                {
                    return this.m_EachUserAcquisitionDetail;
                }

                set
                {
                    this.m_EachUserAcquisitionDetail = value;
                }
            }

            /// <summary>
            /// 属性情報
            /// </summary>
            public EachAttributeAcquisitionDetail EachAttributeAcquisitionDetail
            {
                get
                {
                    return this.m_EachAttributeAcquisitionDetail;
                }

                set
                {
                    this.m_EachAttributeAcquisitionDetail = value;
                }
            }
        }


        public class User
        {
            private string m_ID;

            public User()
            {
            }

            public User Clone()
            {
                User ret = new User();

                ret.ID = this.m_ID;

                return ret;
            }

            /// <summary>
            /// Users match when both IDs are null or both are ordinally equal strings, so IDs that
            /// differ only in letter case are different users.
            /// </summary>
            public bool Equals(User obj)
            {
                if (null == obj)
                {
                    return false;
                }

                if ((null == this.m_ID && null != obj.ID)
                    || (null != this.m_ID && null == obj.ID))
                {
                    return false;
                }
                else if (null != this.m_ID && null != obj.ID)
                {
                    if (!obj.ID.Equals(this.m_ID))
                    {
                        return false;
                    }
                }

                return true;
            }

            /// <summary>
            /// 利用者ID
            /// </summary>
            public string ID
            {
                get
                {
                    return this.m_ID;
                }

                set
                {
                    this.m_ID = value;
                }
            }
        }


        /// <summary>
        /// Stores users in an array that can be null, empty or hold null slots. Equals and Clone
        /// tell these states apart, while ArraySize reads "0" for both null and empty.
        /// </summary>
        public class UserList
        {
            private User[] m_User;

            public UserList()
            {
                this.m_User = null;
            }

            /// <summary>
            /// The copy gets a fresh array of equal length with each non-null User cloned at the
            /// same index. A null array is left null.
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
            /// Two null arrays match. Otherwise both arrays must exist, have the same length and
            /// match index by index, with null slots matching only null slots, so an empty array
            /// differs from a null one.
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
                        // Rejecting unequal lengths here also keeps the element loop within the
                        // bounds of the argument's array.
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
            /// Returns the index of the appended clone: 0 for the first call on a null or empty
            /// list, then 1, and so on. Each call allocates a new array one slot longer and clones
            /// every non-null existing element into it. target must not be null, since its Clone is
            /// invoked.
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
            /// Drops the element at the given zero-based index and shifts the rest down, so index 0
            /// of [A,B] leaves [B]. A null list or an out-of-range index is ignored. Removing the
            /// last remaining element leaves an empty array.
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

                // j counts kept slots and is the write index in the new array; it moves on for
                // null slots too, so their positions stay aligned.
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
            /// Derives the count from the array on each read: "0" when there is no array, otherwise
            /// the length in decimal.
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
                // Hands out the live array, so changes to it alter the list without going through
                // Add or RemoveAt. The XmlElement attribute makes each entry serialize as a User
                // element with no wrapper.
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
