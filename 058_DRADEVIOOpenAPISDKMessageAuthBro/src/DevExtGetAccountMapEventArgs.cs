using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF;
using System;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library
{
    /// <summary>
    /// 集計管理情報取得 要求のイベントデータクラス
    /// </summary>
    public class DevExtGetAccountMapEventArgs : EventArgs
    {
        /// <summary>
        /// 送信元アドレス
        /// </summary>
        public string IPAddress;

        /// <summary>
        /// 送信電文
        /// </summary>
        public IF.DevReqExtGetAccountMapNS.DevReqExtGetAccountMap Request;

        /// <summary>
        /// 受信電文
        /// </summary>
        public IF.DevResExtGetAccountMapNS.DevResExtGetAccountMap Response;

    } //end of class DevExtGetAccountMapEventArgs
}
