/*
 * Turns an authentication-status report from the MP message type DevRptExtAuthenticationStatus
 * into the SDK's RptAuthenticationStatus. A name table is handed to CopyValue.CopyTo, which fills
 * a new output object.
 */
using System;
using System.Collections.Generic;

using DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF;
using DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevRptExtAuthenticationStatusNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptAuthenticationStatusNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_12.Convert
{
    internal class EventAuthenticationStatusParameter
    {
        private EventAuthenticationStatusParameter() {}


        /// <summary>
        /// Only the inbound direction is shown, and it is named ToReqSdkIF even though the types
        /// are reports.
        /// </summary>
        public static RptAuthenticationStatus ToReqSdkIF(DevRptExtAuthenticationStatus input)
        {
            // Seven properties are mapped one to one under the same names, including
            // theSignedForm.
            string[,] schema =
            {
                // <MP, SDK>
				{ "DevRptExtAuthenticationStatus.ApplicationRegistration", "RptAuthenticationStatus.ApplicationRegistration" },
				{ "DevRptExtAuthenticationStatus.DeviceInformation", "RptAuthenticationStatus.DeviceInformation" },
				{ "DevRptExtAuthenticationStatus.NotifyTypeResult", "RptAuthenticationStatus.NotifyTypeResult" },
				{ "DevRptExtAuthenticationStatus.Result", "RptAuthenticationStatus.Result" },
				{ "DevRptExtAuthenticationStatus.CardType", "RptAuthenticationStatus.CardType" },
				{ "DevRptExtAuthenticationStatus.FileName", "RptAuthenticationStatus.FileName" },
				{ "DevRptExtAuthenticationStatus.theSignedForm", "RptAuthenticationStatus.theSignedForm" }
            };
            RptAuthenticationStatus output = new RptAuthenticationStatus();
            // False, matching the other converters whose destination is the SDK type.
            new CopyValue().CopyTo(false, schema, input, output);
            return output;
        }

    }
}
