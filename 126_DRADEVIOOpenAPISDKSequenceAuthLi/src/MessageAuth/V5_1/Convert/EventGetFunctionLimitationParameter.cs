/*
 * Converts the get-function-limitation exchange between the message and sequence layers.
 * ToResMessage fills a DevResExtGetFunctionLimitation from a ResGetFunctionLimitation, passing
 * true to CopyValue.CopyTo. ToReqSdkIF fills a ReqGetFunctionLimitation from an incoming
 * DevReqExtGetFunctionLimitation, passing false. In both tables the left column names the message
 * type and the right column the sequence type.
 */
using System;
using System.Collections.Generic;

using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevResExtGetFunctionLimitationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetFunctionLimitationNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtGetFunctionLimitationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetFunctionLimitationNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert
{
    class EventGetFunctionLimitationParameter
    {
        private EventGetFunctionLimitationParameter()
        {        
        }
        /// <summary>
        /// SequenceLayerのResモデルからMessageに変換する。
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static DevResExtGetFunctionLimitation ToResMessage(ResGetFunctionLimitation input)
        {
            // Result, User and FunctionLimitation are the only members named for the reply, so any
            // other member of DevResExtGetFunctionLimitation keeps its default.
            string[,] convertStructList = { { "DevResExtGetFunctionLimitation.Result", "ResGetFunctionLimitation.Result" }
                                          , { "DevResExtGetFunctionLimitation.User", "ResGetFunctionLimitation.User" }
                                          , { "DevResExtGetFunctionLimitation.FunctionLimitation", "ResGetFunctionLimitation.FunctionLimitation" }
            };

            DevResExtGetFunctionLimitation output = new DevResExtGetFunctionLimitation();
            new CopyValue().CopyTo(true, convertStructList, input, output);
            return output;
        }
        /// <summary>
        /// Messageをシーケンスレイヤに変換する。
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static ReqGetFunctionLimitation ToReqSdkIF(DevReqExtGetFunctionLimitation input)
        {
            // The request names the registration, the device and the user whose limitation is
            // asked for. These are string paths, so a rename on either type needs a matching edit
            // here.
            string[,] convertStructList = { { "DevReqExtGetFunctionLimitation.ApplicationRegistration", "ReqGetFunctionLimitation.ApplicationRegistration" }
                                          , { "DevReqExtGetFunctionLimitation.DeviceInformation", "ReqGetFunctionLimitation.DeviceInformation" }
                                          , { "DevReqExtGetFunctionLimitation.User", "ReqGetFunctionLimitation.User" }
            };

            ReqGetFunctionLimitation output = new ReqGetFunctionLimitation();
            new CopyValue().CopyTo(false, convertStructList, input, output);
            return output;
        }
    }
}
