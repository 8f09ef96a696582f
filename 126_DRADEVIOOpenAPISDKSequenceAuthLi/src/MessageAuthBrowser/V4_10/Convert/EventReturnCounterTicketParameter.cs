/*
 * Converts the counter-ticket return exchange in both directions. ToReqSdkIF copies five
 * properties of the device-library request into a new ReqReturnCounterTicket, passing false.
 * ToResMessage copies User and Result of ResReturnCounterTicket into a new device-library
 * response, passing true. Each method builds its own path table, output object and CopyValue, so
 * nothing is shared between calls and each call returns a new object.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqReturnCounterTicketNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResReturnCounterTicketNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevReqExtReturnCounterTicketNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevResExtReturnCounterTicketNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_10.Convert
{
    /// <summary>
    /// Applicationからのカウンタチケット返却通知連携 要求 アプリ → SDK
    /// </summary>
    internal class EventReturnCounterTicketParameter
    {
        /// <summary>
        /// Private so that the class is used only through its static converters.
        /// </summary>
        private EventReturnCounterTicketParameter()
        {

        }

        /// <summary>
        /// AppExt.ReturnCounterTicketからSeq.ReqReturnCounterTicketに変換
        /// </summary>
        /// <param name="input">DevReqExtReturnCounterTicket</param>
        /// <returns></returns>
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqReturnCounterTicketNS.ReqReturnCounterTicket ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevReqExtReturnCounterTicketNS.DevReqExtReturnCounterTicket input)
        {

            // NotifyCounterID and CounterTicket follow the three header fields. NotifyCounterID
            // also appears, under the same property name, in the counter-notification converter's
            // table.
            string[,] map =
            {
                {"DevReqExtReturnCounterTicket.ApplicationRegistration", "ReqReturnCounterTicket.ApplicationRegistration"},
                {"DevReqExtReturnCounterTicket.DeviceInformation", "ReqReturnCounterTicket.DeviceInformation"},
                {"DevReqExtReturnCounterTicket.User","ReqReturnCounterTicket.User"},
                {"DevReqExtReturnCounterTicket.NotifyCounterID","ReqReturnCounterTicket.NotifyCounterID"},
                {"DevReqExtReturnCounterTicket.CounterTicket","ReqReturnCounterTicket.CounterTicket"}
            };
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqReturnCounterTicketNS.ReqReturnCounterTicket output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqReturnCounterTicketNS.ReqReturnCounterTicket();
            CopyValue cv = new CopyValue();
            // This passes false, as every request-direction converter here does, because the input
            // is the type named in the first column.
            cv.CopyTo(false, map, input, output);

            return output;
        }

        /// <summary>
        /// Seq.ResReturnCounterTicketからAppExt.ReturnCounterTicketに変換
        /// </summary>
        /// <param name="input">ResReturnCounterTicket</param>
        /// <returns></returns>
        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevResExtReturnCounterTicketNS.DevResExtReturnCounterTicket ToResMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResReturnCounterTicketNS.ResReturnCounterTicket input)
        {

            // User and Result are the only properties carried back to the device-library response.
            string[,] map =
            {
                {"DevResExtReturnCounterTicket.User", "ResReturnCounterTicket.User"},
                {"DevResExtReturnCounterTicket.Result", "ResReturnCounterTicket.Result"}
            };
            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevResExtReturnCounterTicketNS.DevResExtReturnCounterTicket output = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevResExtReturnCounterTicketNS.DevResExtReturnCounterTicket();
            CopyValue cv = new CopyValue();
            // This passes true because the input is the second-column (sequence-library) type.
            cv.CopyTo(true, map, input, output);

            return output;
        }
    }
}
