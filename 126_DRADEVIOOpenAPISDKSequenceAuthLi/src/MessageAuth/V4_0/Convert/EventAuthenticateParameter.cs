/*
 * Translates the authenticate exchange between MessageAuth 4.0 interface messages and SDK types,
 * in both directions. ToReqSdkIF turns the device's authenticate request into the SDK
 * ReqAuthenticate, and ToResMessage turns the SDK ResAuthenticate into the interface response.
 * Both methods fill a newly constructed output through CopyValue.CopyTo, driven by a table of
 * member paths. The methods share no state, so they can be called independently and in any order.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_0.Convert
{
    internal class EventAuthenticateParameter
    {
        /// <summary>
        /// The private constructor keeps the class static-only, matching the other converters in
        /// this namespace.
        /// </summary>
        private EventAuthenticateParameter()
        {
        }

        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqAuthenticateNS.ReqAuthenticate ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtAuthenticateNS.DevReqExtAuthenticate input)
        {
            // The table has 14 rows. The first column names the DevReqExtAuthenticate (input) path
            // and the second the ReqAuthenticate (output) path, and the member name is the same on
            // both sides, including the lower-case theSignedForm.
            string[,] classCopyMap = {	/* [I/F]DevReqExtAuthenticate	[SDK]ReqAuthenticate	*/
					{ "DevReqExtAuthenticate.Session", "ReqAuthenticate.Session" }
					,{ "DevReqExtAuthenticate.ApplicationRegistration", "ReqAuthenticate.ApplicationRegistration" }
					,{ "DevReqExtAuthenticate.DeviceInformation", "ReqAuthenticate.DeviceInformation" }
					,{ "DevReqExtAuthenticate.User", "ReqAuthenticate.User" }
					,{ "DevReqExtAuthenticate.Langcode", "ReqAuthenticate.Langcode" }
					,{ "DevReqExtAuthenticate.CustomAuthValue", "ReqAuthenticate.CustomAuthValue" }
					,{ "DevReqExtAuthenticate.CustomValue", "ReqAuthenticate.CustomValue" }
					,{ "DevReqExtAuthenticate.AuthenticationDevice", "ReqAuthenticate.AuthenticationDevice" }
					,{ "DevReqExtAuthenticate.FileName", "ReqAuthenticate.FileName" }
					,{ "DevReqExtAuthenticate.theSignedForm", "ReqAuthenticate.theSignedForm" }
					,{ "DevReqExtAuthenticate.AnyParameterList", "ReqAuthenticate.AnyParameterList" }
					,{ "DevReqExtAuthenticate.Screen", "ReqAuthenticate.Screen" }
					,{ "DevReqExtAuthenticate.ExtUserAttributeInfo", "ReqAuthenticate.ExtUserAttributeInfo" }
					,{ "DevReqExtAuthenticate.AuthParameterList", "ReqAuthenticate.AuthParameterList" }
				};


            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqAuthenticateNS.ReqAuthenticate output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqAuthenticateNS.ReqAuthenticate();
            // False is the flag used for the interface-to-SDK direction; the response method below
            // passes true.
            new CopyValue().CopyTo(false, classCopyMap, input, output);
            return output;
        }

        public static DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtAuthenticateNS.DevResExtAuthenticate ToResMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResAuthenticateNS.ResAuthenticate input)
        {
            // Here the first column still names the interface type, which is now the output, and
            // the second names the SDK type, which is now the input. The columns keep to their
            // type's side rather than following the copy direction, so a new row should put the
            // DevResExtAuthenticate path first.
            string[,] classCopyMap = {	/* [SDK]ResAuthenticate				[I/F]DevResExtAuthenticate	*/
					{ "DevResExtAuthenticate.Result", "ResAuthenticate.Result" }
					,{ "DevResExtAuthenticate.ParameterReset", "ResAuthenticate.ParameterReset" }
					,{ "DevResExtAuthenticate.AuthenticationState", "ResAuthenticate.AuthenticationState" }
					,{ "DevResExtAuthenticate.User", "ResAuthenticate.User" }
					,{ "DevResExtAuthenticate.Track", "ResAuthenticate.Track" }
					,{ "DevResExtAuthenticate.Message", "ResAuthenticate.Message" }
					,{ "DevResExtAuthenticate.UserInformation", "ResAuthenticate.UserInformation" }
					,{ "DevResExtAuthenticate.AnyParameterList", "ResAuthenticate.AnyParameterList" }
					,{ "DevResExtAuthenticate.AuthParameterList", "ResAuthenticate.AuthParameterList" }
					,{ "DevResExtAuthenticate.UserDataInfo", "ResAuthenticate.UserDataInfo" }
				};


            DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtAuthenticateNS.DevResExtAuthenticate output = new DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtAuthenticateNS.DevResExtAuthenticate();
            // True is passed, as in every SDK-to-interface conversion in these files, with the SDK
            // object as source and the interface message as target.
            new CopyValue().CopyTo(true, classCopyMap, input, output);
            return output;
        }

    }
}
