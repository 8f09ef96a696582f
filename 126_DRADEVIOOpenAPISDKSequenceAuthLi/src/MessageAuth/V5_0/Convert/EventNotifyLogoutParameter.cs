/*
 * Converts the notify-logout exchange between version 5.0 message types and SDK types. ToReqSdkIF
 * maps DevReqExtNotifyLogout onto ReqNotifyLogout, and ToResMessage maps ResNotifyLogout back onto
 * DevResExtNotifyLogout. Each method builds its own name table, creates the output and lets
 * CopyValue.CopyTo fill it. No state is shared between them.
 */
using System;
using System.Collections.Generic;

using DRADEVIO.OpenAPISDK.Common;
using DRADEVIO.OpenAPISDK.SequenceContext;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.Convert;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF;

using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyLogoutNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyLogoutNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtNotifyLogoutNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtNotifyLogoutNS;


namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_0.Convert
{
	internal class EventNotifyLogoutParameter
	{
		/// <summary>
		/// Private, so the class is used only through its static methods.
		/// </summary>
		private EventNotifyLogoutParameter()
		{

		}

		public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyLogoutNS.ReqNotifyLogout ToReqSdkIF (DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtNotifyLogoutNS.DevReqExtNotifyLogout input)
		{
			// Only the three common identity members are carried over: ApplicationRegistration,
			// DeviceInformation and User.
			string[,] structMember = new string[,]
			{
				{"DevReqExtNotifyLogout.ApplicationRegistration", "ReqNotifyLogout.ApplicationRegistration"},
				{"DevReqExtNotifyLogout.DeviceInformation", "ReqNotifyLogout.DeviceInformation"},
				{"DevReqExtNotifyLogout.User", "ReqNotifyLogout.User"}
			};

			DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyLogoutNS.ReqNotifyLogout output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyLogoutNS.ReqNotifyLogout();
			CopyValue copy = new CopyValue();
			// False, since the second column names the SDK output type.
			copy.CopyTo(false, structMember,input, output);

			return output;
		}

		public static DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtNotifyLogoutNS.DevResExtNotifyLogout ToResMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyLogoutNS.ResNotifyLogout input)
		{
			// The response table has a single row, so Result is the only member this method asks
			// CopyTo to fill on the returned message.
			string[,] structMember = new string[,]
			{
				{"DevResExtNotifyLogout.Result", "ResNotifyLogout.Result"}
			};

			DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtNotifyLogoutNS.DevResExtNotifyLogout output = new DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtNotifyLogoutNS.DevResExtNotifyLogout();
			CopyValue copy = new CopyValue();
			// True, since the first column names the message output type.
			copy.CopyTo(true, structMember,input, output);

			return output;
		}
	}
}
