/*
 * Converts the notify-screen-data exchange between version 5.0 message types and SDK types.
 * ToReqSdkIF maps DevReqExtNotifyScreenData onto ReqNotifyScreenData, and ToResMessage maps
 * ResNotifyScreenData back onto DevResExtNotifyScreenData. Each method pairs member names in a
 * table and hands it, with the input and a new output, to CopyValue.CopyTo. The two methods are
 * independent.
 */
using System;
using System.Collections.Generic;

using DRADEVIO.OpenAPISDK.Common;
using DRADEVIO.OpenAPISDK.SequenceContext;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.Convert;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF;

using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyScreenDataNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyScreenDataNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtNotifyScreenDataNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtNotifyScreenDataNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_0.Convert
{
	internal class EventNotifyScreenDataParameter
	{
		/// <summary>
		/// Private, so the class is used only through its static converters.
		/// </summary>
		private EventNotifyScreenDataParameter()
		{

		}

		public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyScreenDataNS.ReqNotifyScreenData ToReqSdkIF (DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtNotifyScreenDataNS.DevReqExtNotifyScreenData input)
		{
			// Unlike most request tables here, this one has no User row. Screen, ControlValueList
			// and Langcode follow ApplicationRegistration and DeviceInformation instead, so a User
			// value on the input is not named to CopyTo.
			string[,] structMember = new string[,]
			{
				{"DevReqExtNotifyScreenData.ApplicationRegistration", "ReqNotifyScreenData.ApplicationRegistration"},
				{"DevReqExtNotifyScreenData.DeviceInformation", "ReqNotifyScreenData.DeviceInformation"},
				{"DevReqExtNotifyScreenData.Screen", "ReqNotifyScreenData.Screen"},
				{"DevReqExtNotifyScreenData.ControlValueList", "ReqNotifyScreenData.ControlValueList"},
				{"DevReqExtNotifyScreenData.Langcode", "ReqNotifyScreenData.Langcode"}
			};

			DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyScreenDataNS.ReqNotifyScreenData output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyScreenDataNS.ReqNotifyScreenData();
			CopyValue copy = new CopyValue();
			// False because the SDK output type appears in the second column.
			copy.CopyTo(false, structMember,input, output);

			return output;
		}

		public static DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtNotifyScreenDataNS.DevResExtNotifyScreenData ToResMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyScreenDataNS.ResNotifyScreenData input)
		{
			// Result is the only member named for the response.
			string[,] structMember = new string[,]
			{
				{"DevResExtNotifyScreenData.Result", "ResNotifyScreenData.Result"}
			};

			DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtNotifyScreenDataNS.DevResExtNotifyScreenData output = new DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtNotifyScreenDataNS.DevResExtNotifyScreenData();
			CopyValue copy = new CopyValue();
			// True because the message output type appears in the first column.
			copy.CopyTo(true, structMember,input, output);

			return output;
		}
	}
}
