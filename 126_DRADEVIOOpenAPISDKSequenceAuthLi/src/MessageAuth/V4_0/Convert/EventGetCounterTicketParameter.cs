/*
 * Converts the counter-ticket exchange between MessageAuth 4.0 interface messages and SDK types.
 * ToResMessage copies Result, User and CounterTicket from the SDK response into a new interface
 * message. ToReqSdkIF copies five request members into a new SDK ReqGetCounterTicket. Both methods
 * pass a member-path table to CopyValue.CopyTo, with true for the SDK-to-interface path and false
 * for the reverse.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_0.Convert
{
    internal class EventGetCounterTicketParameter
    {
        private EventGetCounterTicketParameter()
        {
        }

        public static DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetCounterTicketNS.DevResExtGetCounterTicket ToResMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetCounterTicketNS.ResGetCounterTicket input)
        {
            // The first column names the DevResExtGetCounterTicket output and the second the
            // ResGetCounterTicket input, and all three rows match by name.
            string[,] classCopyMap = {	/* [SDK]ResGetCounterTicket			[I/F]DevResExtGetCounterTicket	*/
					{ "DevResExtGetCounterTicket.Result", "ResGetCounterTicket.Result" }
					,{ "DevResExtGetCounterTicket.User", "ResGetCounterTicket.User" }
					,{ "DevResExtGetCounterTicket.CounterTicket", "ResGetCounterTicket.CounterTicket" }
				};

            DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetCounterTicketNS.DevResExtGetCounterTicket output = new DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetCounterTicketNS.DevResExtGetCounterTicket();
            // True is passed for the SDK-to-interface direction.
            new CopyValue().CopyTo(true, classCopyMap, input, output);
            return output;
        }

        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetCounterTicketNS.ReqGetCounterTicket ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetCounterTicketNS.DevReqExtGetCounterTicket input)
        {
            // The member spelled ReqestCounterInfo appears the same way in both columns, so the
            // table must use that exact spelling to match the member name in both types.
            string[,] classCopyMap = {	/* [I/F]DevReqExtGetCounterTicket	[SDK]ReqGetCounterTicket	*/
					{ "DevReqExtGetCounterTicket.ApplicationRegistration", "ReqGetCounterTicket.ApplicationRegistration" }
					,{ "DevReqExtGetCounterTicket.DeviceInformation", "ReqGetCounterTicket.DeviceInformation" }
					,{ "DevReqExtGetCounterTicket.User", "ReqGetCounterTicket.User" }
					,{ "DevReqExtGetCounterTicket.ReqestCounterInfo", "ReqGetCounterTicket.ReqestCounterInfo" }
					,{ "DevReqExtGetCounterTicket.RequestAccountInfo", "ReqGetCounterTicket.RequestAccountInfo" }
				};

            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetCounterTicketNS.ReqGetCounterTicket output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetCounterTicketNS.ReqGetCounterTicket();
            // The flag is false for the interface-to-SDK direction.
            new CopyValue().CopyTo(false, classCopyMap, input, output);
            return output;
        }

    }
}
