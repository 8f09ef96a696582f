/*
 * Converts the set-my-panel-info exchange between version 5.0 message types and SDK types.
 * ToReqSdkIF maps DevReqExtSetMyPanelInfo onto ReqSetMyPanelInfo, and ToResMessage maps
 * ResSetMyPanelInfo onto DevResExtSetMyPanelInfo. Each method uses its own name table and a single
 * CopyValue.CopyTo call into a freshly created output. Neither method relies on the other.
 */
using System;
using System.Collections.Generic;

using DRADEVIO.OpenAPISDK.Common;
using DRADEVIO.OpenAPISDK.SequenceContext;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.Convert;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF;

using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetMyPanelInfoNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResSetMyPanelInfoNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtSetMyPanelInfoNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtSetMyPanelInfoNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_0.Convert
{
	internal class EventSetMyPanelInfoParameter
	{
		/// <summary>
		/// Private, so only the static methods are used.
		/// </summary>
		private EventSetMyPanelInfoParameter()
		{

		}

		public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetMyPanelInfoNS.ReqSetMyPanelInfo ToReqSdkIF (DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtSetMyPanelInfoNS.DevReqExtSetMyPanelInfo input)
		{
			// Langcode and MyPanelInfo are carried over alongside the common
			// ApplicationRegistration, DeviceInformation and User rows.
			string[,] structMember = new string[,]
			{
				{"DevReqExtSetMyPanelInfo.ApplicationRegistration", "ReqSetMyPanelInfo.ApplicationRegistration"},
				{"DevReqExtSetMyPanelInfo.DeviceInformation", "ReqSetMyPanelInfo.DeviceInformation"},
				{"DevReqExtSetMyPanelInfo.User", "ReqSetMyPanelInfo.User"},
				{"DevReqExtSetMyPanelInfo.Langcode", "ReqSetMyPanelInfo.Langcode"},
				{"DevReqExtSetMyPanelInfo.MyPanelInfo", "ReqSetMyPanelInfo.MyPanelInfo"}
			};

			DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetMyPanelInfoNS.ReqSetMyPanelInfo output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetMyPanelInfoNS.ReqSetMyPanelInfo();
			CopyValue copy = new CopyValue();
			// False, matching the message-to-SDK direction, where the second column names the
			// output type.
			copy.CopyTo(false, structMember,input, output);

			return output;
		}

		public static DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtSetMyPanelInfoNS.DevResExtSetMyPanelInfo ToResMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResSetMyPanelInfoNS.ResSetMyPanelInfo input)
		{
			// Only Result is named for the response.
			string[,] structMember = new string[,]
			{
				{"DevResExtSetMyPanelInfo.Result", "ResSetMyPanelInfo.Result"}
			};

			DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtSetMyPanelInfoNS.DevResExtSetMyPanelInfo output = new DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtSetMyPanelInfoNS.DevResExtSetMyPanelInfo();
			CopyValue copy = new CopyValue();
			// True, matching the SDK-to-message direction.
			copy.CopyTo(true, structMember,input, output);

			return output;
		}
	}
}
