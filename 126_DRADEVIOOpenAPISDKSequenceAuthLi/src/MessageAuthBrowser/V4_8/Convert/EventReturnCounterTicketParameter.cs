namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_8.Convert
{
    using System;
    using System.Collections.Generic;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqReturnCounterTicketNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResReturnCounterTicketNS;
    using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.DevResExtReturnCounterTicketNS;
    using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.DevReqExtReturnCounterTicketNS;

    internal class EventReturnCounterTicketParameter
    {
        private EventReturnCounterTicketParameter()
        {

        }
        public static DevResExtReturnCounterTicket ToResMessage(ResReturnCounterTicket input)
        {
            DevResExtReturnCounterTicket returnParameter = new DevResExtReturnCounterTicket();

            // Rows are target-then-source pairs; here User comes before Result, and CopyTo is
            // handed them in this order.
            string[,] arrayDevResExtReturnCounterTicket = new string[,]
                {
                    {"DevResExtReturnCounterTicket.User","ResReturnCounterTicket.User"},
                    {"DevResExtReturnCounterTicket.Result","ResReturnCounterTicket.Result"}
                };

            CopyValue cv = new CopyValue();

            cv.CopyTo(true, arrayDevResExtReturnCounterTicket, input, returnParameter);

            return returnParameter;
        }
        public static ReqReturnCounterTicket ToReqSdkIF(DevReqExtReturnCounterTicket input)
        {
            ReqReturnCounterTicket returnParameter = new ReqReturnCounterTicket();

            // Besides the three identifying members, the request maps NotifyCounterID and
            // CounterTicket. The NotifyCounterID name matches the one in the counter notification
            // request.
            string[,] arrayReqReturnCounterTicket = new string[,]
                {
                    {"DevReqExtReturnCounterTicket.ApplicationRegistration","ReqReturnCounterTicket.ApplicationRegistration"},
                    {"DevReqExtReturnCounterTicket.DeviceInformation","ReqReturnCounterTicket.DeviceInformation"},
                    {"DevReqExtReturnCounterTicket.User","ReqReturnCounterTicket.User"},
                    {"DevReqExtReturnCounterTicket.NotifyCounterID","ReqReturnCounterTicket.NotifyCounterID"},
                    {"DevReqExtReturnCounterTicket.CounterTicket","ReqReturnCounterTicket.CounterTicket"}
                };

            CopyValue cv = new CopyValue();

            // False, as for the other device-to-SDK request conversions.
            cv.CopyTo(false, arrayReqReturnCounterTicket, input, returnParameter);

            return returnParameter;
        }
    }
}
