/*
 * Converts the function-limitation exchange. ToResMessage turns the SDK's ResGetFunctionLimitation
 * into a DevResExtGetFunctionLimitation message, and ToReqSdkIF turns the incoming
 * DevReqExtGetFunctionLimitation into a ReqGetFunctionLimitation. Both build a name table and fill
 * a new output through CopyValue.CopyTo, which works by property path strings rather than typed
 * assignments.
 */
using System;
using System.Collections.Generic;

using DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF;
using DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtGetFunctionLimitationNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevResExtGetFunctionLimitationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetFunctionLimitationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetFunctionLimitationNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_12.Convert
{
    internal class EventGetFunctionLimitationParameter
    {
        private EventGetFunctionLimitationParameter() { }


        /// <summary>
        /// The user and that user's FunctionLimitation are returned together with Result.
        /// </summary>
        public static DevResExtGetFunctionLimitation ToResMessage(ResGetFunctionLimitation input)
        {
            
            string[,] schema =
                {
                    // <MP, SDK>
                    { "DevResExtGetFunctionLimitation.Result", "ResGetFunctionLimitation.Result" },
					{ "DevResExtGetFunctionLimitation.User", "ResGetFunctionLimitation.User" },
					{ "DevResExtGetFunctionLimitation.FunctionLimitation", "ResGetFunctionLimitation.FunctionLimitation" }
                };
            DevResExtGetFunctionLimitation output = new DevResExtGetFunctionLimitation();
            new CopyValue().CopyTo(true, schema, input, output);
            return output;
        }



        /// <summary>
        /// The request carries identification fields plus User, which names whose limitations are
        /// asked for.
        /// </summary>
        public static ReqGetFunctionLimitation ToReqSdkIF(DevReqExtGetFunctionLimitation input)
        {
            string[,] schema =
            {
                // <MP, SDK>
				{ "DevReqExtGetFunctionLimitation.ApplicationRegistration", "ReqGetFunctionLimitation.ApplicationRegistration" },
				{ "DevReqExtGetFunctionLimitation.DeviceInformation", "ReqGetFunctionLimitation.DeviceInformation" },
				{ "DevReqExtGetFunctionLimitation.User", "ReqGetFunctionLimitation.User" }
            };
            ReqGetFunctionLimitation output = new ReqGetFunctionLimitation();
            // False, the SDK-side object being the destination.
            new CopyValue().CopyTo(false, schema, input, output);
            return output;
        }

    }
}
