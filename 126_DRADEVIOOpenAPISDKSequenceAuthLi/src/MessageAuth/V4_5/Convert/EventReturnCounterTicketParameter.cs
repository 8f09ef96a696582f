/*
 * Converts the counter-ticket return exchange between the MessageAuth 4.5 device types and the
 * SequenceAuth interface types. ToResMessage maps ResReturnCounterTicket into
 * DevResExtReturnCounterTicket, and ToReqSdkIF maps the device request into
 * ReqReturnCounterTicket. Each creates its result and fills it by passing a member-name table to
 * CopyValue.CopyTo.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_5.Convert
{
    using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtReturnCounterTicketNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResReturnCounterTicketNS;
    using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtReturnCounterTicketNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqReturnCounterTicketNS;
    internal class EventReturnCounterTicketParameter
    {
        /// <summary>
        /// プライベートコンストラクタ<BR/>
        /// </summary>
        private EventReturnCounterTicketParameter()
        {
        }

        /// <summary>
        /// 応答［V3.5:ToResMessage］
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static DevResExtReturnCounterTicket ToResMessage(ResReturnCounterTicket input)
        {
            // User is listed before Result here, the reverse of the counter-notification response.
            // The first column names the result type.
            string[,] copyList =
            {
                { "DevResExtReturnCounterTicket.User", "ResReturnCounterTicket.User" },
                { "DevResExtReturnCounterTicket.Result", "ResReturnCounterTicket.Result" },
            };

            DevResExtReturnCounterTicket res = new DevResExtReturnCounterTicket();
            // True, because the result is the MessageAuth type.
            new CopyValue().CopyTo(true, copyList, input, res);

            return (res);
        }

        /// <summary>
        /// 要求［V3.5:ToReqSdkIF］
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static ReqReturnCounterTicket ToReqSdkIF(DevReqExtReturnCounterTicket input)
        {
            // NotifyCounterID and CounterTicket are the request-specific members. NotifyCounterID
            // is also carried by the counter-notification request.
            string[,] copyList =
            {
                { "DevReqExtReturnCounterTicket.ApplicationRegistration", "ReqReturnCounterTicket.ApplicationRegistration" },
                { "DevReqExtReturnCounterTicket.DeviceInformation", "ReqReturnCounterTicket.DeviceInformation" },
                { "DevReqExtReturnCounterTicket.User", "ReqReturnCounterTicket.User" },
                { "DevReqExtReturnCounterTicket.NotifyCounterID", "ReqReturnCounterTicket.NotifyCounterID" },
                { "DevReqExtReturnCounterTicket.CounterTicket", "ReqReturnCounterTicket.CounterTicket" },
            };

            ReqReturnCounterTicket res = new ReqReturnCounterTicket();
            // False, because the input is the MessageAuth type.
            new CopyValue().CopyTo(false, copyList, input, res);

            return (res);
        }
    }
}
