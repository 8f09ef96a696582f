/*
 * Maps the account-map exchange. Incoming DevReqExtGetAccountMap requests become ReqGetAccountMap,
 * and the SDK's ResGetAccountMap results become DevResExtGetAccountMap messages. Each direction
 * builds a name table and fills a new output through CopyValue.CopyTo, with a flag telling which
 * side is written.
 */
using System;
using System.Collections.Generic;

using DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF;
using DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtGetAccountMapNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevResExtGetAccountMapNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetAccountMapNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetAccountMapNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_12.Convert
{
    internal class EventGetAccountMapParameter
    {
        private EventGetAccountMapParameter() { }

		/// <summary>
		/// Besides the identification fields, AccountMapType and FaxMapRequest are forwarded so the
		/// SDK side sees which map is requested.
		/// </summary>
		public static ReqGetAccountMap ToReqSdkIF(DevReqExtGetAccountMap input)
		{
			string[,] schema =
			{
				// <MP, SDK>
				{ "DevReqExtGetAccountMap.ApplicationRegistration", "ReqGetAccountMap.ApplicationRegistration" },
				{ "DevReqExtGetAccountMap.DeviceInformation", "ReqGetAccountMap.DeviceInformation" },
				{ "DevReqExtGetAccountMap.User", "ReqGetAccountMap.User" },
				{ "DevReqExtGetAccountMap.AccountMapType", "ReqGetAccountMap.AccountMapType" },
				{ "DevReqExtGetAccountMap.FaxMapRequest", "ReqGetAccountMap.FaxMapRequest" }
			};
			ReqGetAccountMap output = new ReqGetAccountMap();
			new CopyValue().CopyTo(false, schema, input, output);
			return output;
		}

		/// <summary>
		/// AccountMapType appears in both the request and response tables, so the type is carried
		/// back alongside the AccountMap itself.
		/// </summary>
		public static DevResExtGetAccountMap ToResMessage(ResGetAccountMap input)
		{
			string[,] schema =
			{
				// <MP, SDK>
				{ "DevResExtGetAccountMap.Result", "ResGetAccountMap.Result" },
				{ "DevResExtGetAccountMap.AccountMapType", "ResGetAccountMap.AccountMapType" },
				{ "DevResExtGetAccountMap.AccountMap", "ResGetAccountMap.AccountMap" }
			};
			DevResExtGetAccountMap output = new DevResExtGetAccountMap();
			// True because the message object is the destination here.
			new CopyValue().CopyTo(true, schema, input, output);
			return output;
		}

    }
}
