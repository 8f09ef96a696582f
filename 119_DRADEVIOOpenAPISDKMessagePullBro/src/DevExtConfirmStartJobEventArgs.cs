/*
 * Event arguments holding an IP address string, a request object and a response object as public
 * fields. The code that raises the event and its handlers share them directly, with no validation.
 */
namespace DRADEVIO.OpenAPISDK.MessagePullBrowser4_13Library
{
    using System;

    /// <summary>
    /// DevExtConfirmStartJobEventArgs クラス<br></br>
    /// DevExtConfirmStartJobEvent,DevExtConfirmStartJobEventHandlerで使用する引数をサポートします。
    /// </summary>
    public class DevExtConfirmStartJobEventArgs : System.EventArgs
    {
        /// <summary>
        /// No constructor sets this field, so it stays null until the raiser assigns it.
        /// </summary>
        public string IPAddress;

        /// <seealso cref="DRADEVIO.OpenAPISDK.MessagePullBrowser4_13Library.IF.DevReqExtConfirmStartJobNS.DevReqExtConfirmStartJob"/>
        public DRADEVIO.OpenAPISDK.MessagePullBrowser4_13Library.IF.DevReqExtConfirmStartJobNS.DevReqExtConfirmStartJob Request;

        /// <summary>
        /// DevResExtConfirmStartJobクラスです。
        /// </summary>
        /// <seealso cref="DRADEVIO.OpenAPISDK.MessagePullBrowser4_13Library.IF.DevResExtConfirmStartJobNS.DevResExtConfirmStartJob"/>
        public DRADEVIO.OpenAPISDK.MessagePullBrowser4_13Library.IF.DevResExtConfirmStartJobNS.DevResExtConfirmStartJob Response;
    }
}
