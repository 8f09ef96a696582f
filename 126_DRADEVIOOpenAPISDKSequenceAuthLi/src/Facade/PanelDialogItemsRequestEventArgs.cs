using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;
using FunctionVersion = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetDataNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    /// <summary>
    /// Provides data for the ExtPanelDialogItemsRequest event.
    /// (ExtPanelDialogItemsRequest イベントのデータを提供します。)
    /// </summary>
    public class PanelDialogItemsRequestEventArgs : AuthDevRequestEventArgs
    {
        /// <summary>
        /// The request message.
        /// (要求メッセージ)
        /// </summary>
        private PanelDialogItemsRequest m_Request;

        /// <summary>
        /// The response message.
        /// (応答メッセージ)
        /// </summary>
        private PanelDialogItemsResponse m_Response;

        /// <summary>
        /// Initializes a new instance of the PanelDialogItemsRequestEventArgs class.
        /// (PanelDialogItemsRequestEventArgs クラスの新しいインスタンスを初期化します。)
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
        public PanelDialogItemsRequestEventArgs(string ipAddress, string macAddress, FunctionVersion functionVersion, ReqGetData request, AuthApplicationSettingInfo applicationSettingInfo)
            : base(ipAddress, macAddress, functionVersion, applicationSettingInfo)
        {
            // The request is parsed eagerly here, so a null request throws from this constructor
            // and a malformed one fails before any handler sees the event.
            this.m_Request = new PanelDialogItemsRequest(request);
            // The response starts empty with its own defaults; handlers fill it in through the
            // Response property rather than replacing it, since there is no setter.
            this.m_Response = new PanelDialogItemsResponse();
        }

        /// <summary>
        /// Gets the request message.
        /// (要求メッセージを取得します。)
        /// </summary>
        /// <value>
        /// The value of this property is a instance of the PanelDialogItemsRequest class.
        /// (プロパティ値は、PanelDialogItemsRequest クラスのインスタンスです。)
        /// </value>
        public PanelDialogItemsRequest Request
        {
            get
            {
                // Always the same instance created in the constructor, so changes made by one
                // handler are seen by later handlers.
                return this.m_Request;
            }
        }

        /// <summary>
        /// Gets the response message.
        /// (応答メッセージを取得します。)
        /// </summary>
        /// <value>
        /// The value of this property is a instance of the PanelDialogItemsResponse class.
        /// (プロパティ値は、PanelDialogItemsResponse クラスのインスタンスです。)
        /// </value>
        public PanelDialogItemsResponse Response
        {
            get
            {
                // Always the same instance created in the constructor, so a handler edits this
                // object in place and the caller serializes it afterwards.
                return this.m_Response;
            }
        }
    }
}
