/*
 * Converts a DevRptExtLogoutNotification message into the SDK type RptLogoutNotification. A name
 * table lists the four members to carry over, and CopyValue.CopyTo fills a new output object from
 * it. The class has a single converter, for this direction only.
 */
using System;
using System.Collections.Generic;

using DRADEVIO.OpenAPISDK.Common;
using DRADEVIO.OpenAPISDK.SequenceContext;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.Convert;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF;

using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptLogoutNotificationNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevRptExtLogoutNotificationNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_0.Convert
{
	internal class EventLogoutNotificationParameter
	{
		/// <summary>
		/// Private, so the class is used only through its static method.
		/// </summary>
		private EventLogoutNotificationParameter()
		{

		}

		public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptLogoutNotificationNS.RptLogoutNotification ToReqSdkIF (DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevRptExtLogoutNotificationNS.DevRptExtLogoutNotification input)
		{
			// Rows read message member first and SDK member second. LogoutMethod is the only
			// member beyond the ApplicationRegistration, DeviceInformation and User rows shared
			// with the other report converters.
			string[,] structMember = new string[,]
			{
				{"DevRptExtLogoutNotification.ApplicationRegistration", "RptLogoutNotification.ApplicationRegistration"},
				{"DevRptExtLogoutNotification.DeviceInformation", "RptLogoutNotification.DeviceInformation"},
				{"DevRptExtLogoutNotification.User", "RptLogoutNotification.User"},
				{"DevRptExtLogoutNotification.LogoutMethod", "RptLogoutNotification.LogoutMethod"}
			};

			DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptLogoutNotificationNS.RptLogoutNotification output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptLogoutNotificationNS.RptLogoutNotification();
			CopyValue copy = new CopyValue();
			// False, as in the other message-to-SDK converters, where the second column names the
			// output type.
			copy.CopyTo(false, structMember,input, output);

			return output;
		}
	}
}
