/*
 * Maps the confirm-connect exchange between MessageAuth 4.0 interface messages and SDK types.
 * ToResMessage turns the SDK response into the interface message, and ToReqSdkIF turns the
 * device's request into the SDK request. Each method builds its own output and a member-path table
 * and delegates the copy to CopyValue.CopyTo. In this class the response method comes before the
 * request method, unlike some sibling converters, but the order has no effect.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_0.Convert
{
    internal class EventConfirmConnectParameter
    {
        private EventConfirmConnectParameter()
        {
        }

        public static DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtConfirmConnectNS.DevResExtConfirmConnect ToResMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResConfirmConnectNS.ResConfirmConnect input)
        {
            // This is the smallest table in these converters, with one row, so Result is the only
            // member named for the response; the first column is the interface output type and the
            // second the SDK input.
            string[,] classCopyMap = {	/* [SDK]ResConfirmConnect			[I/F]DevResExtConfirmConnect	*/
					{ "DevResExtConfirmConnect.Result", "ResConfirmConnect.Result" }
				};

            DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtConfirmConnectNS.DevResExtConfirmConnect output = new DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtConfirmConnectNS.DevResExtConfirmConnect();
            // Passes true for the SDK-to-interface direction, while ToReqSdkIF below passes false.
            new CopyValue().CopyTo(true, classCopyMap, input, output);
            return output;
        }

        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqConfirmConnectNS.ReqConfirmConnect ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtConfirmConnectNS.DevReqExtConfirmConnect input)
        {
            // Only the two identifying members are mapped: ApplicationRegistration and
            // DeviceInformation. These two rows appear at the top of every request table in these
            // files.
            string[,] classCopyMap = {	/* [I/F]DevReqExtConfirmConnect	[SDK]ReqConfirmConnect	*/
					{ "DevReqExtConfirmConnect.ApplicationRegistration", "ReqConfirmConnect.ApplicationRegistration" }
					,{ "DevReqExtConfirmConnect.DeviceInformation", "ReqConfirmConnect.DeviceInformation" }
				};


            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqConfirmConnectNS.ReqConfirmConnect output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqConfirmConnectNS.ReqConfirmConnect();
            new CopyValue().CopyTo(false, classCopyMap, input, output);
            return output;
        }

    }
}
