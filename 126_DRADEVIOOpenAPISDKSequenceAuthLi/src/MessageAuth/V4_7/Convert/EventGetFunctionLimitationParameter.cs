/*
 * Converts the function-limitation exchange between the message library and the SDK. ToResMessage
 * copies the SDK's ResGetFunctionLimitation into a new DevResExtGetFunctionLimitation. ToReqSdkIF
 * copies an incoming DevReqExtGetFunctionLimitation into a new ReqGetFunctionLimitation. Each
 * fills a three-row table of same-named property paths for CopyValue.CopyTo.
 */
using System;
using System.Collections.Generic;

using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_7.Convert;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Convert;


using SdkIF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetFunctionLimitationNS;
using SdkResIF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetFunctionLimitationNS;
using RsdkIF = DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtGetFunctionLimitationNS;
using RmIF = DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevResExtGetFunctionLimitationNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_7.Convert
{
    internal class EventGetFunctionLimitationParameter
    {
        /// <summary>
        /// Private, so the class is used only through its static methods.
        /// </summary>
        private EventGetFunctionLimitationParameter()
        {
        }

        /// <summary>
        /// Rows for Result, User and FunctionLimitation, with the output message type's path first.
        /// </summary>
        public static RmIF.DevResExtGetFunctionLimitation ToResMessage(
            SdkResIF.ResGetFunctionLimitation input)
        {
            // 対応データを新規作成する
            string[,] conv = new string[,]
            {
                {"DevResExtGetFunctionLimitation.Result", "ResGetFunctionLimitation.Result"},
                {"DevResExtGetFunctionLimitation.User", "ResGetFunctionLimitation.User"},
                {"DevResExtGetFunctionLimitation.FunctionLimitation", "ResGetFunctionLimitation.FunctionLimitation"},
            };
            // 実施
            RmIF.DevResExtGetFunctionLimitation output = new RmIF.DevResExtGetFunctionLimitation();
            // True because this table lists the output type first.
            new CopyValue().CopyTo(true, conv, input, output);
            return output;
        }

        /// <summary>
        /// Rows for ApplicationRegistration, DeviceInformation and User, with the incoming message
        /// type's path first.
        /// </summary>
        public static SdkIF.ReqGetFunctionLimitation ToReqSdkIF(
            RsdkIF.DevReqExtGetFunctionLimitation input)
        {
            // 対応データを新規作成する
            string[,] conv = new string[,]
            {
                {"DevReqExtGetFunctionLimitation.ApplicationRegistration", "ReqGetFunctionLimitation.ApplicationRegistration"},
                {"DevReqExtGetFunctionLimitation.DeviceInformation", "ReqGetFunctionLimitation.DeviceInformation"},
                {"DevReqExtGetFunctionLimitation.User", "ReqGetFunctionLimitation.User"},
            };
            // 実施
            SdkIF.ReqGetFunctionLimitation output = new SdkIF.ReqGetFunctionLimitation();
            // False because this table lists the input type first.
            new CopyValue().CopyTo(false, conv, input, output);
            return output;
        }
    }
}
