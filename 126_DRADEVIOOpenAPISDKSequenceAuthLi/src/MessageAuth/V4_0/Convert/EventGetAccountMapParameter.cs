/*
 * Converts the account-map exchange between MessageAuth 4.0 interface messages and SDK types.
 * ToReqSdkIF copies five request members, including AccountMapType and FaxMapRequest, into an SDK
 * ReqGetAccountMap. ToResMessage copies three response members back into a DevResExtGetAccountMap.
 * Both methods build the output fresh and delegate to CopyValue.CopyTo, with the copy direction
 * flag set by the direction of the conversion.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_0.Convert
{
    internal class EventGetAccountMapParameter
    {
        private EventGetAccountMapParameter()
        {
        }

        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetAccountMapNS.ReqGetAccountMap ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetAccountMapNS.DevReqExtGetAccountMap input)
        {
            // The first column is the DevReqExtGetAccountMap (input) path and the second the
            // ReqGetAccountMap (output) path, with five rows of identical member names.
            string[,] classCopyMap = {	/* [I/F]DevReqExtGetAccountMap	[SDK]ReqGetAccountMap	*/
					{ "DevReqExtGetAccountMap.ApplicationRegistration", "ReqGetAccountMap.ApplicationRegistration" }
					,{ "DevReqExtGetAccountMap.DeviceInformation", "ReqGetAccountMap.DeviceInformation" }
					,{ "DevReqExtGetAccountMap.User", "ReqGetAccountMap.User" }
					,{ "DevReqExtGetAccountMap.AccountMapType", "ReqGetAccountMap.AccountMapType" }
					,{ "DevReqExtGetAccountMap.FaxMapRequest", "ReqGetAccountMap.FaxMapRequest" }
				};

            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetAccountMapNS.ReqGetAccountMap output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetAccountMapNS.ReqGetAccountMap();
            // The flag is false because this call copies from an interface type into an SDK type.
            new CopyValue().CopyTo(false, classCopyMap, input, output);
            return output;
        }

        public static DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetAccountMapNS.DevResExtGetAccountMap ToResMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetAccountMapNS.ResGetAccountMap input)
        {
            // AccountMapType appears in both the request table and this response table, so it is
            // named in both directions; as in every response table here, the interface type (the
            // output) is in the first column.
            string[,] classCopyMap = {	/* [SDK]ResGetAccountMap			[I/F]DevResExtGetAccountMap	*/
					{ "DevResExtGetAccountMap.Result", "ResGetAccountMap.Result" }
					,{ "DevResExtGetAccountMap.AccountMapType", "ResGetAccountMap.AccountMapType" }
					,{ "DevResExtGetAccountMap.AccountMap", "ResGetAccountMap.AccountMap" }
				};

            DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetAccountMapNS.DevResExtGetAccountMap output = new DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetAccountMapNS.DevResExtGetAccountMap();
            // True is passed because the source is the SDK response and the target is the
            // interface message.
            new CopyValue().CopyTo(true, classCopyMap, input, output);
            return output;
        }

    }
}
