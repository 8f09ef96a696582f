/*
 * Converts the control-data exchange between MessageAuth 4.0 interface messages and SDK types.
 * ToReqSdkIF maps four request members, such as ObtainCondition and Langcode, into an SDK
 * ReqGetControlData. ToResMessage maps Result and SelectionData from the SDK response into a
 * DevResExtGetControlData. Each method creates its own output object and table and relies on
 * CopyValue.CopyTo for the transfer.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_0.Convert
{
    internal class EventGetControlDataParameter
    {
        private EventGetControlDataParameter()
        {
        }


        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetControlDataNS.ReqGetControlData ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetControlDataNS.DevReqExtGetControlData input)
        {
            // Each row pairs an interface input path with the same-named SDK output path; there
            // are four rows.
            string[,] classCopyMap = {	/* [I/F]DevReqExtGetControlData	[SDK]ReqGetControlData	*/
					{ "DevReqExtGetControlData.ApplicationRegistration", "ReqGetControlData.ApplicationRegistration" }
					,{ "DevReqExtGetControlData.DeviceInformation", "ReqGetControlData.DeviceInformation" }
					,{ "DevReqExtGetControlData.ObtainCondition", "ReqGetControlData.ObtainCondition" }
					,{ "DevReqExtGetControlData.Langcode", "ReqGetControlData.Langcode" }
				};


            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetControlDataNS.ReqGetControlData output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetControlDataNS.ReqGetControlData();
            // The flag is false for the interface-to-SDK direction.
            new CopyValue().CopyTo(false, classCopyMap, input, output);
            return output;
        }

        public static DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetControlDataNS.DevResExtGetControlData ToResMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetControlDataNS.ResGetControlData input)
        {
            // The response table has two rows, and the interface output type is in the first
            // column even though it is the copy target.
            string[,] classCopyMap = {	/* [SDK]ResGetControlData			[I/F]DevResExtGetControlData	*/
					{ "DevResExtGetControlData.Result", "ResGetControlData.Result" }
					,{ "DevResExtGetControlData.SelectionData", "ResGetControlData.SelectionData" }
				};


            DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetControlDataNS.DevResExtGetControlData output = new DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetControlDataNS.DevResExtGetControlData();
            // True is the flag every SDK-to-interface conversion in these files uses.
            new CopyValue().CopyTo(true, classCopyMap, input, output);
            return output;
        }
    }
}
