/*
 * Converts the return-counter-ticket exchange. ToReqSdkIF maps a DevReqExtReturnCounterTicket onto
 * a ReqReturnCounterTicket, and ToResMessage maps a ResReturnCounterTicket back onto a
 * DevResExtReturnCounterTicket. Both build a name-pair table and call CopyTo on a new CopyValue
 * with a fresh output object.
 */
using System;
using DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtReturnCounterTicketNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevResExtReturnCounterTicketNS;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqReturnCounterTicketNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResReturnCounterTicketNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_7.Convert
{
    internal class EventReturnCounterTicketParameter
    {
        private EventReturnCounterTicketParameter()
        {

        }

        /// <summary>
        /// 引数のチェックを行いません
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static DevResExtReturnCounterTicket ToResMessage(ResReturnCounterTicket input)
        {
            // User is listed before Result here, the reverse of the other response tables. Each
            // row stands on its own name pair, and CopyTo is given the rows in this order.
            string[,] name = new string[,] {
                {"DevResExtReturnCounterTicket.User", "ResReturnCounterTicket.User"},
                {"DevResExtReturnCounterTicket.Result", "ResReturnCounterTicket.Result"},
            };
            DevResExtReturnCounterTicket output = new DevResExtReturnCounterTicket();
            // true for the interface-to-message direction.
            new MessageAuth.V4_7.Convert.CopyValue().CopyTo(true, name, input, output);

            return output;
        }

        /// <summary>
        /// 引数のチェックを行いません
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static ReqReturnCounterTicket ToReqSdkIF(DevReqExtReturnCounterTicket input)
        {
            // NotifyCounterID also appears in the notify-counter request; CounterTicket is the
            // field particular to this request.
            string[,] name = new string[,] {
                {"DevReqExtReturnCounterTicket.ApplicationRegistration", "ReqReturnCounterTicket.ApplicationRegistration"},
                {"DevReqExtReturnCounterTicket.DeviceInformation", "ReqReturnCounterTicket.DeviceInformation"},
                {"DevReqExtReturnCounterTicket.User", "ReqReturnCounterTicket.User"},
                {"DevReqExtReturnCounterTicket.NotifyCounterID", "ReqReturnCounterTicket.NotifyCounterID"},
                {"DevReqExtReturnCounterTicket.CounterTicket", "ReqReturnCounterTicket.CounterTicket"},
            };
            ReqReturnCounterTicket output = new ReqReturnCounterTicket();
            // false because the device message is the source here.
            new MessageAuth.V4_7.Convert.CopyValue().CopyTo(false, name, input, output);

            return output;
        }
    }
}
