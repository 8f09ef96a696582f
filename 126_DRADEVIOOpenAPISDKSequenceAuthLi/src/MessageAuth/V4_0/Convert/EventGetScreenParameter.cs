/*
 * Converts the get-screen exchange between MessageAuth 4.0 interface messages and SDK types.
 * ToReqSdkIF maps the application, device, EventInfo and Langcode members into an SDK
 * ReqGetScreen. ToResMessage maps Result, Screen and PreCheck from the SDK response into a
 * DevResExtGetScreen. Both methods build the output fresh and let CopyValue.CopyTo move the
 * values, with a direction flag of false or true respectively.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_0.Convert
{
    internal class EventGetScreenParameter
    {
        private EventGetScreenParameter()
        {
        }

        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetScreenNS.ReqGetScreen ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetScreenNS.DevReqExtGetScreen input)
        {
            // Each of the four rows pairs the interface input path (first column) with the
            // same-named SDK output path (second column).
            string[,] classCopyMap = {	/* [I/F]DevReqExtGetScreen		[SDK]ReqGetScreen	*/
					{ "DevReqExtGetScreen.ApplicationRegistration", "ReqGetScreen.ApplicationRegistration" }
					,{ "DevReqExtGetScreen.DeviceInformation", "ReqGetScreen.DeviceInformation" }
					,{ "DevReqExtGetScreen.EventInfo", "ReqGetScreen.EventInfo" }
					,{ "DevReqExtGetScreen.Langcode", "ReqGetScreen.Langcode" }
				};


            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetScreenNS.ReqGetScreen output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetScreenNS.ReqGetScreen();
            // The flag is false for the interface-to-SDK direction.
            new CopyValue().CopyTo(false, classCopyMap, input, output);
            return output;
        }

        public static DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetScreenNS.DevResExtGetScreen ToResMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetScreenNS.ResGetScreen input)
        {
            // The interface output type is in the first column and the SDK input in the second,
            // the same layout as every response table here; PreCheck is named only on this
            // response side.
            string[,] classCopyMap = {	/* [SDK]ResGetScreen				[I/F]DevResExtGetScreen	*/
					{ "DevResExtGetScreen.Result", "ResGetScreen.Result" }
					,{ "DevResExtGetScreen.Screen", "ResGetScreen.Screen" }
					,{ "DevResExtGetScreen.PreCheck", "ResGetScreen.PreCheck" }
				};


            DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetScreenNS.DevResExtGetScreen output = new DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetScreenNS.DevResExtGetScreen();
            // True is passed for the SDK-to-interface direction.
            new CopyValue().CopyTo(true, classCopyMap, input, output);
            return output;
        }

    }
}
