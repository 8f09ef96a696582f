using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;
using FunctionVersion = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetScreenNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    /// <summary>
    /// Provides data for the ExtPanelDialogRequest event.
    /// (ExtPanelDialogRequest イベントのデータを提供します。)
    /// </summary>
    public class PanelDialogRequestEventArgs : AuthDevRequestEventArgs
    {
        #region Field

        /// <summary>
        /// The request message.
        /// (要求メッセージ)
        /// </summary>
        private PanelDialogRequest m_Request;

        /// <summary>
        /// The response message.
        /// (応答メッセージ)
        /// </summary>
        private PanelDialogResponse m_Response;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the PanelDialogRequestEventArgs class.
        /// (PanelDialogRequestEventArgs クラスの新しいインスタンスを初期化します。)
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
        public PanelDialogRequestEventArgs(String ipAddress, String macAddress, FunctionVersion functionVersion, ReqGetScreen request, AuthApplicationSettingInfo appllcationSettingInfo)
            : base(ipAddress, macAddress, functionVersion, appllcationSettingInfo)
        {
            // The request is parsed in the constructor, so a null request throws before the event
            // is raised.
            this.m_Request = new PanelDialogRequest(request);
            // Starts as a response holding a default PanelDialog for the handler to fill.
            this.m_Response = new PanelDialogResponse();
        }

        #endregion

        #region Property

        /// <summary>
        /// Gets the request message.
        /// (要求メッセージを取得します。)
        /// </summary>
        /// <value>
        /// The value of this property is a instance of the PanelDialogRequest class.
        /// (プロパティ値は、PanelDialogRequest クラスのインスタンスです。)
        /// </value>
        public PanelDialogRequest Request
        {
            get
            {
                // The constructor instance; handlers read it but cannot replace it.
                return this.m_Request;
            }
        }

        /// <summary>
        /// Gets the response message.
        /// (応答メッセージを取得します。)
        /// </summary>
        /// <value>
        /// The value of this property is a instance of the PanelDialogResponse class.
        /// (プロパティ値は、PanelDialogResponse クラスのインスタンスです。)
        /// </value>
        public PanelDialogResponse Response
        {
            get
            {
                // The constructor instance; the handler sets its PanelDialog and Result in place.
                return this.m_Response;
            }
        }

        #endregion
    }
}
