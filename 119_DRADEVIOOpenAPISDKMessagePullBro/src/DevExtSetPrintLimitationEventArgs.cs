namespace DRADEVIO.OpenAPISDK.MessagePullBrowser4_13Library
{
    using System;

    /// <summary>
    /// DevExtSetPrintLimitationEventArgs クラス<br></br>
    /// DevExtSetPrintLimitationEvent,DevExtSetPrintLimitationEventHandlerで使用する引数をサポートします。
    /// </summary>
    public class DevExtSetPrintLimitationEventArgs : System.EventArgs
    {
        /// <summary>
        /// 接続してきたプリンタのIPアドレスです。
        /// </summary>
        public string IPAddress;

        /// <summary>
        /// DevReqExtSetPrintLimitationクラスです。
        /// </summary>
        /// <seealso cref="DRADEVIO.OpenAPISDK.MessagePullBrowser4_13Library.IF.DevReqExtSetPrintLimitationNS.DevReqExtSetPrintLimitation"/>
        public DRADEVIO.OpenAPISDK.MessagePullBrowser4_13Library.IF.DevReqExtSetPrintLimitationNS.DevReqExtSetPrintLimitation Request;

        /// <summary>
        /// DevResExtSetPrintLimitationクラスです。
        /// </summary>
        /// <seealso cref="DRADEVIO.OpenAPISDK.MessagePullBrowser4_13Library.IF.DevResExtSetPrintLimitationNS.DevResExtSetPrintLimitation"/>
        public DRADEVIO.OpenAPISDK.MessagePullBrowser4_13Library.IF.DevResExtSetPrintLimitationNS.DevResExtSetPrintLimitation Response;
    }
}
