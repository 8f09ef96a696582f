using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_8.Convert
{
    /// <summary>
    /// Conversion of a connection confirmation execution request.
    /// </summary>
    internal class EventConfirmConnectParameter
    {
        /// <summary>
        /// Non-instantiated.
        /// </summary>
        private EventConfirmConnectParameter() { }

        /// <summary>
        /// Conversion of a connection confirmation execution request response.
        /// </summary>
        /// <param name="input">The target of conversion</param>
        /// <returns>Conversion data</returns>
        public static DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevResExtConfirmConnectNS.DevResExtConfirmConnect ToResMessage(
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResConfirmConnectNS.ResConfirmConnect input)
        {
            // There is one row because only Result is carried back in this response. The protocol
            // path still comes first.
            string[,] items =
            {
                { "DevResExtConfirmConnect.Result" , "ResConfirmConnect.Result" }
            };

            // A new protocol response is created per call.
            OpenAPISDK.MessageAuth4_8Library.IF.DevResExtConfirmConnectNS.DevResExtConfirmConnect outValue = new OpenAPISDK.MessageAuth4_8Library.IF.DevResExtConfirmConnectNS.DevResExtConfirmConnect();
            // The flag is true because this is the SDK-to-protocol direction.
            new CopyValue().CopyTo(true, items, input, outValue);

            return outValue;
        }

        /// <summary>
        /// Conversion of a connection confirmation execution request.
        /// </summary>
        /// <param name="input">The target of conversion</param>
        /// <returns>Conversion data</returns>
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqConfirmConnectNS.ReqConfirmConnect ToReqSdkIF(
            DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevReqExtConfirmConnectNS.DevReqExtConfirmConnect input)
        {
            // Only the application and device identity are mapped for this request. Any further
            // protocol member needs its own row here.
            string[,] items =
            {
                { "DevReqExtConfirmConnect.ApplicationRegistration", "ReqConfirmConnect.ApplicationRegistration" },
                { "DevReqExtConfirmConnect.DeviceInformation", "ReqConfirmConnect.DeviceInformation" }
            };

            // A new SDK request is created per call.
            OpenAPISDK.SequenceAuthLibrary.IF.ReqConfirmConnectNS.ReqConfirmConnect outValue = new OpenAPISDK.SequenceAuthLibrary.IF.ReqConfirmConnectNS.ReqConfirmConnect();
            // The flag is false because this is the protocol-to-SDK direction.
            new CopyValue().CopyTo(false, items, input, outValue);

            return outValue;
        }
    }
}
