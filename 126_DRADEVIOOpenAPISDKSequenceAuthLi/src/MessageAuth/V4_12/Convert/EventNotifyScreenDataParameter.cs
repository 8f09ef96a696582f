/*
 * Converts the screen-data exchange between the version 4.12 device messages and the SDK types.
 * ToReqSdkIF copies the screen, control values and language code into a new SDK request.
 * ToResMessage copies only Result into a new device response. Both conversions run through
 * CopyValue.CopyTo using string tables of member paths.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyScreenDataNS;
using msgDevReq = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtNotifyScreenDataNS;
using msgDevRes = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevResExtNotifyScreenDataNS;
using sdkRes = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyScreenDataNS;


namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_12.Convert
{
    class EventNotifyScreenDataParameter
    {
        private EventNotifyScreenDataParameter(
            )
        {
        }

        public static ReqNotifyScreenData ToReqSdkIF(msgDevReq::DevReqExtNotifyScreenData input)
        {
            ReqNotifyScreenData output = new ReqNotifyScreenData();
            // This table lists no User member, unlike most request tables in these converters, so
            // only the five named members are mapped. Langcode keeps the same casing on both
            // sides.
            var maps = new string[,]
            {
                {"DevReqExtNotifyScreenData.ApplicationRegistration"  , "ReqNotifyScreenData.ApplicationRegistration"},
                {"DevReqExtNotifyScreenData.DeviceInformation"  , "ReqNotifyScreenData.DeviceInformation"},
                {"DevReqExtNotifyScreenData.Screen"  , "ReqNotifyScreenData.Screen"},
                {"DevReqExtNotifyScreenData.ControlValueList"  , "ReqNotifyScreenData.ControlValueList"},
                {"DevReqExtNotifyScreenData.Langcode"  , "ReqNotifyScreenData.Langcode"},
            };
            new CopyValue().CopyTo(false, maps, input, output);
            return output;
        }

        /// <summary>
        /// Builds the device response from the SDK response's Result alone.
        /// </summary>
        public static msgDevRes::DevResExtNotifyScreenData ToResMessage(sdkRes::ResNotifyScreenData input)
        {
            msgDevRes::DevResExtNotifyScreenData output = new msgDevRes::DevResExtNotifyScreenData();
            var maps = new string[,]
            {
                  { "DevResExtNotifyScreenData.Result","ResNotifyScreenData.Result"},
            };
            // The flag is true because the device response is the output, which matches the left
            // column.
            new CopyValue().CopyTo(true, maps, input, output);
            return output;
        }


    }


}
