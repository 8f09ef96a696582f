/*
 * Passes a search menu-fetch request to event handlers with an empty reply to fill. The base class
 * holds the sender addresses, the function version and the settings. The constructor parses the
 * raw message into a SearchSelectionListItemsRequest, which exposes the keyword along with the
 * start index, count, language and source control. It also creates a
 * SearchSelectionListItemsResponse, which handlers fill through the members it inherits.
 */
using System;

using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input;

using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;
using AuthApplicationSettingInfo = DRADEVIO.OpenAPISDK.CommonLibrary.Facade.AuthApplicationSettingInfo;

using IFDevRequests = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    /// <summary>
    /// 検索メニュー取得要求イベントの情報格納クラス
    /// </summary>
    public class SearchSelectionListItemsRequestEventArgs
        : AuthDevRequestEventArgs
    {
        #region メンバ変数
        // 検索メニュー取得要求
        private IFDevRequests.SearchSelectionListItemsRequest m_Request;

        // 検索メニュー取得応答
        private IFDevRequests.SearchSelectionListItemsResponse m_Response;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ipAddress">送信元のIPアドレス</param>
        /// <param name="macAddress">送信元のMACアドレス</param>
        /// <param name="functionVersion">機能バージョン</param>
        /// <param name="request">検索メニュー取得要求</param>
        /// <param name="appllcationSettingInfo">アプリケーション設定情報</param>
        /// <exception cref="System.ArgumentNullException">request に null が指定されています。</exception>
        /// <exception cref="System.ArgumentException">不正な機能バージョンが指定されました。</exception>
        public SearchSelectionListItemsRequestEventArgs(
            string                                  ipAddress, 
            string                                  macAddress, 
            FunctionVersion                         functionVersion, 
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetControlDataNS.ReqGetControlData request, 
            AuthApplicationSettingInfo              appllcationSettingInfo)
            : base(ipAddress, macAddress, functionVersion, appllcationSettingInfo)
        {
            // The wrapper parses in its constructor, so a null request throws
            // ArgumentNullException named "source". A malformed Start or Length throws
            // FormatException here.
            this.m_Request = new IFDevRequests.SearchSelectionListItemsRequest(request);
            // The response adds nothing to SelectionListItemsResponse, so its collection starts
            // empty and its total and end flag start at their defaults.
            this.m_Response = new IFDevRequests.SearchSelectionListItemsResponse();
        }

        #region プロパティ
        /// <summary>
        /// 検索メニュー取得要求の取得
        /// </summary>
        public IFDevRequests.SearchSelectionListItemsRequest Request
        {
            get { return m_Request; }
        }

        /// <summary>
        /// 検索メニュー取得応答の取得
        /// </summary>
        public IFDevRequests.SearchSelectionListItemsResponse Response
        {
            get { return m_Response; }
        }
        #endregion
    }
}
