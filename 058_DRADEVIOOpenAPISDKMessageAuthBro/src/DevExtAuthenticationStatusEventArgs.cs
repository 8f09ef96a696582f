using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF;
using System;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library
{
    /// <summary>
    /// 認証状態通知 通知のイベントデータクラス
    /// </summary>
    public class DevExtAuthenticationStatusEventArgs : EventArgs
    {
        /// <summary>
        /// 送信元アドレス
        /// </summary>
        public string IPAddress;

        /// <summary>
        /// 受信電文
        /// </summary>
        public IF.DevRptExtAuthenticationStatusNS.DevRptExtAuthenticationStatus Report;

    } //end of class DevExtAuthenticationStatusEventArgs
}
