using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF;
using System;

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library
{
    /// <summary>
    /// ログアウト通知 通知のイベントデータクラス
    /// </summary>
    public class DevExtLogoutNotificationEventArgs : EventArgs
    {
        /// <summary>
        /// 送信元アドレス
        /// </summary>
        public string IPAddress;

        /// <summary>
        /// 受信電文
        /// </summary>
        public IF.DevRptExtLogoutNotificationNS.DevRptExtLogoutNotification Report;

    } //end of class DevExtLogoutNotificationEventArgs
}
