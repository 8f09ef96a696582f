/*
 * Translates the authenticate exchange between the MP message types and the SDK types. ToReqSdkIF
 * turns an incoming DevReqExtAuthenticate into a ReqAuthenticate for the SDK side. ToResMessage
 * turns the SDK's ResAuthenticate back into a DevResExtAuthenticate message. Both methods build a
 * "<MP, SDK>" name table, create an empty output, and let CopyValue.CopyTo fill it, so the two
 * directions share no state.
 */
using System;
using System.Collections.Generic;

using DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF;
using DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtAuthenticateNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevResExtAuthenticateNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqAuthenticateNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResAuthenticateNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_12.Convert
{
    /// <summary>
    /// Holds only static converters, and the private constructor prevents instantiation.
    /// </summary>
    internal class EventAuthenticateParameter
    {
        private EventAuthenticateParameter() {}


		/// <summary>
		/// Request direction, MP message to SDK. A new CopyValue is created for each call.
		/// </summary>
		public static ReqAuthenticate ToReqSdkIF(DevReqExtAuthenticate input)
		{
			// Seventeen request properties are listed, all with identical names on both sides,
			// including the lower-case theSignedForm. A property missing from this table is not
			// passed to CopyTo.
			string[,] schema =
			{
				// <MP, SDK>
				{ "DevReqExtAuthenticate.Session", "ReqAuthenticate.Session" },
				{ "DevReqExtAuthenticate.ApplicationRegistration", "ReqAuthenticate.ApplicationRegistration" },
				{ "DevReqExtAuthenticate.DeviceInformation", "ReqAuthenticate.DeviceInformation" },
				{ "DevReqExtAuthenticate.User", "ReqAuthenticate.User" },
				{ "DevReqExtAuthenticate.Langcode", "ReqAuthenticate.Langcode" },
				{ "DevReqExtAuthenticate.CustomAuthValue", "ReqAuthenticate.CustomAuthValue" },
				{ "DevReqExtAuthenticate.CustomValue", "ReqAuthenticate.CustomValue" },
				{ "DevReqExtAuthenticate.AuthenticationDevice", "ReqAuthenticate.AuthenticationDevice" },
				{ "DevReqExtAuthenticate.FileName", "ReqAuthenticate.FileName" },
				{ "DevReqExtAuthenticate.theSignedForm", "ReqAuthenticate.theSignedForm" },
				{ "DevReqExtAuthenticate.AnyParameterList", "ReqAuthenticate.AnyParameterList" },
                { "DevReqExtAuthenticate.Screen", "ReqAuthenticate.Screen" },
                { "DevReqExtAuthenticate.ExtUserAttributeInfo", "ReqAuthenticate.ExtUserAttributeInfo" },
                { "DevReqExtAuthenticate.AuthParameterList", "ReqAuthenticate.AuthParameterList" },
                { "DevReqExtAuthenticate.UserAuthority", "ReqAuthenticate.UserAuthority" },
				{ "DevReqExtAuthenticate.SimpleAuthenticationRequest", "ReqAuthenticate.SimpleAuthenticationRequest" },
				{ "DevReqExtAuthenticate.AuthFromNotCustomizableClient", "ReqAuthenticate.AuthFromNotCustomizableClient" }
            };
			ReqAuthenticate output = new ReqAuthenticate();
			new CopyValue().CopyTo(false, schema, input, output);
			return output;
		}

		/// <summary>
		/// Response direction, SDK result to MP message.
		/// </summary>
		public static DevResExtAuthenticate ToResMessage(ResAuthenticate input)
		{
			// The MP name still sits in the first column even though data now flows from the SDK
			// object, so column order does not follow copy direction.
			string[,] schema =
			{
				// <MP, SDK>
				{ "DevResExtAuthenticate.Result", "ResAuthenticate.Result" },
				{ "DevResExtAuthenticate.ParameterReset", "ResAuthenticate.ParameterReset" },
				{ "DevResExtAuthenticate.AuthenticationState", "ResAuthenticate.AuthenticationState" },
				{ "DevResExtAuthenticate.User", "ResAuthenticate.User" },
				{ "DevResExtAuthenticate.Track", "ResAuthenticate.Track" },
				{ "DevResExtAuthenticate.Message", "ResAuthenticate.Message" },
				{ "DevResExtAuthenticate.UserInformation", "ResAuthenticate.UserInformation" },
				{ "DevResExtAuthenticate.AnyParameterList", "ResAuthenticate.AnyParameterList" },
                { "DevResExtAuthenticate.AuthParameterList", "ResAuthenticate.AuthParameterList" },
                { "DevResExtAuthenticate.UserDataInfo", "ResAuthenticate.UserDataInfo" }
			};
			DevResExtAuthenticate output = new DevResExtAuthenticate();
			// The flag is true here, where the message object is the destination, whereas
			// ToReqSdkIF passes false. Flipping it would change how CopyTo treats the pairs.
			new CopyValue().CopyTo(true, schema, input, output);
			return output;
		}


    }
}
