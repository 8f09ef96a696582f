/*
 * Converts counter-ticket data. ToResMessage fills a DevResExtGetCounterTicket with the Result,
 * User and CounterTicket of a ResGetCounterTicket. ToReqSdkIF fills a ReqGetCounterTicket from six
 * properties of a DevReqExtGetCounterTicket. Each builds its own table, creates a new output and
 * calls CopyValue.CopyTo, with true for the response direction and false for the request.
 */
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtGetCounterTicketNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevReqExtGetCounterTicketNS;

using DevReqExtGetCounterTicket = DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevReqExtGetCounterTicketNS.DevReqExtGetCounterTicket;
using DevResExtGetCounterTicket = DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtGetCounterTicketNS.DevResExtGetCounterTicket;
using ReqGetCounterTicket = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetCounterTicketNS.ReqGetCounterTicket;
using ResGetCounterTicket = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetCounterTicketNS.ResGetCounterTicket;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_1.Convert
{
    class EventGetCounterTicketParameter
    {
        /// <summary>
        /// The private constructor keeps the class static in use.
        /// </summary>
        private EventGetCounterTicketParameter()
        {
        }

        public static DevResExtGetCounterTicket ToResMessage(ResGetCounterTicket input)
        {
            // Three rows; the first column names the output message type, the second the SDK
            // input.
            string[,] map = new string[,] {
                { "DevResExtGetCounterTicket.Result", "ResGetCounterTicket.Result" },
                { "DevResExtGetCounterTicket.User", "ResGetCounterTicket.User" },
                { "DevResExtGetCounterTicket.CounterTicket", "ResGetCounterTicket.CounterTicket" },

            };

            var output = new DevResExtGetCounterTicket();
            new CopyValue().CopyTo(true, map, input, output);
            return output;
        }

        /// <summary>
        /// Declared after ToResMessage but unrelated to it; the two methods share no state.
        /// </summary>
        public static ReqGetCounterTicket ToReqSdkIF(DevReqExtGetCounterTicket input)
        {
            // Six rows. ReqestCounterInfo is written the same way on both sides, and CostCenterID
            // also appears in the account-map request table.
            string[,] map = new string[,] {
                { "DevReqExtGetCounterTicket.ApplicationRegistration", "ReqGetCounterTicket.ApplicationRegistration" },
                { "DevReqExtGetCounterTicket.DeviceInformation", "ReqGetCounterTicket.DeviceInformation" },
                { "DevReqExtGetCounterTicket.User", "ReqGetCounterTicket.User" },
                { "DevReqExtGetCounterTicket.ReqestCounterInfo", "ReqGetCounterTicket.ReqestCounterInfo" },
                { "DevReqExtGetCounterTicket.RequestAccountInfo", "ReqGetCounterTicket.RequestAccountInfo" },
                { "DevReqExtGetCounterTicket.CostCenterID", "ReqGetCounterTicket.CostCenterID" },

            };

            var output = new ReqGetCounterTicket();
            // false goes with this input-first column order.
            new CopyValue().CopyTo(false, map, input, output);
            return output;
        }
    }
}
