/*
 * Converts the counter-ticket exchange. ToReqSdkIF maps the incoming DevReqExtGetCounterTicket
 * into ReqGetCounterTicket, and ToResMessage maps the SDK's ResGetCounterTicket into
 * DevResExtGetCounterTicket. Both build a pair table and a new target, then leave the copying to
 * CopyValue.CopyTo.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_6.Convert
{
    internal class EventGetCounterTicketParameter
    {
        /// <summary>
        /// The private constructor allows static use only.
        /// </summary>
        private EventGetCounterTicketParameter()
        {
        }

        public static DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevResExtGetCounterTicketNS.DevResExtGetCounterTicket ToResMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetCounterTicketNS.ResGetCounterTicket input)
        {
            // There are three pairs: Result, User and CounterTicket. The left column is the output
            // message type.
            string[,] conversionTable = new string[,]
            {
                {"DevResExtGetCounterTicket.Result", "ResGetCounterTicket.Result"},
                {"DevResExtGetCounterTicket.User", "ResGetCounterTicket.User"},
                {"DevResExtGetCounterTicket.CounterTicket", "ResGetCounterTicket.CounterTicket"},
            };

            DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevResExtGetCounterTicketNS.DevResExtGetCounterTicket output = new DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevResExtGetCounterTicketNS.DevResExtGetCounterTicket();

            // The flag is true because the SDK type is the source here.
            new CopyValue().CopyTo(true, conversionTable, input, output);
            return output;
        }

        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetCounterTicketNS.ReqGetCounterTicket ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevReqExtGetCounterTicketNS.DevReqExtGetCounterTicket input)
        {
            // The member ReqestCounterInfo is named exactly as it stands on both types. The
            // compiler does not check these strings, so a renamed member needs this row changed by
            // hand.
            string[,] conversionTable = new string[,]
            {
                {"DevReqExtGetCounterTicket.ApplicationRegistration", "ReqGetCounterTicket.ApplicationRegistration"},
                {"DevReqExtGetCounterTicket.DeviceInformation", "ReqGetCounterTicket.DeviceInformation"},
                {"DevReqExtGetCounterTicket.User", "ReqGetCounterTicket.User"},
                {"DevReqExtGetCounterTicket.ReqestCounterInfo", "ReqGetCounterTicket.ReqestCounterInfo"},
                {"DevReqExtGetCounterTicket.RequestAccountInfo", "ReqGetCounterTicket.RequestAccountInfo"},
            };

            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetCounterTicketNS.ReqGetCounterTicket output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetCounterTicketNS.ReqGetCounterTicket();

            // The flag is false because the message type is the source here.
            new CopyValue().CopyTo(false, conversionTable, input, output);
            return output;
        }
    }
}
