/*
 * Converts the return-counter-ticket exchange between version 5.0 message types and SDK types.
 * ToResMessage maps ResReturnCounterTicket onto DevResExtReturnCounterTicket, and ToReqSdkIF maps
 * DevReqExtReturnCounterTicket onto ReqReturnCounterTicket. Each builds a member-name table,
 * creates an empty output and calls CopyValue.CopyTo once to fill it. No state is kept between
 * calls.
 */
using System;
using System.Collections.Generic;

using DRADEVIO.OpenAPISDK.Common;
using DRADEVIO.OpenAPISDK.SequenceContext;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.Convert;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF;

using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqReturnCounterTicketNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResReturnCounterTicketNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtReturnCounterTicketNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtReturnCounterTicketNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_0.Convert
{
	internal class EventReturnCounterTicketParameter
	{
		/// <summary>
		/// Private, so only the static methods are used.
		/// </summary>
		private EventReturnCounterTicketParameter()
		{

		}

		public static DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtReturnCounterTicketNS.DevResExtReturnCounterTicket ToResMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResReturnCounterTicketNS.ResReturnCounterTicket input)
		{
			// The response returns User as well as Result. User is listed first, and the shown
			// code gives that order no meaning.
			string[,] structMember = new string[,]
			{
				{"DevResExtReturnCounterTicket.User", "ResReturnCounterTicket.User"},
				{"DevResExtReturnCounterTicket.Result", "ResReturnCounterTicket.Result"}
			};

			DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtReturnCounterTicketNS.DevResExtReturnCounterTicket output = new DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtReturnCounterTicketNS.DevResExtReturnCounterTicket();
			CopyValue copy = new CopyValue();
			// True, as the first column names the message output type.
			copy.CopyTo(true, structMember,input, output);

			return output;
		}

		public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqReturnCounterTicketNS.ReqReturnCounterTicket ToReqSdkIF (DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtReturnCounterTicketNS.DevReqExtReturnCounterTicket input)
		{
			// NotifyCounterID and CounterTicket join the common ApplicationRegistration,
			// DeviceInformation and User rows. The NotifyCounterID row matches the one in the
			// notify-counter request table.
			string[,] structMember = new string[,]
			{
				{"DevReqExtReturnCounterTicket.ApplicationRegistration", "ReqReturnCounterTicket.ApplicationRegistration"},
				{"DevReqExtReturnCounterTicket.DeviceInformation", "ReqReturnCounterTicket.DeviceInformation"},
				{"DevReqExtReturnCounterTicket.User", "ReqReturnCounterTicket.User"},
				{"DevReqExtReturnCounterTicket.NotifyCounterID", "ReqReturnCounterTicket.NotifyCounterID"},
				{"DevReqExtReturnCounterTicket.CounterTicket", "ReqReturnCounterTicket.CounterTicket"}
			};

			DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqReturnCounterTicketNS.ReqReturnCounterTicket output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqReturnCounterTicketNS.ReqReturnCounterTicket();
			CopyValue copy = new CopyValue();
			// False, as the second column names the SDK output type.
			copy.CopyTo(false, structMember,input, output);

			return output;
		}
	}
}
