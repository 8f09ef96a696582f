/*
 * Models a reset-cost-center request made of three parts. These are a function-version block, an
 * application registration of identifier and serial-number strings, and a cost center of
 * identifier and name strings. The request class inherits XML conversion from DataModelsBase. Its
 * Clone and Equals walk the three parts in the same order, cloning or comparing each through the
 * part's own method and treating a null part as absent. The CostCenter here has two fields and is
 * a separate type from the three-field cost-center classes in other namespaces, so values move
 * between them only by copying each field.
 */
using System;
using System.Xml.Serialization;
using DRADEVIO.OpenAPISDK.CommonLibrary.IF;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF
{
    namespace ReqResetCostCenterNS
    {
        public class ApplicationRegistration
        {
            private string m_ID;
            private string m_No;

            public ApplicationRegistration()
            {
            }

            /// <summary>
            /// Both strings are copied by reference into the new registration.
            /// </summary>
            public ApplicationRegistration Clone()
            {
                ApplicationRegistration ret = new ApplicationRegistration();

                ret.ID = this.m_ID;
                ret.No = this.m_No;

                return ret;
            }

            /// <summary>
            /// ID is checked before No. Each field matches when null on both sides or ordinally
            /// equal, and fails when null on one side only.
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


        public class ReqResetCostCenter : DataModelsBase
        {
            private DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion m_FunctionVersion;
            private ApplicationRegistration m_ApplicationRegistration;
            private CostCenter m_CostCenter;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public ReqResetCostCenter()
                : base()
            {
                // All three parts start absent, and Clone and Equals null-check each one before
                // calling into it.
                this.m_FunctionVersion = null;
                this.m_ApplicationRegistration = null;
                this.m_CostCenter = null;
            }

            /// <summary>
            /// Returns the base class's serialized string unchanged.
            /// </summary>
            public string XmlSerialize()
            {
                return base.XmlSerialize();
            }

            /// <summary>
            /// Casts the base result to this type. An object of another type makes the cast throw
            /// InvalidCastException, while a null result is returned as null.
            /// </summary>
            public ReqResetCostCenter XmlDeserialize(string s)
            {
                return (ReqResetCostCenter)base.XmlDeserialize(s);
            }

            /// <summary>
            /// Each part is cloned only when present, so the copy has the same null parts as the
            /// source. A part added to this class needs its own step here and in Equals.
            /// </summary>
            public ReqResetCostCenter Clone()
            {
                ReqResetCostCenter ret = new ReqResetCostCenter();

                if (this.m_FunctionVersion != null)
                {
                    ret.FunctionVersion = this.m_FunctionVersion.Clone();
                }
                if (this.m_ApplicationRegistration != null)
                {
                    ret.ApplicationRegistration = this.m_ApplicationRegistration.Clone();
                }
                if (this.m_CostCenter != null)
                {
                    ret.CostCenter = this.m_CostCenter.Clone();
                }

                return ret;
            }

            /// <summary>
            /// Compares the version, the registration and the cost center in that order and stops
            /// at the first mismatch. For example, equal versions but registrations with different
            /// No values return false before the cost centers are looked at. Fields inherited from
            /// DataModelsBase play no part in the result.
            /// </summary>
            public bool Equals(ReqResetCostCenter obj)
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
                if ((null == this.m_CostCenter && null != obj.CostCenter)
                    || (null != this.m_CostCenter && null == obj.CostCenter))
                {
                    return false;
                }
                else if (null != this.m_CostCenter && null != obj.CostCenter)
                {
                    if (!obj.CostCenter.Equals(this.m_CostCenter))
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

            /// <summary>
            /// 費用割当装置制御要求
            /// </summary>
            public CostCenter CostCenter
            {
                get
                {
                    return this.m_CostCenter;
                }

                // The setter stores the reference it is given, not a copy, so later changes to the
                // assigned cost center show through this request. Clone is the way to detach it.
                set
                {
                    this.m_CostCenter = value;
                }
            }
        }


        public class CostCenter
        {
            private string m_CostCenterID;
            private string m_CostCenterName;

            public CostCenter()
            {
            }

            /// <summary>
            /// Copies the ID and name references into a new cost center.
            /// </summary>
            public CostCenter Clone()
            {
                CostCenter ret = new CostCenter();

                ret.CostCenterID = this.m_CostCenterID;
                ret.CostCenterName = this.m_CostCenterName;

                return ret;
            }

            /// <summary>
            /// Two cost centers match when the ID, and then the name, are each either null on both
            /// sides or ordinally equal. A null on one side only fails.
            /// </summary>
            public bool Equals(CostCenter obj)
            {
                if (null == obj)
                {
                    return false;
                }

                if ((null == this.m_CostCenterID && null != obj.CostCenterID)
                    || (null != this.m_CostCenterID && null == obj.CostCenterID))
                {
                    return false;
                }
                else if (null != this.m_CostCenterID && null != obj.CostCenterID)
                {
                    if (!obj.CostCenterID.Equals(this.m_CostCenterID))
                    {
                        return false;
                    }
                }

                if ((null == this.m_CostCenterName && null != obj.CostCenterName)
                    || (null != this.m_CostCenterName && null == obj.CostCenterName))
                {
                    return false;
                }
                else if (null != this.m_CostCenterName && null != obj.CostCenterName)
                {
                    if (!obj.CostCenterName.Equals(this.m_CostCenterName))
                    {
                        return false;
                    }
                }

                return true;
            }

            public string CostCenterID
            {
                get
                {
                    return this.m_CostCenterID;
                }

                set
                {
                    this.m_CostCenterID = value;
                }
            }

            public string CostCenterName
            {
                get
                {
                    return this.m_CostCenterName;
                }

                set
                {
                    this.m_CostCenterName = value;
                }
            }
        }
    }
}
