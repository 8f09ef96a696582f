/*
 * Turns an authentication-status report from the device into the SDK's RptAuthenticationStatus by
 * handing seven listed property pairs and a freshly built output to CopyValue. Only this one-way
 * conversion is provided.
 */
using System;

using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevRptExtAuthenticationStatusNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptAuthenticationStatusNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert
{
    class EventAuthenticationStatusParameter
    {
        /// <summary>
        /// Private constructor; the class exposes only its static converter.
        /// </summary>
        private EventAuthenticationStatusParameter()
        { 
        }
        /// <summary>
        /// Convert from (Dev Rpt Ext Authentication Status) to (Rpt Authentication Status)
        /// </summary>
        /// <param name="input">Dev Rpt Ext Authentication Status</param>
        /// <returns>Rpt Authentication Status</returns>
        public static RptAuthenticationStatus ToReqSdkIF(DevRptExtAuthenticationStatus input)
        {
            // The left column names the device report type as the source and the right column the
            // SDK report. Each row keeps the property name unchanged, and a property left out of
            // this table is not named to the copier.
            string[,] copyItems = new string[,]{
                {"DevRptExtAuthenticationStatus.ApplicationRegistration","RptAuthenticationStatus.ApplicationRegistration"},
                {"DevRptExtAuthenticationStatus.DeviceInformation","RptAuthenticationStatus.DeviceInformation"},
                {"DevRptExtAuthenticationStatus.NotifyTypeResult","RptAuthenticationStatus.NotifyTypeResult"},
                {"DevRptExtAuthenticationStatus.Result","RptAuthenticationStatus.Result"},
                {"DevRptExtAuthenticationStatus.CardType","RptAuthenticationStatus.CardType"},
                {"DevRptExtAuthenticationStatus.FileName","RptAuthenticationStatus.FileName"},
                {"DevRptExtAuthenticationStatus.theSignedForm","RptAuthenticationStatus.theSignedForm"}
            };

            RptAuthenticationStatus output = new RptAuthenticationStatus();

            // Copy all same items in array to output.
            new CopyValue().CopyTo(false, copyItems, input, output);

            // Return output
            return output;
        }
    }
}
