using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.Common;

using DRes = DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevResExtReturnCounterTicketNS;
using DReq = DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevReqExtReturnCounterTicketNS;

using Res = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResReturnCounterTicketNS;
using Req = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqReturnCounterTicketNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_9.Convert
{
    /// <summary>
    /// The event to return counter ticket parameter.
    /// </summary>
    class EventReturnCounterTicketParameter
    {
        /// <summary>
        /// Private so the class is never instantiated.
        /// </summary>
        private EventReturnCounterTicketParameter(){}

        /// <summary>
        /// Converts the response data(SequenceAuthLibrary.IF) to the response message(shared server => device).
        /// </summary>
        /// <param name="input">The response data. (SequenceAuthLibrary.IF)</param>
        /// <returns>The response message. (shared server => device)</returns>
        public static DRes.DevResExtReturnCounterTicket ToResMessage(Res.ResReturnCounterTicket input)
        {
            // User is listed before Result here, unlike the other replies. Each row stands on its
            // own, so the order of rows only follows how they are written.
            string[,] copyTargetList = new string[,]
            {
                {"DevResExtReturnCounterTicket.User", "ResReturnCounterTicket.User"},
                {"DevResExtReturnCounterTicket.Result", "ResReturnCounterTicket.Result"}
            };

            DRes.DevResExtReturnCounterTicket output =
                new DRes.DevResExtReturnCounterTicket();

            CopyValue copyValue = new CopyValue();
            // Uses true, as every conversion into a device message does.
            copyValue.CopyTo(true, copyTargetList,
                input, output);

            return output;
        }

        /// <summary>
        /// Converts the request message(device => shared server) to the data(SequenceAuthLibrary.IF) for request.
        /// </summary>
        /// <param name="input">The request message. (device => shared server)</param>
        /// <returns>The data for request. (SequenceAuthLibrary.IF)</returns>
        public static Req.ReqReturnCounterTicket ToReqSdkIF(DReq.DevReqExtReturnCounterTicket input)
        {
            // NotifyCounterID appears both here and in the counter notification mapping. It ties
            // this ticket return to the counter data it refers to.
            string[,] removeTargetList = new string[,]
            {
                {"DevReqExtReturnCounterTicket.ApplicationRegistration", "ReqReturnCounterTicket.ApplicationRegistration"},
                {"DevReqExtReturnCounterTicket.DeviceInformation", "ReqReturnCounterTicket.DeviceInformation"},
                {"DevReqExtReturnCounterTicket.User", "ReqReturnCounterTicket.User"},
                {"DevReqExtReturnCounterTicket.NotifyCounterID", "ReqReturnCounterTicket.NotifyCounterID"},
                {"DevReqExtReturnCounterTicket.CounterTicket", "ReqReturnCounterTicket.CounterTicket"}
            };

            Req.ReqReturnCounterTicket output = 
                new Req.ReqReturnCounterTicket();

            CopyValue copyValue = new CopyValue();
            // Uses false, like every conversion of a device request.
            copyValue.CopyTo(false, removeTargetList, 
                input, output);

            return output;
        }
    }
}
