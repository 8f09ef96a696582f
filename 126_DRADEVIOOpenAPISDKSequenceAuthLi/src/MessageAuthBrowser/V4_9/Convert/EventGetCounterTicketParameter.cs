/*
 * Translates counter-ticket messages between the message library and the SDK. ToResMessage builds
 * a DevResExtGetCounterTicket from a ResGetCounterTicket, and ToReqSdkIF builds a
 * ReqGetCounterTicket from a DevReqExtGetCounterTicket. Both methods only declare which members
 * correspond by name; CopyValue.CopyTo performs the copy into a freshly created output.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_9.Convert
{
    internal class EventGetCounterTicketParameter
    {
        private EventGetCounterTicketParameter() { }

        public static MessageAuthBrowser4_9Library.IF.DevResExtGetCounterTicketNS.DevResExtGetCounterTicket ToResMessage(IF.ResGetCounterTicketNS.ResGetCounterTicket input)
        {
            // Result, User and CounterTicket are paired, and the left column names the output type
            // DevResExtGetCounterTicket.
            string[,] pairs = 
            {
                {"DevResExtGetCounterTicket.Result","ResGetCounterTicket.Result"},
                {"DevResExtGetCounterTicket.User","ResGetCounterTicket.User"},
                {"DevResExtGetCounterTicket.CounterTicket","ResGetCounterTicket.CounterTicket"},
            };

            var output = new MessageAuthBrowser4_9Library.IF.DevResExtGetCounterTicketNS.DevResExtGetCounterTicket();

            CopyValue cp = new CopyValue();
            // True is passed because this table lists the output type first.
            cp.CopyTo(true, pairs, input, output);

            return output;
        }

        public static IF.ReqGetCounterTicketNS.ReqGetCounterTicket ToReqSdkIF(MessageAuthBrowser4_9Library.IF.DevReqExtGetCounterTicketNS.DevReqExtGetCounterTicket input)
        {
            // Five members are paired by identical names, input first, and ReqestCounterInfo is
            // spelled the same way on both sides. A member not listed in a row is not named to
            // CopyTo.
            string[,] pairs = 
            {
                {"DevReqExtGetCounterTicket.ApplicationRegistration","ReqGetCounterTicket.ApplicationRegistration"},
                {"DevReqExtGetCounterTicket.DeviceInformation","ReqGetCounterTicket.DeviceInformation"},
                {"DevReqExtGetCounterTicket.User","ReqGetCounterTicket.User"},
                {"DevReqExtGetCounterTicket.ReqestCounterInfo","ReqGetCounterTicket.ReqestCounterInfo"},
                {"DevReqExtGetCounterTicket.RequestAccountInfo","ReqGetCounterTicket.RequestAccountInfo"},
            };

            var output = new IF.ReqGetCounterTicketNS.ReqGetCounterTicket();

            CopyValue cp = new CopyValue();
            // False goes with the input-first layout of this request table.
            cp.CopyTo(false, pairs, input, output);

            return output;
        }
    }
}
