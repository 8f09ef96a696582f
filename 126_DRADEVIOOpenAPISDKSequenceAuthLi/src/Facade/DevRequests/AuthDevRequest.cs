/*
 * Exposes the MAC address, MFP node and OpenAPI message name of an authentication request through
 * read-only properties over protected fields. Nothing here assigns those fields, so each property
 * returns null until a subclass sets it. The message name is the member that satisfies
 * IDevRequest.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;


namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    public abstract class AuthDevRequest : IDevRequest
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
        /// DeviceInformationのDeviceIDプロパティの取得
        /// </summary>
        public string MacAddress
        {
            get { return m_MacAddress; }
        }

        /// <summary>
        /// ApplicationRegistrationのNodeプロパティの取得
        /// </summary>
        /// <seealso cref="SDKMessageAuth1.1Library.ApplicationRegistration"></seealso>
        /// <returns>MFPノード</returns>
        public string MfpNode
        {
            get { return m_MfpNode; }
        }

        #region IDevRequest メンバ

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
