/*
 * Converts the get-data exchange between the message and sequence layers. ToReqSdkIF maps a
 * DevReqExtGetData request, including the screen and the control values it carries, into a
 * ReqGetData. ToResMessage maps the sequence layer's ResGetData reply back into a
 * DevResExtGetData. Each builds a path table with the message type on the left, creates an empty
 * target and calls CopyValue.CopyTo. The flag is false toward the sequence layer and true toward
 * the message.
 */
using System;
using System.Collections.Generic;

using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtGetDataNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetDataNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevResExtGetDataNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert
{
    class EventGetDataParameter
    {

        private EventGetDataParameter()
        {
        }
        /// <summary>
        /// MessageをシーケンスレイヤのgetData要求モデルに変換する。
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
            public static ReqGetData ToReqSdkIF(DevReqExtGetData input)
        {
            // Six request rows. Screen and ControlValueList sit beside ObtainCondition and
            // Langcode, which the get-control-data request also names.
            string[,] convertStructList = { { "DevReqExtGetData.ApplicationRegistration", "ReqGetData.ApplicationRegistration" }
                                          , { "DevReqExtGetData.DeviceInformation", "ReqGetData.DeviceInformation" }
                                          , { "DevReqExtGetData.Screen", "ReqGetData.Screen" }
                                          , { "DevReqExtGetData.ControlValueList", "ReqGetData.ControlValueList" }
                                          , { "DevReqExtGetData.ObtainCondition", "ReqGetData.ObtainCondition" }
                                          , { "DevReqExtGetData.Langcode", "ReqGetData.Langcode" }
            };

            ReqGetData output = new ReqGetData();
            new CopyValue().CopyTo(false, convertStructList, input, output);
            return output;
        }
        /// <summary>
        /// SequenceLayerのgetData応答モデルからMessageに変換する。
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static DevResExtGetData ToResMessage(ResGetData input)
        {
            // Seven response rows, covering Result, Type, Message, ControlList,
            // OptionalMessageData, DisplayControl and ReturnScreen. A new response member needs
            // its own row here.
            string[,] convertStructList = { { "DevResExtGetData.Result", "ResGetData.Result" }
                                          , { "DevResExtGetData.Type", "ResGetData.Type" }
                                          , { "DevResExtGetData.Message", "ResGetData.Message" }
                                          , { "DevResExtGetData.ControlList", "ResGetData.ControlList" }
                                          , { "DevResExtGetData.OptionalMessageData", "ResGetData.OptionalMessageData" }
                                          , { "DevResExtGetData.DisplayControl", "ResGetData.DisplayControl" }
                                          , { "DevResExtGetData.ReturnScreen", "ResGetData.ReturnScreen" }
            
            };
            DevResExtGetData output = new DevResExtGetData();
            // true, as in every conversion here whose input is the right-column sequence type.
            new CopyValue().CopyTo(true, convertStructList, input, output);
            return output;
        }
    }
}
