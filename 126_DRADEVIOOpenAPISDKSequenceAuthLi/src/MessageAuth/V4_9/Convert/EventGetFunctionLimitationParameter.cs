/*
 * Converts the function-limitation exchange. The device's DevReqExtGetFunctionLimitation request
 * is mapped into ReqGetFunctionLimitation, and the application's ResGetFunctionLimitation answer
 * into DevResExtGetFunctionLimitation. The methods are independent and stateless: each pairs
 * property names in a string table and leaves the copying to CopyValue.CopyTo, with the flag set
 * by direction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary;
using cIF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
using cMSG = DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF;
using def = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.DEFINE;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_9.Convert
{
    /// <summary>
    /// Convert parameter class.
    /// </summary>
    internal class EventGetFunctionLimitationParameter
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        private EventGetFunctionLimitationParameter()
        {
        }
        /// <summary>
        /// Convert from ResGetFunctionLimitation to Message.
        /// </summary>
        /// <param name="input">cIF.ResGetFunctionLimitationNS.ResGetFunctionLimitation.</param>
        /// <returns>cMSG.DevResExtGetFunctionLimitationNS.DevResExtGetFunctionLimitation.</returns>
        public static cMSG.DevResExtGetFunctionLimitationNS.DevResExtGetFunctionLimitation ToResMessage(
            cIF.ResGetFunctionLimitationNS.ResGetFunctionLimitation input)
        {
            // Result, User and FunctionLimitation form the reply. The left column names the
            // message type, which is the output here, and the right column names the interface
            // type being read.
            string[,] attributeMap =
            {
                { "DevResExtGetFunctionLimitation.Result", "ResGetFunctionLimitation.Result" },
                { "DevResExtGetFunctionLimitation.User", "ResGetFunctionLimitation.User" },
                { "DevResExtGetFunctionLimitation.FunctionLimitation", "ResGetFunctionLimitation.FunctionLimitation" }
            };
            cMSG.DevResExtGetFunctionLimitationNS.DevResExtGetFunctionLimitation output =
                new cMSG.DevResExtGetFunctionLimitationNS.DevResExtGetFunctionLimitation();
            // True for the interface-to-message direction.
            new CopyValue().CopyTo(true, attributeMap, input, output);
            return output;
        }
        /// <summary>
        /// Convert from DevReqExtGetFunctionLimitation to IF.
        /// </summary>
        /// <param name="input">cMSG.DevReqExtGetFunctionLimitationNS.DevReqExtGetFunctionLimitation.</param>
        /// <returns>cIF.ReqGetFunctionLimitationNS.ReqGetFunctionLimitation.</returns>
        public static cIF.ReqGetFunctionLimitationNS.ReqGetFunctionLimitation ToReqSdkIF (
            cMSG.DevReqExtGetFunctionLimitationNS.DevReqExtGetFunctionLimitation input)
        {
            // The request carries only the registration, device-information and User rows. The
            // same User property name appears in the response table.
            string[,] attributeMap =
            {
                { "DevReqExtGetFunctionLimitation.ApplicationRegistration", "ReqGetFunctionLimitation.ApplicationRegistration" },
                { "DevReqExtGetFunctionLimitation.DeviceInformation", "ReqGetFunctionLimitation.DeviceInformation" },
                { "DevReqExtGetFunctionLimitation.User", "ReqGetFunctionLimitation.User" }
            };
            cIF.ReqGetFunctionLimitationNS.ReqGetFunctionLimitation output =
                new cIF.ReqGetFunctionLimitationNS.ReqGetFunctionLimitation();
            // False, because the input is the message object; a new ReqGetFunctionLimitation is
            // returned each time.
            new CopyValue().CopyTo(false, attributeMap, input, output);
            return output;
        }
    }
}
