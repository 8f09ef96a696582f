/*
 * Converts the control-data exchange. ToReqSdkIF maps a DevReqExtGetControlData request to
 * ReqGetControlData, and ToResMessage maps the SDK's ResGetControlData reply to
 * DevResExtGetControlData. The table of paired property paths is the only thing that differs from
 * the other converters in this folder.
 */
using System;
using System.Collections.Generic;

using DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF;
using DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtGetControlDataNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevResExtGetControlDataNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetControlDataNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetControlDataNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_12.Convert
{
    internal class EventGetControlDataParameter
    {
        private EventGetControlDataParameter() { }

        /// <summary>
        /// ObtainCondition and Langcode travel with the identification fields. Any request property
        /// not named in the table is not passed to CopyTo.
        /// </summary>
        public static ReqGetControlData ToReqSdkIF(DevReqExtGetControlData input)
        {
            string[,] schema =
            {
                // <MP, SDK>
				{ "DevReqExtGetControlData.ApplicationRegistration", "ReqGetControlData.ApplicationRegistration" },
				{ "DevReqExtGetControlData.DeviceInformation", "ReqGetControlData.DeviceInformation" },
				{ "DevReqExtGetControlData.ObtainCondition", "ReqGetControlData.ObtainCondition" },
				{ "DevReqExtGetControlData.Langcode", "ReqGetControlData.Langcode" }
            };
            ReqGetControlData output = new ReqGetControlData();
            new CopyValue().CopyTo(false, schema, input, output);
            return output;
        }


        /// <summary>
        /// Only Result and SelectionData are listed, so the response message receives just these
        /// two properties from the SDK object.
        /// </summary>
        public static DevResExtGetControlData ToResMessage(ResGetControlData input)
        {
            string[,] schema =
            {
                // <MP, SDK>
                { "DevResExtGetControlData.Result", "ResGetControlData.Result" },
                { "DevResExtGetControlData.SelectionData", "ResGetControlData.SelectionData" }
            };
            DevResExtGetControlData output = new DevResExtGetControlData();
            // True, since the output is the MP message.
            new CopyValue().CopyTo(true, schema, input, output);
            return output;
        }


    }
}
