/*
 * Translates the get-data exchange. An incoming DevReqExtGetData becomes an SDK ReqGetData, and
 * the SDK's ResGetData becomes a DevResExtGetData message. Screen, control values and display
 * settings travel through name tables that CopyValue.CopyTo reads. No state is shared between the
 * two methods.
 */
using System;
using System.Collections.Generic;

using DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF;
using DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtGetDataNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevResExtGetDataNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetDataNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_12.Convert
{
    internal class EventGetDataParameter
    {
        private EventGetDataParameter() { }

        /// <summary>
        /// Six request properties are mapped, including Screen and ControlValueList. These tell the
        /// SDK side which screen and which control values the request refers to.
        /// </summary>
        public static ReqGetData ToReqSdkIF(DevReqExtGetData input)
        {
            string[,] schema =
            {
                // <MP, SDK>
				{ "DevReqExtGetData.ApplicationRegistration", "ReqGetData.ApplicationRegistration" },
				{ "DevReqExtGetData.DeviceInformation", "ReqGetData.DeviceInformation" },
				{ "DevReqExtGetData.Screen", "ReqGetData.Screen" },
				{ "DevReqExtGetData.ControlValueList", "ReqGetData.ControlValueList" },
				{ "DevReqExtGetData.ObtainCondition", "ReqGetData.ObtainCondition" },
				{ "DevReqExtGetData.Langcode", "ReqGetData.Langcode" }
            };
            ReqGetData output = new ReqGetData();
            new CopyValue().CopyTo(false, schema, input, output);
            return output;
        }



        /// <summary>
        /// Response direction, with the SDK object as the source.
        /// </summary>
        public static DevResExtGetData ToResMessage(ResGetData input)
        {
            // Seven response properties are carried back, among them ControlList, DisplayControl
            // and ReturnScreen. Omitting a row leaves that property out of the values handed to
            // CopyTo.
            string[,] schema =
            {
                // <MP, SDK>
				{ "DevResExtGetData.Result", "ResGetData.Result" },
				{ "DevResExtGetData.Type", "ResGetData.Type" },
				{ "DevResExtGetData.Message", "ResGetData.Message" },
				{ "DevResExtGetData.ControlList", "ResGetData.ControlList" },
				{ "DevResExtGetData.OptionalMessageData", "ResGetData.OptionalMessageData" },
				{ "DevResExtGetData.DisplayControl", "ResGetData.DisplayControl" },
				{ "DevResExtGetData.ReturnScreen", "ResGetData.ReturnScreen" }
            };
            DevResExtGetData output = new DevResExtGetData();
            // True because the destination is the MP message type.
            new CopyValue().CopyTo(true, schema, input, output);
            return output;
        }

    }
}
