/*
 * Converts return-counter-ticket messages between device and SDK types, using CopyValue and tables
 * of member-name pairs. The response carries User and Result, and the request carries the counter
 * ID and the ticket with the usual registration, device and user members.
 */
using DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevReqExtReturnCounterTicketNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevResExtReturnCounterTicketNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqReturnCounterTicketNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResReturnCounterTicketNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_6.Convert
{
    internal class EventReturnCounterTicketParameter
    {
        private EventReturnCounterTicketParameter()
        {
        }

        public static DevResExtReturnCounterTicket ToResMessage(ResReturnCounterTicket input)
        {
            // Row order is User then Result, unlike the other response tables, which put Result
            // first.
            string[,] copyNames = new string[2, 2] { 
                {"DevResExtReturnCounterTicket.User", "ResReturnCounterTicket.User"}, 
                {"DevResExtReturnCounterTicket.Result", "ResReturnCounterTicket.Result"} 
            };

            DevResExtReturnCounterTicket rc = new DevResExtReturnCounterTicket();
            new CopyValue().CopyTo(true, copyNames, input, rc);
            return rc;
        }

        public static ReqReturnCounterTicket ToReqSdkIF(DevReqExtReturnCounterTicket input)
        {
            // The first column names the device request input, which matches the false flag passed
            // to CopyValue below.
            string[,] copyNames = new string[5, 2] {
                {"DevReqExtReturnCounterTicket.ApplicationRegistration", "ReqReturnCounterTicket.ApplicationRegistration"},
                {"DevReqExtReturnCounterTicket.DeviceInformation", "ReqReturnCounterTicket.DeviceInformation"},
                {"DevReqExtReturnCounterTicket.User", "ReqReturnCounterTicket.User"},
                {"DevReqExtReturnCounterTicket.NotifyCounterID", "ReqReturnCounterTicket.NotifyCounterID"},
                {"DevReqExtReturnCounterTicket.CounterTicket", "ReqReturnCounterTicket.CounterTicket"}
            };

            ReqReturnCounterTicket rc = new ReqReturnCounterTicket();
            // The result is a new SDK request holding only the members named in the table.
            new CopyValue().CopyTo(false, copyNames, input, rc);
            return rc;
        }
    }
}
