using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF;
using System;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library
{
    /// <summary>
    /// FBID情報通知 通知のイベントデータクラス
    /// </summary>
    public class DevExtNotifySMBFBInfoEventArgs : EventArgs
    {
        /// <summary>
        /// 送信元アドレス
        /// </summary>
        public string IPAddress;

        /// <summary>
        /// 受信電文
        /// </summary>
        public IF.DevRptExtNotifySMBFBInfoNS.DevRptExtNotifySMBFBInfo Report;

    } //end of class DevExtNotifySMBFBInfoEventArgs
}
