/*
 * Converts the device's authentication-status report from its MessageAuth 4.0 interface type into
 * the SDK RptAuthenticationStatus. A table of seven same-named member paths is handed with a fresh
 * output object to CopyValue.CopyTo, which does the transfer. There is only one direction here,
 * since no conversion back to an interface message exists in this class.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_0.Convert
{
    internal class EventAuthenticationStatusParameter
    {
        private EventAuthenticationStatusParameter()
        {
        }

        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptAuthenticationStatusNS.RptAuthenticationStatus ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevRptExtAuthenticationStatusNS.DevRptExtAuthenticationStatus input)
        {
            // The first column is the interface (input) path and the second the SDK (output) path;
            // every row maps a member onto the same name, so a renamed member needs the change in
            // both columns.
            string[,] classCopyMap = {	/* [I/F]DevRptExtAuthenticationStatus	[SDK]RptAuthenticationStatus	*/
					{ "DevRptExtAuthenticationStatus.ApplicationRegistration", "RptAuthenticationStatus.ApplicationRegistration" }
					,{ "DevRptExtAuthenticationStatus.DeviceInformation", "RptAuthenticationStatus.DeviceInformation" }
					,{ "DevRptExtAuthenticationStatus.NotifyTypeResult", "RptAuthenticationStatus.NotifyTypeResult" }
					,{ "DevRptExtAuthenticationStatus.Result", "RptAuthenticationStatus.Result" }
					,{ "DevRptExtAuthenticationStatus.CardType", "RptAuthenticationStatus.CardType" }
					,{ "DevRptExtAuthenticationStatus.FileName", "RptAuthenticationStatus.FileName" }
					,{ "DevRptExtAuthenticationStatus.theSignedForm", "RptAuthenticationStatus.theSignedForm" }
				};


            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptAuthenticationStatusNS.RptAuthenticationStatus output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptAuthenticationStatusNS.RptAuthenticationStatus();
            // The flag is false, which matches the interface-to-SDK direction used by the other
            // ToReqSdkIF methods.
            new CopyValue().CopyTo(false, classCopyMap, input, output);
            return output;
        }

    }
}
