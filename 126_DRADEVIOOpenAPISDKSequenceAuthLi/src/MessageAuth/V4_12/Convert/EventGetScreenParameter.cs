/*
 * Converts the get-screen exchange. The SDK's ResGetScreen becomes a DevResExtGetScreen message,
 * and an incoming DevReqExtGetScreen becomes a ReqGetScreen. Each direction uses a "<MP, SDK>"
 * table with CopyValue.CopyTo and fills a new output object.
 */
using System;
using System.Collections.Generic;

using DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF;
using DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtGetScreenNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevResExtGetScreenNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetScreenNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetScreenNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_12.Convert
{
    internal class EventGetScreenParameter
    {
        private EventGetScreenParameter() { }



        /// <summary>
        /// Result, Screen and PreCheck are copied into the message.
        /// </summary>
        public static DevResExtGetScreen ToResMessage(ResGetScreen input)
        {
            string[,] schema =
            {
                // <MP, SDK>
				{ "DevResExtGetScreen.Result", "ResGetScreen.Result" },
				{ "DevResExtGetScreen.Screen", "ResGetScreen.Screen" },
				{ "DevResExtGetScreen.PreCheck", "ResGetScreen.PreCheck" }
            };
            DevResExtGetScreen output = new DevResExtGetScreen();
            new CopyValue().CopyTo(true, schema, input, output);
            return output;
        }

		/// <summary>
		/// EventInfo and Langcode are forwarded with the identification fields.
		/// </summary>
		public static ReqGetScreen ToReqSdkIF(DevReqExtGetScreen input)
		{
			string[,] schema =
			{
				// <MP, SDK>
				{ "DevReqExtGetScreen.ApplicationRegistration", "ReqGetScreen.ApplicationRegistration" },
				{ "DevReqExtGetScreen.DeviceInformation", "ReqGetScreen.DeviceInformation" },
				{ "DevReqExtGetScreen.EventInfo", "ReqGetScreen.EventInfo" },
				{ "DevReqExtGetScreen.Langcode", "ReqGetScreen.Langcode" }
			};
			ReqGetScreen output = new ReqGetScreen();
			// False here and true in ToResMessage, following which side is the destination.
			new CopyValue().CopyTo(false, schema, input, output);
			return output;
		}
    }
}
