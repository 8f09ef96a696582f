/*
 * Converts the set-default-application exchange between version 5.0 message types and SDK types.
 * ToReqSdkIF maps DevReqExtSetDefaultApplication onto ReqSetDefaultApplication, and ToResMessage
 * maps ResSetDefaultApplication onto DevResExtSetDefaultApplication. Both methods follow the same
 * steps: fix a table of member-name pairs, create the output, and let CopyValue.CopyTo fill it
 * from the input. The methods share nothing and may run in any order.
 */
using System;
using System.Collections.Generic;

using DRADEVIO.OpenAPISDK.Common;
using DRADEVIO.OpenAPISDK.SequenceContext;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.Convert;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF;

using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetDefaultApplicationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResSetDefaultApplicationNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtSetDefaultApplicationNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtSetDefaultApplicationNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_0.Convert
{
	internal class EventSetDefaultApplicationParameter
	{
		/// <summary>
		/// Private, so the class is used only through its static converters.
		/// </summary>
		private EventSetDefaultApplicationParameter()
		{

		}

		public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetDefaultApplicationNS.ReqSetDefaultApplication ToReqSdkIF (DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtSetDefaultApplicationNS.DevReqExtSetDefaultApplication input)
		{
			// Six rows. DefaultApplicationInfo, Track and Langcode join the common identity
			// members. DefaultApplicationInfo also appears in the get-user-configuration response
			// table.
			string[,] structMember = new string[,]
			{
				{"DevReqExtSetDefaultApplication.ApplicationRegistration", "ReqSetDefaultApplication.ApplicationRegistration"},
				{"DevReqExtSetDefaultApplication.DeviceInformation", "ReqSetDefaultApplication.DeviceInformation"},
				{"DevReqExtSetDefaultApplication.User", "ReqSetDefaultApplication.User"},
				{"DevReqExtSetDefaultApplication.DefaultApplicationInfo", "ReqSetDefaultApplication.DefaultApplicationInfo"},
				{"DevReqExtSetDefaultApplication.Track", "ReqSetDefaultApplication.Track"},
				{"DevReqExtSetDefaultApplication.Langcode", "ReqSetDefaultApplication.Langcode"}
			};

			DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetDefaultApplicationNS.ReqSetDefaultApplication output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetDefaultApplicationNS.ReqSetDefaultApplication();
			CopyValue copy = new CopyValue();
			// False because the output type is named in the second column.
			copy.CopyTo(false, structMember,input, output);

			return output;
		}

		public static DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtSetDefaultApplicationNS.DevResExtSetDefaultApplication ToResMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResSetDefaultApplicationNS.ResSetDefaultApplication input)
		{
			// The response carries Message as well as Result. A member missing from this table is
			// not named to CopyTo.
			string[,] structMember = new string[,]
			{
				{"DevResExtSetDefaultApplication.Result", "ResSetDefaultApplication.Result"},
				{"DevResExtSetDefaultApplication.Message", "ResSetDefaultApplication.Message"}
			};

			DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtSetDefaultApplicationNS.DevResExtSetDefaultApplication output = new DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtSetDefaultApplicationNS.DevResExtSetDefaultApplication();
			CopyValue copy = new CopyValue();
			// True because the output type is named in the first column.
			copy.CopyTo(true, structMember,input, output);

			return output;
		}
	}
}
