/*
 * Event arguments of the same shape: an IP address, a request and a response, all public writable
 * fields.
 */
namespace DRADEVIO.OpenAPISDK.MessagePullBrowser4_13Library
{
    using System;

    /// <summary>
    /// DevExtStartJobEventArgs クラス<br></br>
    /// DevExtStartJobEvent,DevExtStartJobEventHandlerで使用する引数をサポートします。
    /// </summary>
    public class DevExtStartJobEventArgs : System.EventArgs
    {
        public string IPAddress;

        public DRADEVIO.OpenAPISDK.MessagePullBrowser4_13Library.IF.DevReqExtStartJobNS.DevReqExtStartJob Request;

        /// <summary>
        /// Because Response is a plain field, a handler can fill it in or replace it.
        /// </summary>
        public DRADEVIO.OpenAPISDK.MessagePullBrowser4_13Library.IF.DevResExtStartJobNS.DevResExtStartJob Response;
    }
}
