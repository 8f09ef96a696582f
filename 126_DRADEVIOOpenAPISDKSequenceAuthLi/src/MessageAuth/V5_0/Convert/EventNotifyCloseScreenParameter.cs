/*
 * Converts a DevRptExtNotifyCloseScreen message into the SDK type RptNotifyCloseScreen. A four-row
 * name table lists the members to carry over, and CopyValue.CopyTo fills a new output object from
 * it. There is one static converter and no response conversion.
 */
using System;
using System.Collections.Generic;

using DRADEVIO.OpenAPISDK.Common;
using DRADEVIO.OpenAPISDK.SequenceContext;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.Convert;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF;

using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifyCloseScreenNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevRptExtNotifyCloseScreenNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_0.Convert
{
	internal class EventNotifyCloseScreenParameter
	{
		/// <summary>
		/// Private, so only the static method is used.
		/// </summary>
		private EventNotifyCloseScreenParameter()
		{

		}

		public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifyCloseScreenNS.RptNotifyCloseScreen ToReqSdkIF (DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevRptExtNotifyCloseScreenNS.DevRptExtNotifyCloseScreen input)
		{
			// CloseInfo is the only member beyond the common ApplicationRegistration,
			// DeviceInformation and User rows. Each row pairs the message name with the SDK name.
			string[,] structMember = new string[,]
			{
				{"DevRptExtNotifyCloseScreen.ApplicationRegistration", "RptNotifyCloseScreen.ApplicationRegistration"},
				{"DevRptExtNotifyCloseScreen.DeviceInformation", "RptNotifyCloseScreen.DeviceInformation"},
				{"DevRptExtNotifyCloseScreen.User", "RptNotifyCloseScreen.User"},
				{"DevRptExtNotifyCloseScreen.CloseInfo", "RptNotifyCloseScreen.CloseInfo"}
			};

			DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifyCloseScreenNS.RptNotifyCloseScreen output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifyCloseScreenNS.RptNotifyCloseScreen();
			CopyValue copy = new CopyValue();
			// False, matching the other converters whose output is the SDK type named in the
			// second column.
			copy.CopyTo(false, structMember,input, output);

			return output;
		}
	}
}
