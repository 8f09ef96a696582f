/*
 * Models the close-cost-center-reset-screen request: a function-version block plus an application
 * registration made of an identifier string and a serial-number string. The request class inherits
 * XML conversion from DataModelsBase and adds typed wrappers, a deep Clone and a field-wise
 * Equals. Both nested parts start null and are treated as absent until they are set.
 */
using System;
using System.Xml.Serialization;
using DRADEVIO.OpenAPISDK.CommonLibrary.IF;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF
{
    namespace ReqCloseCostCenterResetScreenNS
    {
        public class ApplicationRegistration
        {
            private string m_ID;
            private string m_No;

            public ApplicationRegistration()
            {
            }

            /// <summary>
            /// Both strings are copied by reference, which is enough because strings are immutable.
            /// </summary>
            public ApplicationRegistration Clone()
            {
                ApplicationRegistration ret = new ApplicationRegistration();

                ret.ID = this.m_ID;
                ret.No = this.m_No;

                return ret;
            }

            /// <summary>
            /// ID is checked first, and a mismatch there returns false at once. For each of ID and
            /// No, both null, or both present and ordinally equal, counts as a match.
            /// </summary>
            public bool Equals(ApplicationRegistration obj)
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

                if ((null == this.m_No && null != obj.No)
                    || (null != this.m_No && null == obj.No))
                {
                    return false;
                }
                else if (null != this.m_No && null != obj.No)
                {
                    if (!obj.No.Equals(this.m_No))
                    {
                        return false;
                    }
                }

                return true;
            }

            /// <summary>
            /// アプリケーション識別番号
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

            /// <summary>
            /// アプリケーション登録通番
            /// </summary>
            public string No
            {
                get
                {
                    return this.m_No;
                }

                set
                {
                    this.m_No = value;
                }
            }
        }


        public class ReqCloseCostCenterResetScreen : DataModelsBase
        {
            private DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion m_FunctionVersion;
            private ApplicationRegistration m_ApplicationRegistration;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public ReqCloseCostCenterResetScreen()
                : base()
            {
                // These explicit nulls match the field defaults and mark both parts as absent;
                // Clone and Equals test for that before calling into the parts.
                this.m_FunctionVersion = null;
                this.m_ApplicationRegistration = null;
            }

            /// <summary>
            /// Forwards to the base implementation and returns its string unchanged.
            /// </summary>
            public string XmlSerialize()
            {
                return base.XmlSerialize();
            }

            /// <summary>
            /// Casts the base result to this type. The cast throws InvalidCastException if the base
            /// returns an object of another type, and a null result passes through as null. The
            /// method itself does not modify this instance.
            /// </summary>
            public ReqCloseCostCenterResetScreen XmlDeserialize(string s)
            {
                return (ReqCloseCostCenterResetScreen)base.XmlDeserialize(s);
            }

            /// <summary>
            /// The version and the registration are each cloned only when present, so the copy has
            /// the same null parts as the source.
            /// </summary>
            public ReqCloseCostCenterResetScreen Clone()
            {
                ReqCloseCostCenterResetScreen ret = new ReqCloseCostCenterResetScreen();

                if (this.m_FunctionVersion != null)
                {
                    ret.FunctionVersion = this.m_FunctionVersion.Clone();
                }
                if (this.m_ApplicationRegistration != null)
                {
                    ret.ApplicationRegistration = this.m_ApplicationRegistration.Clone();
                }

                return ret;
            }

            /// <summary>
            /// Checks the version block first, then the registration, using each nested type's
            /// Equals. A part that is null on both sides matches, and null on one side fails.
            /// Fields inherited from DataModelsBase are not compared here.
            /// </summary>
            public bool Equals(ReqCloseCostCenterResetScreen obj)
            {
                if (null == obj)
                {
                    return false;
                }

                if ((null == this.m_FunctionVersion && null != obj.FunctionVersion)
                    || (null != this.m_FunctionVersion && null == obj.FunctionVersion))
                {
                    return false;
                }
                else if (null != this.m_FunctionVersion && null != obj.FunctionVersion)
                {
                    if (!obj.FunctionVersion.Equals(this.m_FunctionVersion))
                    {
                        return false;
                    }
                }
                if ((null == this.m_ApplicationRegistration && null != obj.ApplicationRegistration)
                    || (null != this.m_ApplicationRegistration && null == obj.ApplicationRegistration))
                {
                    return false;
                }
                else if (null != this.m_ApplicationRegistration && null != obj.ApplicationRegistration)
                {
                    if (!obj.ApplicationRegistration.Equals(this.m_ApplicationRegistration))
                    {
                        return false;
                    }
                }

                return true;
            }

            /// <summary>
            /// 機能のバージョン情報
            /// </summary>
            public DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion
            {
                get
                {
                    return this.m_FunctionVersion;
                }

                set
                {
                    this.m_FunctionVersion = value;
                }
            }

            /// <summary>
            /// アプリケーション登録情報
            /// </summary>
            public ApplicationRegistration ApplicationRegistration
            {
                get
                {
                    return this.m_ApplicationRegistration;
                }

                set
                {
                    this.m_ApplicationRegistration = value;
                }
            }
        }
    }
}
