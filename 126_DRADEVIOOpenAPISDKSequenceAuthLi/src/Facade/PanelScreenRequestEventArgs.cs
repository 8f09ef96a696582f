using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;
using FunctionVersion = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetScreenNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    /// <summary>
    /// Provides data for the panel screen request event.
    /// (パネル画面要求イベントのデータを提供します。)
    /// </summary>
    public class PanelScreenRequestEventArgs : AuthDevRequestEventArgs
    {
        #region Field

        /// <summary>
        /// The request message.
        /// (要求メッセージ)
        /// </summary>
        private PanelScreenRequest m_Request;

        /// <summary>
        /// The response message.
        /// (応答メッセージ)
        /// </summary>
        private PanelScreenResponse m_Response;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the PanelScreenRequestEventArgs class.
        /// (PanelScreenRequestEventArgs クラスの新しいインスタンスを初期化します。)
        /// </summary>
        /// <param name="ipAddress">The IP address.(IP アドレス)</param>
        /// <param name="macAddress">The MAC address.(MAC アドレス)</param>
        /// <param name="functionVersion">The MFP OpenAPI function version.(MFP OpenAPI 機能バージョン)</param>
        /// <param name="request">The request message.(要求メッセージ)</param>
        /// <param name="appllcationSettingInfo">The application setting information.(アプリケーション設定情報)</param>
        /// <exception cref="ArgumentNullException">
        /// ipAddress is null. / macAddress is null. / request is null.
        /// (ipAddress パラメータが null です。 / macAddress パラメータが null です。 / request パラメータが null です。)
        /// </exception>
        public PanelScreenRequestEventArgs(String ipAddress, String macAddress, FunctionVersion functionVersion, ReqGetScreen request, AuthApplicationSettingInfo appllcationSettingInfo)
            : base(ipAddress, macAddress, functionVersion, appllcationSettingInfo)
        {
            // The request is parsed here, so invalid input fails while the event arguments are
            // built.
            this.m_Request = new PanelScreenRequest(request);
            // The response starts with a placeholder message screen that the handler is expected
            // to replace.
            this.m_Response = new PanelScreenResponse();
        }

        #endregion

        #region Property

        /// <summary>
        /// Gets the request message.
        /// (要求メッセージを取得します。)
        /// </summary>
        /// <value>
        /// The value of this property is a instance of the PanelScreenRequest class.
        /// (プロパティ値は、PanelScreenRequest クラスのインスタンスです。)
        /// </value>
        public PanelScreenRequest Request
        {
            get
            {
                // The constructor instance, with no setter.
                return this.m_Request;
            }
        }

        /// <summary>
        /// Gets the response message.
        /// (応答メッセージを取得します。)
        /// </summary>
        /// <value>
        /// The value of this property is a instance of the PanelScreenResponse class.
        /// (プロパティ値は、PanelScreenResponse クラスのインスタンスです。)
        /// </value>
        public PanelScreenResponse Response
        {
            get
            {
                // The constructor instance, edited in place by handlers.
                return this.m_Response;
            }
        }

        #endregion
    }
}
