using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_8.Convert
{
    /// <summary>
    /// Conversion of an account tickets information acquisition execution request information.
    /// </summary>
    internal class EventGetCounterTicketParameter
    {
        /// <summary>
        /// Non-instantiated.
        /// </summary>
        private EventGetCounterTicketParameter() { }

        /// <summary>
        /// Conversion of an account tickets information acquisition execution request information response.
        /// </summary>
        /// <param name="input">The target of conversion</param>
        /// <returns>Conversion data</returns>
        public static DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevResExtGetCounterTicketNS.DevResExtGetCounterTicket ToResMessage(
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetCounterTicketNS.ResGetCounterTicket input)
        {
            // User is copied back alongside the counter data. The protocol path still comes first,
            // even though the data flows toward it.
            string[,] items =
            {
                { "DevResExtGetCounterTicket.Result", "ResGetCounterTicket.Result" },
                { "DevResExtGetCounterTicket.User", "ResGetCounterTicket.User" },
                { "DevResExtGetCounterTicket.CounterTicket", "ResGetCounterTicket.CounterTicket" }
            };

            // A new protocol response is created per call.
            OpenAPISDK.MessageAuth4_8Library.IF.DevResExtGetCounterTicketNS.DevResExtGetCounterTicket outValue = new OpenAPISDK.MessageAuth4_8Library.IF.DevResExtGetCounterTicketNS.DevResExtGetCounterTicket();
            // The flag is true because this is the SDK-to-protocol direction.
            new CopyValue().CopyTo(true, items, input, outValue);

            return outValue;
        }

        /// <summary>
        /// Conversion of an account tickets information acquisition execution request information.
        /// </summary>
        /// <param name="input">The target of conversion</param>
        /// <returns>Conversion data</returns>
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetCounterTicketNS.ReqGetCounterTicket ToReqSdkIF(
            MessageAuth4_8Library.IF.DevReqExtGetCounterTicketNS.DevReqExtGetCounterTicket input)
        {
            // Both sides use the spelling ReqestCounterInfo. The strings must match the property
            // names exactly as they are spelled.
            string[,] items =
            {
                { "DevReqExtGetCounterTicket.ApplicationRegistration", "ReqGetCounterTicket.ApplicationRegistration" },
                { "DevReqExtGetCounterTicket.DeviceInformation", "ReqGetCounterTicket.DeviceInformation" },
                { "DevReqExtGetCounterTicket.User", "ReqGetCounterTicket.User" },
                { "DevReqExtGetCounterTicket.ReqestCounterInfo", "ReqGetCounterTicket.ReqestCounterInfo" },
                { "DevReqExtGetCounterTicket.RequestAccountInfo", "ReqGetCounterTicket.RequestAccountInfo" }
            };

            // A new SDK request is created per call.
            OpenAPISDK.SequenceAuthLibrary.IF.ReqGetCounterTicketNS.ReqGetCounterTicket outValue = new OpenAPISDK.SequenceAuthLibrary.IF.ReqGetCounterTicketNS.ReqGetCounterTicket();
            // The flag is false because this is the protocol-to-SDK direction.
            new CopyValue().CopyTo(false, items, input, outValue);

            return outValue;
        }
    }
}
