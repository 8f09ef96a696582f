using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_8.Convert
{
    /// <summary>
    /// Conversion of a display request information acquisition execution request information.
    /// </summary>
    internal class EventGetScreenParameter
    {
        /// <summary>
        /// Non-instantiated.
        /// </summary>
        private EventGetScreenParameter() { }

        /// <summary>
        /// Conversion of a display request information acquisition execution request information.
        /// </summary>
        /// <param name="input">The target of conversion</param>
        /// <returns>Conversion data</returns>
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetScreenNS.ReqGetScreen ToReqSdkIF(
            MessageAuth4_8Library.IF.DevReqExtGetScreenNS.DevReqExtGetScreen input)
        {
            // EventInfo and Langcode pass through under the same names. The protocol path is on
            // the left.
            string[,] items =
            {
                { "DevReqExtGetScreen.ApplicationRegistration", "ReqGetScreen.ApplicationRegistration" },
                { "DevReqExtGetScreen.DeviceInformation", "ReqGetScreen.DeviceInformation" },
                { "DevReqExtGetScreen.EventInfo", "ReqGetScreen.EventInfo" },
                { "DevReqExtGetScreen.Langcode", "ReqGetScreen.Langcode" }
            };

            // A new SDK request is created per call.
            OpenAPISDK.SequenceAuthLibrary.IF.ReqGetScreenNS.ReqGetScreen outValue = new OpenAPISDK.SequenceAuthLibrary.IF.ReqGetScreenNS.ReqGetScreen();
            // The flag is false because this is the protocol-to-SDK direction.
            new CopyValue().CopyTo(false, items, input, outValue);

            return outValue;
        }

        /// <summary>
        /// Conversion of a display request information acquisition execution request information response.
        /// </summary>
        /// <param name="input">The target of conversion</param>
        /// <returns>Conversion data</returns>
        public static DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevResExtGetScreenNS.DevResExtGetScreen ToResMessage(
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetScreenNS.ResGetScreen input)
        {
            // PreCheck is returned together with the Screen itself. Both columns must match their
            // property names exactly.
            string[,] items =
            {
                { "DevResExtGetScreen.Result", "ResGetScreen.Result" },
                { "DevResExtGetScreen.Screen", "ResGetScreen.Screen" },
                { "DevResExtGetScreen.PreCheck", "ResGetScreen.PreCheck" }
            };

            // A new protocol response is created per call.
            OpenAPISDK.MessageAuth4_8Library.IF.DevResExtGetScreenNS.DevResExtGetScreen outValue = new OpenAPISDK.MessageAuth4_8Library.IF.DevResExtGetScreenNS.DevResExtGetScreen();
            // The flag is true because this is the SDK-to-protocol direction.
            new CopyValue().CopyTo(true, items, input, outValue);

            return outValue;
        }
    }
}
