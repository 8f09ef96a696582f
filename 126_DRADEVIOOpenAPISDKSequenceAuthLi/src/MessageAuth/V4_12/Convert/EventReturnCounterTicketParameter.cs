/*
 * Converts the counter-ticket return exchange between the version 4.12 device messages and the SDK
 * types. The response method maps User and Result into a new device response. The request method
 * maps the ticket, counter ID and the common members into a new SDK request. Both methods rely on
 * CopyValue.CopyTo with string tables of member paths.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqReturnCounterTicketNS;
using msgDevReq = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtReturnCounterTicketNS;
using msgDevRes = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevResExtReturnCounterTicketNS;
using sdkRes = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResReturnCounterTicketNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_12.Convert
{
    class EventReturnCounterTicketParameter
    {
        private EventReturnCounterTicketParameter(
            )
        {
        }

        /// <summary>
        /// Unlike most response converters here, this one also returns the user, not just the
        /// result. The table lists User before Result.
        /// </summary>
        public static msgDevRes::DevResExtReturnCounterTicket ToResMessage(sdkRes::ResReturnCounterTicket input)
        {
            msgDevRes::DevResExtReturnCounterTicket output = new msgDevRes::DevResExtReturnCounterTicket();
            var maps = new string[,]
            {
                  { "DevResExtReturnCounterTicket.User","ResReturnCounterTicket.User"},
                { "DevResExtReturnCounterTicket.Result","ResReturnCounterTicket.Result"},
            };
            new CopyValue().CopyTo(true, maps, input, output);
            return output;
        }

        /// <summary>
        /// Builds the SDK request with NotifyCounterID and CounterTicket in addition to the
        /// registration, device and user. The flag is false because the device request is the
        /// input.
        /// </summary>
        public static ReqReturnCounterTicket ToReqSdkIF(msgDevReq::DevReqExtReturnCounterTicket input)
        {
            ReqReturnCounterTicket output = new ReqReturnCounterTicket();
            // Each row keeps the same member name on both sides. Only the type prefix differs
            // between the two columns.
            var maps = new string[,]
            {
                { "DevReqExtReturnCounterTicket.ApplicationRegistration"  , "ReqReturnCounterTicket.ApplicationRegistration"},
            { "DevReqExtReturnCounterTicket.DeviceInformation"  , "ReqReturnCounterTicket.DeviceInformation"},
            { "DevReqExtReturnCounterTicket.User"  , "ReqReturnCounterTicket.User"},
            { "DevReqExtReturnCounterTicket.NotifyCounterID"  , "ReqReturnCounterTicket.NotifyCounterID"},
            { "DevReqExtReturnCounterTicket.CounterTicket"  , "ReqReturnCounterTicket.CounterTicket"},

            };
            new CopyValue().CopyTo(false, maps, input, output);
            return output;
        }
    }


}
