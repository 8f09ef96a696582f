/*
 * Converts the available-functions exchange. ToResMessage turns the SDK's ResGetFunctionLimitation
 * into a DevResExtGetFunctionLimitation, and ToReqSdkIF turns an incoming
 * DevReqExtGetFunctionLimitation into the SDK's ReqGetFunctionLimitation. Both build a path table,
 * create an empty target and rely on CopyValue.CopyTo to copy the named members. The class has
 * only a private constructor and no fields.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_8.Convert
{
    /// <summary>
    /// Conversion of a available functions information acquisition execution request.
    /// </summary>
    internal class EventGetFunctionLimitationParameter
    {
        /// <summary>
        /// Non-instantiated.
        /// </summary>
        private EventGetFunctionLimitationParameter() { }

        /// <summary>
        /// Conversion of a available functions information acquisition execution request response.
        /// </summary>
        /// <param name="input">The target of conversion</param>
        /// <returns>Conversion data</returns>
        public static DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevResExtGetFunctionLimitationNS.DevResExtGetFunctionLimitation ToResMessage(
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetFunctionLimitationNS.ResGetFunctionLimitation input)
        {
            // Three rows: the result, the user and the FunctionLimitation data. Each pairs the
            // message-side path on the left with the same-named SDK path on the right.
            string[,] items =
            {
                { "DevResExtGetFunctionLimitation.Result", "ResGetFunctionLimitation.Result" },
                { "DevResExtGetFunctionLimitation.User", "ResGetFunctionLimitation.User" },
                { "DevResExtGetFunctionLimitation.FunctionLimitation", "ResGetFunctionLimitation.FunctionLimitation" }
            };

            OpenAPISDK.MessageAuth4_8Library.IF.DevResExtGetFunctionLimitationNS.DevResExtGetFunctionLimitation outValue = new OpenAPISDK.MessageAuth4_8Library.IF.DevResExtGetFunctionLimitationNS.DevResExtGetFunctionLimitation();
            // true, as in every response conversion here.
            new CopyValue().CopyTo(true, items, input, outValue);

            return outValue;
        }

        /// <summary>
        /// Conversion of a available functions information acquisition execution request.
        /// </summary>
        /// <param name="input">The target of conversion</param>
        /// <returns>Conversion data</returns>
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetFunctionLimitationNS.ReqGetFunctionLimitation ToReqSdkIF(
            MessageAuth4_8Library.IF.DevReqExtGetFunctionLimitationNS.DevReqExtGetFunctionLimitation input)
        {
            // The request carries only the application registration, the device information and
            // the user, each mapped by the same name.
            string[,] items =
            {
                { "DevReqExtGetFunctionLimitation.ApplicationRegistration", "ReqGetFunctionLimitation.ApplicationRegistration" },
                { "DevReqExtGetFunctionLimitation.DeviceInformation", "ReqGetFunctionLimitation.DeviceInformation" },
                { "DevReqExtGetFunctionLimitation.User", "ReqGetFunctionLimitation.User" }
            };

            OpenAPISDK.SequenceAuthLibrary.IF.ReqGetFunctionLimitationNS.ReqGetFunctionLimitation outValue = new OpenAPISDK.SequenceAuthLibrary.IF.ReqGetFunctionLimitationNS.ReqGetFunctionLimitation();
            // false for the message-to-SDK direction, matching the other request conversions.
            new CopyValue().CopyTo(false, items, input, outValue);

            return outValue;
        }
    }
}
