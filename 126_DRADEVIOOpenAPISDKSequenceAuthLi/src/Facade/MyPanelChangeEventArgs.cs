/*
 * Passes a my-panel change request to event handlers along with an empty reply. The base class
 * holds the sender addresses, the function version and the application settings. The constructor
 * parses the raw message into a MyPanelChangeRequest, which also builds its MyPanelInfo, and
 * creates a new MyPanelChangeResponse. Request and Response return those same instances for the
 * lifetime of the object.
 */
using System;

using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;
using FunctionVersion = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetMyPanelInfoNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResSetMyPanelInfoNS;

using IFDevRequests = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    /// <summary>
    /// マイパネル変更イベントの情報格納クラス
    /// </summary>
    public class MyPanelChangeEventArgs
        : AuthDevRequestEventArgs
    {
        #region メンバ変数

        // マイパネル変更
        private IFDevRequests.MyPanelChangeRequest m_Request;
        // マイパネル変更
        private IFDevRequests.MyPanelChangeResponse m_Response;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ipAddress">送信元のIPアドレス</param>
        /// <param name="macAddress">送信元のMACアドレス</param>
        /// <param name="functionVersion">機能バージョン</param>
        /// <param name="request">マイパネル変更</param>
        /// <param name="applicationSettingInfo">アプリケーション設定情報</param>
        /// <exception cref="System.ArgumentNullException">request に null が指定されています。</exception>
        /// <exception cref="System.ArgumentException">不正な機能バージョンが指定されました。</exception>
        public MyPanelChangeEventArgs(
            string              ipAddress,
            string              macAddress,
            FunctionVersion     functionVersion,
            ReqSetMyPanelInfo   request,
            AuthApplicationSettingInfo applicationSettingInfo)
            : base(ipAddress, macAddress, functionVersion, applicationSettingInfo)
        {
            // Parsing happens here, so a null request throws ArgumentNullException named "source".
            // A numeric Langcode replaces the JP default.
            m_Request = new IFDevRequests.MyPanelChangeRequest(request);
            // The response starts without a BaseObject. A handler sets the result on it, and
            // ToResSetMyPanelInfo later reads that result.
            m_Response = new IFDevRequests.MyPanelChangeResponse();
        }

        /// <summary>
        /// マイパネル変更の取得
        /// </summary>
        public DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests.MyPanelChangeRequest Request
        {
            get { return m_Request; }
        }

        /// <summary>
        /// マイパネル変更の取得
        /// </summary>
        public DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests.MyPanelChangeResponse Response
        {
            get { return m_Response; }
        }
    }
}
