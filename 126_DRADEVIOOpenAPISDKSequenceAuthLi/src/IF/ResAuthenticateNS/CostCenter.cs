/*
 * Represents a cost center of identifier, name and reconfigure-setting strings in the
 * ResAuthenticateNS namespace, with a copying routine and an equality test. Clone and Equals both
 * read the three backing fields in the same order, so a new field needs a matching step in each.
 */
using System;
using System.Xml.Serialization;
using DRADEVIO.OpenAPISDK.CommonLibrary.Util;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF
{
    namespace ResAuthenticateNS
    {
        public class CostCenter
        {
            private string m_CostCenterID;
            private string m_CostCenterName;
            private string m_CostCenterReconfigureSetting;

            public CostCenter()
            {
            }

            /// <summary>
            /// Assigns the three string references to a new instance; because strings are
            /// immutable, the copy is independent of the source.
            /// </summary>
            public CostCenter Clone()
            {
                CostCenter ret = new CostCenter();

                ret.CostCenterID = this.m_CostCenterID;
                ret.CostCenterName = this.m_CostCenterName;
                ret.CostCenterReconfigureSetting = this.m_CostCenterReconfigureSetting;

                return ret;
            }

            /// <summary>
            /// Rejects a null argument, then checks the ID, the name and the reconfigure setting in
            /// turn. For each field, two nulls match, one null fails, and two strings must be
            /// ordinally equal, so "x" against "X" returns false. As an overload of Object.Equals
            /// rather than an override, it is reached only through a call on a CostCenter-typed
            /// reference.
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

                if ((null == this.m_CostCenterReconfigureSetting && null != obj.CostCenterReconfigureSetting)
                    || (null != this.m_CostCenterReconfigureSetting && null == obj.CostCenterReconfigureSetting))
                {
                    return false;
                }
                else if (null != this.m_CostCenterReconfigureSetting && null != obj.CostCenterReconfigureSetting)
                {
                    if (!obj.CostCenterReconfigureSetting.Equals(this.m_CostCenterReconfigureSetting))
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

            /// <summary>
            /// 費用割当装置変更
            /// </summary>
            public string CostCenterReconfigureSetting
            {
                get
                {
                    return this.m_CostCenterReconfigureSetting;
                }

                set
                {
                    this.m_CostCenterReconfigureSetting = value;
                }
            }
        }
    }
}
