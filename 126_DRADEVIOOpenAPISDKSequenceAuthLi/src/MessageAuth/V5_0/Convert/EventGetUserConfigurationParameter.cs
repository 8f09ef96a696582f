/*
 * Converts the get-user-configuration exchange between the version 5.0 message types and the SDK
 * interface types. ToReqSdkIF turns an incoming DevReqExtGetUserConfiguration into a
 * ReqGetUserConfiguration, and ToResMessage turns a ResGetUserConfiguration into a
 * DevResExtGetUserConfiguration. Each method builds a two-column table of member names, creates an
 * empty output object and passes the table, the input and the output to CopyValue.CopyTo, which
 * fills the output. No state is kept between calls, and neither method depends on the other having
 * run.
 */
using System;
using System.Collections.Generic;

using DRADEVIO.OpenAPISDK.Common;
using DRADEVIO.OpenAPISDK.SequenceContext;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.Convert;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF;

using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserConfigurationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserConfigurationNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtGetUserConfigurationNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtGetUserConfigurationNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_0.Convert
{
	internal class EventGetUserConfigurationParameter
	{
		/// <summary>
		/// Private, so the class is reached only through its static converters.
		/// </summary>
		private EventGetUserConfigurationParameter()
		{

		}

		public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserConfigurationNS.ReqGetUserConfiguration ToReqSdkIF (DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtGetUserConfigurationNS.DevReqExtGetUserConfiguration input)
		{
			// Each row pairs a message member (first column) with the SDK member of the same name
			// (second column). A member not listed here is not named to CopyTo, so a field added
			// to both types needs a row here as well.
			string[,] structMember = new string[,]
			{
				{"DevReqExtGetUserConfiguration.ApplicationRegistration", "ReqGetUserConfiguration.ApplicationRegistration"},
				{"DevReqExtGetUserConfiguration.DeviceInformation", "ReqGetUserConfiguration.DeviceInformation"},
				{"DevReqExtGetUserConfiguration.User", "ReqGetUserConfiguration.User"},
				{"DevReqExtGetUserConfiguration.Track", "ReqGetUserConfiguration.Track"}
			};

			DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserConfigurationNS.ReqGetUserConfiguration output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserConfigurationNS.ReqGetUserConfiguration();
			CopyValue copy = new CopyValue();
			// The flag is false here, where the second column names the output type. ToResMessage
			// passes true, where the first column names it.
			copy.CopyTo(false, structMember,input, output);

			return output;
		}

		public static DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtGetUserConfigurationNS.DevResExtGetUserConfiguration ToResMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserConfigurationNS.ResGetUserConfiguration input)
		{
			// Three response members go back to the device: Result, DefaultApplicationInfo and
			// MyPanelInfo.
			string[,] structMember = new string[,]
			{
				{"DevResExtGetUserConfiguration.Result", "ResGetUserConfiguration.Result"},
				{"DevResExtGetUserConfiguration.DefaultApplicationInfo", "ResGetUserConfiguration.DefaultApplicationInfo"},
				{"DevResExtGetUserConfiguration.MyPanelInfo", "ResGetUserConfiguration.MyPanelInfo"}
			};

			DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtGetUserConfigurationNS.DevResExtGetUserConfiguration output = new DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtGetUserConfigurationNS.DevResExtGetUserConfiguration();
			CopyValue copy = new CopyValue();
			copy.CopyTo(true, structMember,input, output);

			return output;
		}
	}
}
