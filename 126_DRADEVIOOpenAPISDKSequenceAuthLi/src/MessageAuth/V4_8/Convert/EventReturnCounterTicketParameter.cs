/*
 * Converts the ReturnCounterTicket exchange. ToReqSdkIF maps the device request onto
 * ReqReturnCounterTicket, and ToResMessage maps ResReturnCounterTicket back to the device
 * response. Both create an empty target and pass a table of property-name pairs to
 * CopyValue.CopyTo.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevReqExtReturnCounterTicketNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevResExtReturnCounterTicketNS;
using ReqIF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqReturnCounterTicketNS;
using ResIF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResReturnCounterTicketNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_8.Convert
{
    class EventReturnCounterTicketParameter
    {
        private EventReturnCounterTicketParameter()
        {
        }

        public static DevResExtReturnCounterTicket ToResMessage(ResIF.ResReturnCounterTicket input)
        {
            // Two rows, User and Result. This table lists User before Result, while the
            // NotifyCounter response table lists Result first.
            string[,] svPropTable = new string[,]
            {
                {"DevResExtReturnCounterTicket.User", "ResReturnCounterTicket.User"},
                {"DevResExtReturnCounterTicket.Result", "ResReturnCounterTicket.Result"},
            };

            DevResExtReturnCounterTicket ret = new DevResExtReturnCounterTicket();
            // The flag is true, with the library response as the input.
            new CopyValue().CopyTo( true, svPropTable, input, ret );
            return ret;
        }

        public static ReqIF.ReqReturnCounterTicket ToReqSdkIF( DevReqExtReturnCounterTicket input )
        {
            // Five rows. NotifyCounterID and CounterTicket identify what is returned, alongside
            // registration, device information and user.
            string[,] svPropTable = new string[,]
            {
                {"DevReqExtReturnCounterTicket.ApplicationRegistration", "ReqReturnCounterTicket.ApplicationRegistration"},
                {"DevReqExtReturnCounterTicket.DeviceInformation", "ReqReturnCounterTicket.DeviceInformation"},
                {"DevReqExtReturnCounterTicket.User", "ReqReturnCounterTicket.User"},
                {"DevReqExtReturnCounterTicket.NotifyCounterID", "ReqReturnCounterTicket.NotifyCounterID"},
                {"DevReqExtReturnCounterTicket.CounterTicket", "ReqReturnCounterTicket.CounterTicket"},
            };

            ReqIF.ReqReturnCounterTicket ret = new ReqIF.ReqReturnCounterTicket();
            // The flag is false, with the device request as the input.
            new CopyValue().CopyTo( false, svPropTable, input, ret );
            return ret;
        }
    }
}
