/*
 * Holds what the authentication reports share: a MAC address, an MFP node and the OpenAPI message
 * name. Subclasses fill the protected fields. AuthenticationStatusNotifyReport and
 * ClearUserPropertiesReport set the message name in their constructors and the other fields while
 * parsing, so each property returns null until that happens.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ResultNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    public abstract class AuthDevReport : IDevReport
    {
        #region メンバ変数の宣言

        // Attribute
        protected string m_MacAddress;

        // Element
        protected string m_MfpNode;

        // Message Name
        protected string m_MessageName;

        #endregion

        /// <summary>
        /// ApplicationRegistrationのNodeプロパティの取得
        /// </summary>
        /// <seealso cref="SDKMessageAuth1.1Library.ApplicationRegistration"></seealso>
        /// <returns>MFPノード</returns>
        public string MfpNode
        {
            get { return m_MfpNode; }
        }

        #region IDevReport メンバ

        /// <summary>
        /// Message名プロパティの取得
        /// </summary>
        /// <returns>Message名</returns>
        public string OpenAPIMessageName
        {
            get { return m_MessageName; }
        }

        #endregion
    }
}
