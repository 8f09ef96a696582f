/*
 * Converts the function-limitation exchange between MessageAuth 4.0 interface messages and SDK
 * types. ToResMessage copies Result, User and FunctionLimitation from the SDK response into a new
 * interface message. ToReqSdkIF copies the application, device and user members of the device
 * request into a new SDK ReqGetFunctionLimitation. Both methods delegate the transfer to
 * CopyValue.CopyTo, using a table of same-named member paths.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_0.Convert
{
    internal class EventGetFunctionLimitationParameter
    {
        private EventGetFunctionLimitationParameter()
        {
        }

        public static DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetFunctionLimitationNS.DevResExtGetFunctionLimitation ToResMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetFunctionLimitationNS.ResGetFunctionLimitation input)
        {
            // There are three rows, with the DevResExtGetFunctionLimitation output in the first
            // column and the ResGetFunctionLimitation input in the second.
            string[,] classCopyMap = {	/* [SDK]ResGetFunctionLimitation	[I/F]DevResExtGetFunctionLimitation	*/
					{ "DevResExtGetFunctionLimitation.Result", "ResGetFunctionLimitation.Result" }
					,{ "DevResExtGetFunctionLimitation.User", "ResGetFunctionLimitation.User" }
					,{ "DevResExtGetFunctionLimitation.FunctionLimitation", "ResGetFunctionLimitation.FunctionLimitation" }
				};

            DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetFunctionLimitationNS.DevResExtGetFunctionLimitation output = new DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetFunctionLimitationNS.DevResExtGetFunctionLimitation();
            // The flag is true for the SDK-to-interface direction.
            new CopyValue().CopyTo(true, classCopyMap, input, output);
            return output;
        }

        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetFunctionLimitationNS.ReqGetFunctionLimitation ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetFunctionLimitationNS.DevReqExtGetFunctionLimitation input)
        {
            // The request names only ApplicationRegistration, DeviceInformation and User. Unlike
            // the response table, it has no row for FunctionLimitation.
            string[,] classCopyMap = {	/* [I/F]DevReqExtGetFunctionLimitation	[SDK]ReqGetFunctionLimitation	*/
					{ "DevReqExtGetFunctionLimitation.ApplicationRegistration", "ReqGetFunctionLimitation.ApplicationRegistration" }
					,{ "DevReqExtGetFunctionLimitation.DeviceInformation", "ReqGetFunctionLimitation.DeviceInformation" }
					,{ "DevReqExtGetFunctionLimitation.User", "ReqGetFunctionLimitation.User" }
				};

            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetFunctionLimitationNS.ReqGetFunctionLimitation output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetFunctionLimitationNS.ReqGetFunctionLimitation();
            // Passes false because the source is the interface request and the target is the SDK
            // type.
            new CopyValue().CopyTo(false, classCopyMap, input, output);
            return output;
        }
    }
}
