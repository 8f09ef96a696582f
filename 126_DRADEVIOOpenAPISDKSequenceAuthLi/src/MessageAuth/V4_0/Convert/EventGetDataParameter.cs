/*
 * Converts the get-data exchange between MessageAuth 4.0 interface messages and SDK types.
 * ToReqSdkIF maps six request members, including Screen and ControlValueList, into an SDK
 * ReqGetData. ToResMessage maps seven SDK response members, such as ControlList, DisplayControl
 * and ReturnScreen, into a DevResExtGetData. Each call makes a new output object and a new
 * CopyValue, so nothing is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_0.Convert
{
    internal class EventGetDataParameter
    {
        private EventGetDataParameter()
        {
        }


        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetDataNS.ReqGetData ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetDataNS.DevReqExtGetData input)
        {
            // The first column is the DevReqExtGetData (input) path and the second the ReqGetData
            // (output) path; all six rows use the same member name on both sides.
            string[,] classCopyMap = {	/* [I/F]DevReqExtGetData		[SDK]ReqGetData	*/
					{ "DevReqExtGetData.ApplicationRegistration", "ReqGetData.ApplicationRegistration" }
					,{ "DevReqExtGetData.DeviceInformation", "ReqGetData.DeviceInformation" }
					,{ "DevReqExtGetData.Screen", "ReqGetData.Screen" }
					,{ "DevReqExtGetData.ControlValueList", "ReqGetData.ControlValueList" }
					,{ "DevReqExtGetData.ObtainCondition", "ReqGetData.ObtainCondition" }
					,{ "DevReqExtGetData.Langcode", "ReqGetData.Langcode" }
				};

            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetDataNS.ReqGetData output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetDataNS.ReqGetData();
            // Passes false because the copy runs from interface type to SDK type.
            new CopyValue().CopyTo(false, classCopyMap, input, output);
            return output;
        }

        public static DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetDataNS.DevResExtGetData ToResMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.ResGetData input)
        {
            // This is the largest response table in these converters, with seven rows; the
            // interface output type stays in the first column and the SDK input in the second.
            string[,] classCopyMap = {	/* [SDK]ResGetData					[I/F]DevResExtGetData	*/
					{ "DevResExtGetData.Result", "ResGetData.Result" }
					,{ "DevResExtGetData.Type", "ResGetData.Type" }
					,{ "DevResExtGetData.Message", "ResGetData.Message" }
					,{ "DevResExtGetData.ControlList", "ResGetData.ControlList" }
					,{ "DevResExtGetData.OptionalMessageData", "ResGetData.OptionalMessageData" }
					,{ "DevResExtGetData.DisplayControl", "ResGetData.DisplayControl" }
					,{ "DevResExtGetData.ReturnScreen", "ResGetData.ReturnScreen" }
				};

            DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetDataNS.DevResExtGetData output = new DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetDataNS.DevResExtGetData();
            // True is passed for the SDK-to-interface direction.
            new CopyValue().CopyTo(true, classCopyMap, input, output);
            return output;
        }

    }
}
