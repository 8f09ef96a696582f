/*
 * Converts the counter-ticket exchange between the message library and the SDK. ToResMessage
 * copies the SDK's ResGetCounterTicket into a new DevResExtGetCounterTicket. ToReqSdkIF copies an
 * incoming DevReqExtGetCounterTicket into a new ReqGetCounterTicket. Both pass a table of
 * same-named property paths to CopyValue.CopyTo, and each call returns a fresh output object.
 */
using System;
using System.Collections.Generic;

using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_7.Convert;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Convert;


using SdkIF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetCounterTicketNS;
using SdkResIF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetCounterTicketNS;
using RsdkIF = DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtGetCounterTicketNS;
using RmIF = DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevResExtGetCounterTicketNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_7.Convert
{
    internal class EventGetCounterTicketParameter
    {
        /// <summary>
        /// Private, so the class is used only through its static methods.
        /// </summary>
        private EventGetCounterTicketParameter()
        {
        }

        /// <summary>
        /// Three rows, Result, User and CounterTicket, with the output message type's path in the
        /// first column.
        /// </summary>
        public static RmIF.DevResExtGetCounterTicket ToResMessage(
            SdkResIF.ResGetCounterTicket input)
        {
            // 対応データを新規作成する
            string[,] conv = new string[,]
            {
                {"DevResExtGetCounterTicket.Result", "ResGetCounterTicket.Result"},
                {"DevResExtGetCounterTicket.User", "ResGetCounterTicket.User"},
                {"DevResExtGetCounterTicket.CounterTicket", "ResGetCounterTicket.CounterTicket"},
            };
            // 実施
            RmIF.DevResExtGetCounterTicket output = new RmIF.DevResExtGetCounterTicket();
            // True because this table lists the output type first.
            new CopyValue().CopyTo(true, conv, input, output);
            return output;
        }

        /// <summary>
        /// Five rows with the input type first. ReqestCounterInfo is spelled the same in both
        /// columns, so the two strings must stay identical to the property names on their types.
        /// </summary>
        public static SdkIF.ReqGetCounterTicket ToReqSdkIF(
            RsdkIF.DevReqExtGetCounterTicket input)
        {
            // 対応データを新規作成する
            string[,] conv = new string[,]
            {
                {"DevReqExtGetCounterTicket.ApplicationRegistration", "ReqGetCounterTicket.ApplicationRegistration"},
                {"DevReqExtGetCounterTicket.DeviceInformation", "ReqGetCounterTicket.DeviceInformation"},
                {"DevReqExtGetCounterTicket.User", "ReqGetCounterTicket.User"},
                {"DevReqExtGetCounterTicket.ReqestCounterInfo", "ReqGetCounterTicket.ReqestCounterInfo"},
                {"DevReqExtGetCounterTicket.RequestAccountInfo", "ReqGetCounterTicket.RequestAccountInfo"},
            };
            // 実施
            SdkIF.ReqGetCounterTicket output = new SdkIF.ReqGetCounterTicket();
            // False because the first column names the input type.
            new CopyValue().CopyTo(false, conv, input, output);
            return output;
        }
    }
}
