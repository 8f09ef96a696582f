namespace DRADEVIO.OpenAPISDK.MessagePullBrowser4_13Library
{
    using System;

    /// <summary>
    /// DevExtNotifyCloseScreenEventArgs クラス<br></br>
    /// DevExtNotifyCloseScreenEvent,DevExtNotifyCloseScreenEventHandlerで使用する引数をサポートします。
    /// </summary>
    public class DevExtNotifyCloseScreenEventArgs : System.EventArgs
    {
        /// <summary>
        /// クライアントのIPアドレスです。
        /// </summary>
        public string IPAddress;

        /// <seealso cref="DRADEVIO.OpenAPISDK.MessagePullBrowser4_13Library.IF.DevRptExtNotifyCloseScreenNS.DevRptExtNotifyCloseScreen"/>
        public DRADEVIO.OpenAPISDK.MessagePullBrowser4_13Library.IF.DevRptExtNotifyCloseScreenNS.DevRptExtNotifyCloseScreen Report;
    }
}
