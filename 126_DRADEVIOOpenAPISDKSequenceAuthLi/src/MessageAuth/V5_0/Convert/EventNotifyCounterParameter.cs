/*
 * Converts the notify-counter exchange in both directions between version 5.0 message types and
 * SDK interface types. ToReqSdkIF maps the device request DevReqExtNotifyCounter onto
 * ReqNotifyCounter. ToResMessage maps the SDK answer ResNotifyCounter back onto
 * DevResExtNotifyCounter. Both methods work the same way: a fixed table of member-name pairs, a
 * fresh output object, and one CopyValue.CopyTo call that fills it. The methods share no state, so
 * they can be called in any order.
 */
using System;
using System.Collections.Generic;

using DRADEVIO.OpenAPISDK.Common;
using DRADEVIO.OpenAPISDK.SequenceContext;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.Convert;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF;

using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyCounterNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtNotifyCounterNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtNotifyCounterNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_0.Convert
{
	internal class EventNotifyCounterParameter
	{
		/// <summary>
		/// Private, so the class serves only as a holder for its static converters.
		/// </summary>
		private EventNotifyCounterParameter()
		{

		}

		public static DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtNotifyCounterNS.DevResExtNotifyCounter ToResMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyCounterNS.ResNotifyCounter input)
		{
			// The response carries User and NotifyJobInfo back alongside Result. A member added to
			// the response types needs a row here, or it is not named to CopyTo.
			string[,] structMember = new string[,]
			{
				{"DevResExtNotifyCounter.Result", "ResNotifyCounter.Result"},
				{"DevResExtNotifyCounter.User", "ResNotifyCounter.User"},
				{"DevResExtNotifyCounter.NotifyJobInfo", "ResNotifyCounter.NotifyJobInfo"}
			};

			DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtNotifyCounterNS.DevResExtNotifyCounter output = new DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtNotifyCounterNS.DevResExtNotifyCounter();
			CopyValue copy = new CopyValue();
			// True here because the first column names the output type. ToReqSdkIF passes false
			// for the opposite arrangement.
			copy.CopyTo(true, structMember,input, output);

			return output;

		}

		public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ReqNotifyCounter ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtNotifyCounterNS.DevReqExtNotifyCounter input)
		{
			// Seventeen rows, the largest table among these converters. Each row pairs a
			// DevReqExtNotifyCounter member with the ReqNotifyCounter member of the same name. For
			// example, the NotifyCounterID row links DevReqExtNotifyCounter.NotifyCounterID to
			// ReqNotifyCounter.NotifyCounterID. Row order carries no meaning that the shown code
			// relies on.
			string[,] structMember = new string[,]
			{
				{"DevReqExtNotifyCounter.ApplicationRegistration", "ReqNotifyCounter.ApplicationRegistration"},
				{"DevReqExtNotifyCounter.DeviceInformation", "ReqNotifyCounter.DeviceInformation"},
				{"DevReqExtNotifyCounter.User", "ReqNotifyCounter.User"},
				{"DevReqExtNotifyCounter.LargeUser", "ReqNotifyCounter.LargeUser"},
				{"DevReqExtNotifyCounter.ServerDownFlag", "ReqNotifyCounter.ServerDownFlag"},
				{"DevReqExtNotifyCounter.CacheCustomAuthSetting", "ReqNotifyCounter.CacheCustomAuthSetting"},
				{"DevReqExtNotifyCounter.NotifyCounterID", "ReqNotifyCounter.NotifyCounterID"},
				{"DevReqExtNotifyCounter.NotifyJobInfo", "ReqNotifyCounter.NotifyJobInfo"},
				{"DevReqExtNotifyCounter.UnitSize", "ReqNotifyCounter.UnitSize"},
				{"DevReqExtNotifyCounter.Track", "ReqNotifyCounter.Track"},
				{"DevReqExtNotifyCounter.AnyParameterList", "ReqNotifyCounter.AnyParameterList"},
				{"DevReqExtNotifyCounter.UserName", "ReqNotifyCounter.UserName"},
				{"DevReqExtNotifyCounter.FileName", "ReqNotifyCounter.FileName"},
				{"DevReqExtNotifyCounter.Counter", "ReqNotifyCounter.Counter"},
				{"DevReqExtNotifyCounter.Account", "ReqNotifyCounter.Account"},
				{"DevReqExtNotifyCounter.CounterFullFlag", "ReqNotifyCounter.CounterFullFlag"},
				{"DevReqExtNotifyCounter.ExecutionUser","ReqNotifyCounter.ExecutionUser"}
			};

			DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ReqNotifyCounter output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ReqNotifyCounter();
			CopyValue copy = new CopyValue();
			// False because the output type, ReqNotifyCounter, is the one named in the second
			// column.
			copy.CopyTo(false, structMember, input, output);

			return output;
		}
	}
}
