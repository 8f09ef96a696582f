/*
 * Converts the get-screen exchange between the message and sequence layers. ToReqSdkIF maps a
 * DevReqExtGetScreen request, with its EventInfo, into a ReqGetScreen, and ToResMessage maps a
 * ResGetScreen reply back into a DevResExtGetScreen. Both fill a new target through
 * CopyValue.CopyTo from a table whose left column is the message type, passing false and true
 * respectively.
 */
using System;
using System.Collections.Generic;

using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtGetScreenNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetScreenNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevResExtGetScreenNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetScreenNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert
{
    class EventGetScreenParameter
    {

        private EventGetScreenParameter() {
        }
        /// <summary>
        /// Messageをシーケンスレイヤのgetscreen要求モデルに変換する。
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static ReqGetScreen ToReqSdkIF(DevReqExtGetScreen input)
        {
            // Four request rows. EventInfo takes the place that Screen or ObtainCondition fill in
            // the other request tables.
            string[,] convertStructList = { { "DevReqExtGetScreen.ApplicationRegistration", "ReqGetScreen.ApplicationRegistration" }
                                          , { "DevReqExtGetScreen.DeviceInformation", "ReqGetScreen.DeviceInformation" }
                                          , { "DevReqExtGetScreen.EventInfo", "ReqGetScreen.EventInfo" }
                                          , { "DevReqExtGetScreen.Langcode", "ReqGetScreen.Langcode" }
            };

            ReqGetScreen output = new ReqGetScreen();
            new CopyValue().CopyTo(false, convertStructList, input, output);
            return output;
        }
        /// <summary>
        /// SequenceLayerのgetscreen応答モデルからMessageに変換する。
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static DevResExtGetScreen ToResMessage(ResGetScreen input)
        {
            // Three response rows: Result, Screen and PreCheck, with the message type on the left
            // and the input ResGetScreen on the right.
            string[,] convertStructList = { { "DevResExtGetScreen.Result", "ResGetScreen.Result" }
                                          , { "DevResExtGetScreen.Screen", "ResGetScreen.Screen" }
                                          , { "DevResExtGetScreen.PreCheck", "ResGetScreen.PreCheck" }
            };

            DevResExtGetScreen output = new DevResExtGetScreen();
            new CopyValue().CopyTo(true, convertStructList, input, output);
            return output;
        }
    }
}
