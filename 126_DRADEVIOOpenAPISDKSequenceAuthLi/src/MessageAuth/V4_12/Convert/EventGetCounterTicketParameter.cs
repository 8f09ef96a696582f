/*
 * Converts the counter-ticket exchange in both directions. ToResMessage copies the SDK's
 * ResGetCounterTicket into a new DevResExtGetCounterTicket. ToReqSdkIF copies an incoming
 * DevReqExtGetCounterTicket into a new ReqGetCounterTicket. Each method pairs "Type.Property"
 * names in a table and calls CopyValue.CopyTo, passing true when the message is written and false
 * when the SDK object is written.
 */
using System;
using System.Collections.Generic;

using DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF;
using DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtGetCounterTicketNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevResExtGetCounterTicketNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetCounterTicketNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetCounterTicketNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_12.Convert
{
    internal class EventGetCounterTicketParameter
    {
        private EventGetCounterTicketParameter() { }



        /// <summary>
        /// Maps Result, User and CounterTicket. User is returned as well as received, so the reply
        /// names the user the ticket belongs to.
        /// </summary>
        public static DevResExtGetCounterTicket ToResMessage(ResGetCounterTicket input)
        {
            string[,] schema =
                {
                    // <MP, SDK>
                    { "DevResExtGetCounterTicket.Result", "ResGetCounterTicket.Result" },
                    { "DevResExtGetCounterTicket.User", "ResGetCounterTicket.User" },
                    { "DevResExtGetCounterTicket.CounterTicket", "ResGetCounterTicket.CounterTicket" }
                };
            DevResExtGetCounterTicket output = new DevResExtGetCounterTicket();
            new CopyValue().CopyTo(true, schema, input, output);
            return output;
        }

        /// <summary>
        /// Request direction.
        /// </summary>
        public static ReqGetCounterTicket ToReqSdkIF(DevReqExtGetCounterTicket input)
        {
            // ReqestCounterInfo is spelled the same way in both columns. Renaming it on only one
            // class would leave that row pointing at a name the class lacks.
            string[,] schema =
            {
                // <MP, SDK>
				{ "DevReqExtGetCounterTicket.ApplicationRegistration", "ReqGetCounterTicket.ApplicationRegistration" },
				{ "DevReqExtGetCounterTicket.DeviceInformation", "ReqGetCounterTicket.DeviceInformation" },
				{ "DevReqExtGetCounterTicket.User", "ReqGetCounterTicket.User" },
				{ "DevReqExtGetCounterTicket.ReqestCounterInfo", "ReqGetCounterTicket.ReqestCounterInfo" },
				{ "DevReqExtGetCounterTicket.RequestAccountInfo", "ReqGetCounterTicket.RequestAccountInfo" }
            };
            ReqGetCounterTicket output = new ReqGetCounterTicket();
            new CopyValue().CopyTo(false, schema, input, output);
            return output;
        }
    }
}
