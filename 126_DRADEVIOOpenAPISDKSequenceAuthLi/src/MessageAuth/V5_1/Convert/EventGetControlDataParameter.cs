/*
 * Converts the get-control-data exchange between the message layer and the sequence layer.
 * ToReqSdkIF maps a DevReqExtGetControlData request into a ReqGetControlData, and ToResMessage
 * maps a ResGetControlData answer back into a DevResExtGetControlData. Each method creates an
 * empty target and lets CopyValue.CopyTo fill it from a string table of paired member paths, with
 * the flag false toward the sequence layer and true toward the message.
 */
using System;
using System.Collections.Generic;

using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtGetControlDataNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetControlDataNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevResExtGetControlDataNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetControlDataNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert
{
    class EventGetControlDataParameter
    {
        private EventGetControlDataParameter() {
        }
        /// <summary>
        /// Messageをシーケンスレイヤのgetcontroldata要求モデルに変換する。
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static ReqGetControlData ToReqSdkIF(DevReqExtGetControlData input)
        {
            // Four request rows: registration, device, the ObtainCondition value and the language
            // code. Any member left out here keeps ReqGetControlData's default.
            string[,] convertStructList = { { "DevReqExtGetControlData.ApplicationRegistration", "ReqGetControlData.ApplicationRegistration" }
                                          , { "DevReqExtGetControlData.DeviceInformation", "ReqGetControlData.DeviceInformation" }
                                          , { "DevReqExtGetControlData.ObtainCondition", "ReqGetControlData.ObtainCondition" }
                                          , { "DevReqExtGetControlData.Langcode", "ReqGetControlData.Langcode" }
            };

            ReqGetControlData output = new ReqGetControlData();
            new CopyValue().CopyTo(false, convertStructList, input, output);
            return output;
        }
        /// <summary>
        /// SequenceLayerのgetcontrol応答モデルからMessageに変換する。
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static DevResExtGetControlData ToResMessage(ResGetControlData input)
        {
            // The response names only Result and SelectionData, with the message type on the left
            // and the input type on the right.
            string[,] convertStructList = { { "DevResExtGetControlData.Result", "ResGetControlData.Result" }
                                          , { "DevResExtGetControlData.SelectionData", "ResGetControlData.SelectionData" }
            };

            DevResExtGetControlData output = new DevResExtGetControlData();
            new CopyValue().CopyTo(true, convertStructList, input, output);
            return output;
        }
    
    }
}
