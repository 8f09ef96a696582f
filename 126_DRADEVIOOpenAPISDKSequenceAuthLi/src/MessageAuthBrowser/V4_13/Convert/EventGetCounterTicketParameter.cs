using System;

using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevReqExtGetCounterTicketNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevResExtGetCounterTicketNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetCounterTicketNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetCounterTicketNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert
{
    /// <summary>
    /// Converts the counter-ticket request and response. The response converter comes first in the
    /// file, but the order has no effect on behaviour.
    /// </summary>
    class EventGetCounterTicketParameter
    {
        /// <summary>
        /// The private constructor blocks instances; only the static converters are used.
        /// </summary>
        private EventGetCounterTicketParameter() 
        {
        }
        /// <summary>
        /// Convert from (Res SDk Get Counter Ticket) to (Res Message Get Counter Ticket)
        /// </summary>
        /// <param name="input">Res Sdk Get Counter Ticket</param>
        /// <returns>ResMessageGetCounterTicket</returns>
        public static DevResExtGetCounterTicket ToResMessage(ResGetCounterTicket input)
        {
            // User is copied back in the response as well as received in the request, so both
            // tables need updating if that property changes.
            string[,] copyItems = new string[,]{
                {"DevResExtGetCounterTicket.Result","ResGetCounterTicket.Result"},
                {"DevResExtGetCounterTicket.User","ResGetCounterTicket.User"},
                {"DevResExtGetCounterTicket.CounterTicket","ResGetCounterTicket.CounterTicket"}
            };

            // The true flag is used for SDK to message; the message type stays in the first
            // column.
            DevResExtGetCounterTicket output = new DevResExtGetCounterTicket();

            // Copy all same items in array to output.
            new CopyValue().CopyTo(true, copyItems, input, output);

            // Return output
            return output;
        }
        /// <summary>
        /// Convert from (Dev Req Ext Get Counter Ticket) to (Req Get Counter Ticket)
        /// </summary>
        /// <param name="input">Dev Req Ext Get Counter Ticket</param>
        /// <returns>ReqGetCounterTicket</returns>
        public static ReqGetCounterTicket ToReqSdkIF(DevReqExtGetCounterTicket input)
        {
            // ReqestCounterInfo is kept exactly as the property is spelled on both types. Changing
            // the spelling here alone would break the match, since the compiler does not check it.
            string[,] copyItems = new string[,]{

                {"DevReqExtGetCounterTicket.ApplicationRegistration","ReqGetCounterTicket.ApplicationRegistration"},
                {"DevReqExtGetCounterTicket.DeviceInformation","ReqGetCounterTicket.DeviceInformation"},
                {"DevReqExtGetCounterTicket.User","ReqGetCounterTicket.User"},
                {"DevReqExtGetCounterTicket.ReqestCounterInfo","ReqGetCounterTicket.ReqestCounterInfo"},
                {"DevReqExtGetCounterTicket.RequestAccountInfo","ReqGetCounterTicket.RequestAccountInfo"},
                {"DevReqExtGetCounterTicket.CostCenterID","ReqGetCounterTicket.CostCenterID"}
            };

            // Built new on each call; fields with no row keep their default values.
            ReqGetCounterTicket output = new ReqGetCounterTicket();

            // Copy all same items in array to output.
            new CopyValue().CopyTo(false, copyItems, input, output);

            // Return output
            return output;
        }
    }
}
