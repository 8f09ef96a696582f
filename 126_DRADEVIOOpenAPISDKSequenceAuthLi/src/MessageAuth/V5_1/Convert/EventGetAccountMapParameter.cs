/*
 * Converts the get-account-map exchange between the message and sequence layers. ToReqSdkIF maps a
 * DevReqExtGetAccountMap request to a ReqGetAccountMap, passing false to CopyValue.CopyTo.
 * ToResMessage maps a ResGetAccountMap result back to a DevResExtGetAccountMap, passing true. Both
 * tables list the message-side path on the left and the sequence-side path on the right.
 */
using System;
using System.Collections.Generic;

using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtGetAccountMapNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetAccountMapNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevResExtGetAccountMapNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetAccountMapNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert
{
    class EventGetAccountMapParameter
    {
        private EventGetAccountMapParameter() {
        }
        /// <summary>
        /// MessageをシーケンスレイヤのReqモデルに変換する。
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static ReqGetAccountMap ToReqSdkIF(DevReqExtGetAccountMap input)
        {
            // Five request rows. AccountMapType and FaxMapRequest are named alongside the common
            // application, device and user members. The blank lines between rows do not affect the
            // array.
            string[,] convertStructList = { { "DevReqExtGetAccountMap.ApplicationRegistration", "ReqGetAccountMap.ApplicationRegistration" }
                                          , { "DevReqExtGetAccountMap.DeviceInformation", "ReqGetAccountMap.DeviceInformation" }
                                          , { "DevReqExtGetAccountMap.User", "ReqGetAccountMap.User" }

                                          , { "DevReqExtGetAccountMap.AccountMapType", "ReqGetAccountMap.AccountMapType" }

                                          , { "DevReqExtGetAccountMap.FaxMapRequest", "ReqGetAccountMap.FaxMapRequest" }

            };

            ReqGetAccountMap output = new ReqGetAccountMap();
            new CopyValue().CopyTo(false, convertStructList, input, output);
            return output;
        }
        /// <summary>
        /// SequenceLayerのResモデルからMessageに変換する。
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static DevResExtGetAccountMap ToResMessage(ResGetAccountMap input)
        {
            // AccountMapType appears in both the request and response tables, so it is listed
            // separately for each direction rather than carried over from the request.
            string[,] convertStructList = { { "DevResExtGetAccountMap.Result", "ResGetAccountMap.Result" }
                                          , { "DevResExtGetAccountMap.AccountMapType", "ResGetAccountMap.AccountMapType" }

                                          , { "DevResExtGetAccountMap.AccountMap", "ResGetAccountMap.AccountMap" }
            };

            DevResExtGetAccountMap output = new DevResExtGetAccountMap();
            // true, because the input here is the right-column sequence type and the message type
            // is the one being filled.
            new CopyValue().CopyTo(true, convertStructList, input, output);
            return output;
        }
    }
}
