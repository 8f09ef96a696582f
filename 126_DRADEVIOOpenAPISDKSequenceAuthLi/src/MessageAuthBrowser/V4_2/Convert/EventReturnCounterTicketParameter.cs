/*
 * Maps return-counter-ticket messages between the two libraries' types. ToResMessage carries a
 * sequence-auth response's User and Result into the browser-library response. ToReqSdkIF carries a
 * browser-library request's identity properties, plus NotifyCounterID and CounterTicket, into the
 * sequence-auth request. Both methods create a new output and let CopyValue fill it from a table
 * of paired property paths.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtReturnCounterTicketNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevResExtReturnCounterTicketNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqReturnCounterTicketNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResReturnCounterTicketNS;


namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_2.Convert
{
    /// <summary>
    /// [@ ToResMessage, ToReqSdkIF を定義するクラス @]
    /// </summary>
    internal class EventReturnCounterTicketParameter
    {

        private EventReturnCounterTicketParameter()
        {
        }


        /// <summary>
        /// [@ ResReturnCounterTicketからDevResExtReturnCounterTicketへ変換 @]
        /// </summary>
        /// <param name="input">入力値</param>
        /// <returns>出力値</returns>
        public static DevResExtReturnCounterTicket ToResMessage(ResReturnCounterTicket input)
        {
            // The rows run User then Result, unlike the other response tables. The output type is
            // in the first column and the input in the second, matching the true flag.
            string[,] array = new string[,]
                {
                    { "DevResExtReturnCounterTicket.User", "ResReturnCounterTicket.User" }
                    ,{ "DevResExtReturnCounterTicket.Result", "ResReturnCounterTicket.Result" }
                };
            var output = new DevResExtReturnCounterTicket();
            var copier = new CopyValue();
            copier.CopyTo(true, array, input, output);
            return output;
        }


        /// <summary>
        /// [@ DevReqExtReturnCounterTicketからReqReturnCounterTicketへ変換 @]
        /// </summary>
        /// <param name="input">入力値</param>
        /// <returns>出力値</returns>
        public static ReqReturnCounterTicket ToReqSdkIF(DevReqExtReturnCounterTicket input)
        {
            // Five rows with the input type first: the shared identity trio, then the counter ID
            // and the ticket itself.
            string[,] array = new string[,]
                {
                    { "DevReqExtReturnCounterTicket.ApplicationRegistration", "ReqReturnCounterTicket.ApplicationRegistration" }
                    ,{ "DevReqExtReturnCounterTicket.DeviceInformation", "ReqReturnCounterTicket.DeviceInformation" }
                    ,{ "DevReqExtReturnCounterTicket.User", "ReqReturnCounterTicket.User" }
                    ,{ "DevReqExtReturnCounterTicket.NotifyCounterID", "ReqReturnCounterTicket.NotifyCounterID" }
                    ,{ "DevReqExtReturnCounterTicket.CounterTicket", "ReqReturnCounterTicket.CounterTicket" }
                };
            var output = new ReqReturnCounterTicket();
            var copier = new CopyValue();
            // false matches the input-first order of this table.
            copier.CopyTo(false, array, input, output);
            return output;
        }
    }
}
