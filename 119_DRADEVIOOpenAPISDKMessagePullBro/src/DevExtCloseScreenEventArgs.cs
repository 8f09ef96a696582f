namespace DRADEVIO.OpenAPISDK.MessagePullBrowser4_13Library
{
    using System;

    /// <summary>
    /// DevExtCloseScreenEventArgs クラス<br></br>
    /// DevExtCloseScreenEvent,DevExtCloseScreenEventHandlerで使用する引数をサポートします。
    /// </summary>
    public class DevExtCloseScreenEventArgs : System.EventArgs
    {
        /// <summary>
        /// クライアントのIPアドレスです。
        /// </summary>
        public string IPAddress;

        /// <summary>
        /// DevReqExtCloseScreenクラスです。
        /// </summary>
        /// <seealso cref="DRADEVIO.OpenAPISDK.MessagePullBrowser4_13Library.IF.DevReqExtCloseScreenNS.DevReqExtCloseScreen"/>
        public DRADEVIO.OpenAPISDK.MessagePullBrowser4_13Library.IF.DevReqExtCloseScreenNS.DevReqExtCloseScreen Request;

        /// <summary>
        /// DevResExtCloseScreenクラスです。
        /// </summary>
        /// <seealso cref="DRADEVIO.OpenAPISDK.MessagePullBrowser4_13Library.IF.DevResExtCloseScreenNS.DevResExtCloseScreen"/>
        public DRADEVIO.OpenAPISDK.MessagePullBrowser4_13Library.IF.DevResExtCloseScreenNS.DevResExtCloseScreen Response;
    }
}
