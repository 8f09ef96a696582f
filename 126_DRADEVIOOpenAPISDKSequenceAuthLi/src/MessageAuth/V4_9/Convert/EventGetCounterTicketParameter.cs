/*
 * Converts the counter-ticket exchange. ToResMessage is declared before ToReqSdkIF, but the two
 * are independent static methods with no shared state, so nothing depends on the order of calls.
 * Each one builds a table of name pairs and a new target object, then passes both, together with
 * the source, to CopyValue.CopyTo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary;
using cIF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
using cMSG = DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF;
using def = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.DEFINE;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_9.Convert
{
    /// <summary>
    /// Convert parameter class.
    /// </summary>
    internal class EventGetCounterTicketParameter
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        private EventGetCounterTicketParameter()
        {
        }
        /// <summary>
        /// Convert from ResGetCounterTicket to Message.
        /// </summary>
        /// <param name="input">cIF.ResGetCounterTicketNS.ResGetCounterTicket.</param>
        /// <returns>cMSG.DevResExtGetCounterTicketNS.DevResExtGetCounterTicket.</returns>
        public static cMSG.DevResExtGetCounterTicketNS.DevResExtGetCounterTicket ToResMessage(
            cIF.ResGetCounterTicketNS.ResGetCounterTicket input)
        {
            // Result, User and CounterTicket go back to the device. The left column names
            // DevResExtGetCounterTicket, which is the output of this method.
            string[,] attributeMap =
            {
                { "DevResExtGetCounterTicket.Result", "ResGetCounterTicket.Result" },
                { "DevResExtGetCounterTicket.User", "ResGetCounterTicket.User" },
                { "DevResExtGetCounterTicket.CounterTicket", "ResGetCounterTicket.CounterTicket" }
            };
            cMSG.DevResExtGetCounterTicketNS.DevResExtGetCounterTicket output =
                new cMSG.DevResExtGetCounterTicketNS.DevResExtGetCounterTicket();
            // True, as for the other interface-to-message conversions.
            new CopyValue().CopyTo(true, attributeMap, input, output);
            return output;
        }
        /// <summary>
        /// Convert from DevReqExtGetCounterTicket to IF.
        /// </summary>
        /// <param name="input">cMSG.DevReqExtGetCounterTicketNS.DevReqExtGetCounterTicket.</param>
        /// <returns>cIF.ReqGetCounterTicketNS.ReqGetCounterTicket.</returns>
        public static cIF.ReqGetCounterTicketNS.ReqGetCounterTicket ToReqSdkIF (
            cMSG.DevReqExtGetCounterTicketNS.DevReqExtGetCounterTicket input)
        {
            // Five request rows. The strings must match the declared property names letter for
            // letter, ReqestCounterInfo included, because the compiler does not check them.
            string[,] attributeMap =
            {
                { "DevReqExtGetCounterTicket.ApplicationRegistration", "ReqGetCounterTicket.ApplicationRegistration" },
                { "DevReqExtGetCounterTicket.DeviceInformation", "ReqGetCounterTicket.DeviceInformation" },
                { "DevReqExtGetCounterTicket.User", "ReqGetCounterTicket.User" },
                { "DevReqExtGetCounterTicket.ReqestCounterInfo", "ReqGetCounterTicket.ReqestCounterInfo" },
                { "DevReqExtGetCounterTicket.RequestAccountInfo", "ReqGetCounterTicket.RequestAccountInfo" }
            };
            cIF.ReqGetCounterTicketNS.ReqGetCounterTicket output =
                new cIF.ReqGetCounterTicketNS.ReqGetCounterTicket();
            // False, because the message object is the input.
            new CopyValue().CopyTo(false, attributeMap, input, output);
            return output;
        }
    }
}
