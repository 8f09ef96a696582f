/*
 * Converts the message library's DevRptExtAuthenticationStatus report into the SDK's
 * RptAuthenticationStatus. The method has no reverse direction and keeps no state. It builds a
 * name-pair table and a new output object, and CopyValue.CopyTo does the copying.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_9.Convert
{
    internal class EventAuthenticationStatusParameter
    {
        private EventAuthenticationStatusParameter() { }

        public static IF.RptAuthenticationStatusNS.RptAuthenticationStatus ToReqSdkIF(MessageAuthBrowser4_9Library.IF.DevRptExtAuthenticationStatusNS.DevRptExtAuthenticationStatus input)
        {
            // Seven same-named members are mapped, with the input type in the left column;
            // NotifyTypeResult and Result are listed as separate rows.
            string[,] pairs = 
            {
                {"DevRptExtAuthenticationStatus.ApplicationRegistration","RptAuthenticationStatus.ApplicationRegistration"},
                {"DevRptExtAuthenticationStatus.DeviceInformation","RptAuthenticationStatus.DeviceInformation"},
                {"DevRptExtAuthenticationStatus.NotifyTypeResult","RptAuthenticationStatus.NotifyTypeResult"},
                {"DevRptExtAuthenticationStatus.Result","RptAuthenticationStatus.Result"},
                {"DevRptExtAuthenticationStatus.CardType","RptAuthenticationStatus.CardType"},
                {"DevRptExtAuthenticationStatus.FileName","RptAuthenticationStatus.FileName"},
                {"DevRptExtAuthenticationStatus.theSignedForm","RptAuthenticationStatus.theSignedForm"},
            };

            var output = new IF.RptAuthenticationStatusNS.RptAuthenticationStatus();

            CopyValue cp = new CopyValue();
            // False is passed for this input-first table.
            cp.CopyTo(false, pairs, input, output);

            return output;
        }
    }
}
