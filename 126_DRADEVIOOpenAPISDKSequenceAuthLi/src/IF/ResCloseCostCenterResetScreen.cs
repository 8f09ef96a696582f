/*
 * Models the response to closing the cost-center reset screen: an optional function-version block
 * and an optional result block. XML conversion comes from DataModelsBase. Clone and Equals handle
 * the two parts in the same order and delegate to each part's own Clone and Equals.
 */
using System;
using System.Xml.Serialization;
using DRADEVIO.OpenAPISDK.CommonLibrary.IF;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF
{
    namespace ResCloseCostCenterResetScreenNS
    {
        public class ResCloseCostCenterResetScreen : DataModelsBase
        {
            private DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion m_FunctionVersion;
            private DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ResultNS.Result m_Result;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public ResCloseCostCenterResetScreen()
                : base()
            {
                // Both parts start absent, so a response built this way has no result until one is
                // assigned or deserialized.
                this.m_FunctionVersion = null;
                this.m_Result = null;
            }

            public string XmlSerialize()
            {
                return base.XmlSerialize();
            }

            /// <summary>
            /// Casts whatever the base deserializer returns; a different runtime type throws
            /// InvalidCastException, and null passes through.
            /// </summary>
            public ResCloseCostCenterResetScreen XmlDeserialize(string s)
            {
                return (ResCloseCostCenterResetScreen)base.XmlDeserialize(s);
            }

            /// <summary>
            /// Parts are deep-copied only when present, so a null result stays null in the clone.
            /// </summary>
            public ResCloseCostCenterResetScreen Clone()
            {
                ResCloseCostCenterResetScreen ret = new ResCloseCostCenterResetScreen();

                if (this.m_FunctionVersion != null)
                {
                    ret.FunctionVersion = this.m_FunctionVersion.Clone();
                }
                if (this.m_Result != null)
                {
                    ret.Result = this.m_Result.Clone();
                }

                return ret;
            }

            /// <summary>
            /// Checks the version before the result. For each part, both null matches and one null
            /// fails, and present parts go through their own Equals.
            /// </summary>
            public bool Equals(ResCloseCostCenterResetScreen obj)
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
                if ((null == this.m_Result && null != obj.Result)
                    || (null != this.m_Result && null == obj.Result))
                {
                    return false;
                }
                else if (null != this.m_Result && null != obj.Result)
                {
                    if (!obj.Result.Equals(this.m_Result))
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
            /// 処理状態
            /// </summary>
            public DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ResultNS.Result Result
            {
                get
                {
                    return this.m_Result;
                }

                set
                {
                    this.m_Result = value;
                }
            }
        }
    }
}
