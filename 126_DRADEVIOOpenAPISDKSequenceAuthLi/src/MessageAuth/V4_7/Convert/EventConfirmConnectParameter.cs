/*
 * Converts the confirm-connect exchange between the message library and the SDK. ToReqSdkIF copies
 * an incoming DevReqExtConfirmConnect into a new ReqConfirmConnect. ToResMessage copies the SDK's
 * ResConfirmConnect into a new DevResExtConfirmConnect. Both go through a property-path table and
 * CopyValue.CopyTo.
 */
using System;
using System.Collections.Generic;

using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_7.Convert;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Convert;


using SdkIF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqConfirmConnectNS;
using SdkResIF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResConfirmConnectNS;
using RsdkIF = DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtConfirmConnectNS;
using RmIF = DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevResExtConfirmConnectNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_7.Convert
{
    internal class EventConfirmConnectParameter
    {
        /// <summary>
        /// Private, so the class is used only through its static methods.
        /// </summary>
        private EventConfirmConnectParameter()
        {
        }

        /// <summary>
        /// Only Result crosses over in the reply: the table has a single row, with the output
        /// message type's path in the first column.
        /// </summary>
        public static RmIF.DevResExtConfirmConnect ToResMessage(
            SdkResIF.ResConfirmConnect input)
        {
            // 対応データを新規作成する
            string[,] conv = new string[,]
            {
                {"DevResExtConfirmConnect.Result", "ResConfirmConnect.Result"},
            };
            // 実施
            RmIF.DevResExtConfirmConnect output = new RmIF.DevResExtConfirmConnect();
            // True because this table lists the output type first.
            new CopyValue().CopyTo(true, conv, input, output);
            return output;
        }

        /// <summary>
        /// Two rows, ApplicationRegistration and DeviceInformation, with the incoming message
        /// type's path first.
        /// </summary>
        public static SdkIF.ReqConfirmConnect ToReqSdkIF(
            RsdkIF.DevReqExtConfirmConnect input)
        {
            // 対応データを新規作成する
            string[,] conv = new string[,]
            {
                {"DevReqExtConfirmConnect.ApplicationRegistration", "ReqConfirmConnect.ApplicationRegistration"},
                {"DevReqExtConfirmConnect.DeviceInformation", "ReqConfirmConnect.DeviceInformation"},
            };
            // 実施
            SdkIF.ReqConfirmConnect output = new SdkIF.ReqConfirmConnect();
            // False because this table lists the input type first.
            new CopyValue().CopyTo(false, conv, input, output);
            return output;
        }
    }
}
