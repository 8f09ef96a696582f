/*
 * Converts a DevRptExtNotifySMBFBInfo report into the SDK type RptNotifySMBFBInfo. A five-row name
 * table lists the members to copy, and CopyValue.CopyTo fills a new output object from it. There
 * is one static converter and no response direction.
 */
using System;
using System.Collections.Generic;

using DRADEVIO.OpenAPISDK.Common;
using DRADEVIO.OpenAPISDK.SequenceContext;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.Convert;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF;

using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifySMBFBInfoNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevRptExtNotifySMBFBInfoNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_0.Convert
{
	internal class EventNotifySMBFBInfoParameter
	{
		/// <summary>
		/// Private, so the class is reached only through its static method.
		/// </summary>
		private EventNotifySMBFBInfoParameter()
		{

		}

		public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifySMBFBInfoNS.RptNotifySMBFBInfo ToReqSdkIF (DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevRptExtNotifySMBFBInfoNS.DevRptExtNotifySMBFBInfo input)
		{
			// Beyond the common ApplicationRegistration, DeviceInformation and User rows,
			// CustomAuthValue and HomeDirectories are carried over. Each row names the message
			// member first and the SDK member second.
			string[,] structMember = new string[,]
			{
				{"DevRptExtNotifySMBFBInfo.ApplicationRegistration", "RptNotifySMBFBInfo.ApplicationRegistration"},
				{"DevRptExtNotifySMBFBInfo.DeviceInformation", "RptNotifySMBFBInfo.DeviceInformation"},
				{"DevRptExtNotifySMBFBInfo.User", "RptNotifySMBFBInfo.User"},
				{"DevRptExtNotifySMBFBInfo.CustomAuthValue", "RptNotifySMBFBInfo.CustomAuthValue"},
				{"DevRptExtNotifySMBFBInfo.HomeDirectories", "RptNotifySMBFBInfo.HomeDirectories"}
			};

			DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifySMBFBInfoNS.RptNotifySMBFBInfo output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifySMBFBInfoNS.RptNotifySMBFBInfo();
			CopyValue copy = new CopyValue();
			// False, as for every converter here whose output is the SDK type named in the second
			// column.
			copy.CopyTo(false, structMember,input, output);

			return output;
		}
	}
}
