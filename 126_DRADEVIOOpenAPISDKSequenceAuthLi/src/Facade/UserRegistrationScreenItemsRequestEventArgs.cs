using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;
using FunctionVersion = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetDataNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    /// <summary>
    /// Provides data for the ExtUserRegistrationScreenItemsRequest event.
    /// (ExtUserRegistrationScreenItemsRequest イベントのデータを提供します。)
    /// </summary>
    public class UserRegistrationScreenItemsRequestEventArgs : AuthDevRequestEventArgs
    {
        /// <summary>
        /// The request message.
        /// (要求メッセージ)
        /// </summary>
        private UserRegistrationScreenItemsRequest m_Request;

        /// <summary>
        /// The response message.
        /// (応答メッセージ)
        /// </summary>
        private UserRegistrationScreenItemsResponse m_Response;

        /// <summary>
        /// Initializes a new instance of the UserRegistrationScreenItemsRequestEventArgs class.
        /// (UserRegistrationScreenItemsRequestEventArgs クラスの新しいインスタンスを初期化します。)
        /// </summary>
        /// <param name="ipAddress">The IP address.(IP アドレス)</param>
        /// <param name="macAddress">The MAC address.(MAC アドレス)</param>
        /// <param name="functionVersion">The MFP OpenAPI function version.(MFP OpenAPI 機能バージョン)</param>
        /// <param name="request">The request message.(要求メッセージ)</param>
        /// <param name="applicationSettingInfo">The application setting information.(アプリケーション設定情報)</param>
        /// <exception cref="ArgumentNullException">
        /// ipAddress is null. / macAddress is null. / request is null.
        /// (ipAddress パラメータが null です。 / macAddress パラメータが null です。 / request パラメータが null です。)
        /// </exception>
        public UserRegistrationScreenItemsRequestEventArgs(string ipAddress, string macAddress, FunctionVersion functionVersion, ReqGetData request, AuthApplicationSettingInfo applicationSettingInfo)
            : base(ipAddress, macAddress, functionVersion, applicationSettingInfo)
        {
            // Parsing happens in the constructor, so a null or unreadable request fails while the
            // event arguments are being built.
            this.m_Request = new UserRegistrationScreenItemsRequest(request);
            // A fresh response with an empty input-control list, for handlers to fill.
            this.m_Response = new UserRegistrationScreenItemsResponse();
        }

        /// <summary>
        /// Gets the request message.
        /// (要求メッセージを取得します。)
        /// </summary>
        /// <value>
        /// The value of this property is a instance of the UserRegistrationScreenItemsRequest class.
        /// (プロパティ値は、UserRegistrationScreenItemsRequest クラスのインスタンスです。)
        /// </value>
        public UserRegistrationScreenItemsRequest Request
        {
            get
            {
                // Returns the instance built in the constructor; there is no setter, so it cannot
                // be replaced.
                return this.m_Request;
            }
        }

        /// <summary>
        /// Gets the response message.
        /// (応答メッセージを取得します。)
        /// </summary>
        /// <value>
        /// The value of this property is a instance of the UserRegistrationScreenItemsResponse class.
        /// (プロパティ値は、UserRegistrationScreenItemsResponse クラスのインスタンスです。)
        /// </value>
        public UserRegistrationScreenItemsResponse Response
        {
            get
            {
                // Returns the instance built in the constructor, so handlers add controls to it in
                // place.
                return this.m_Response;
            }
        }
    }
}
