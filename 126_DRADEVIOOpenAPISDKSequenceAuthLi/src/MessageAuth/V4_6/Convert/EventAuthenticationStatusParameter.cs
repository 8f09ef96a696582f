/*
 * Converts a device status report, DevRptExtAuthenticationStatus, into the SDK's
 * RptAuthenticationStatus. The method lists the seven members to carry and has CopyValue.CopyTo
 * copy them into a newly created target.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_6.Convert
{
    internal class EventAuthenticationStatusParameter
    {
        /// <summary>
        /// The private constructor allows static use only.
        /// </summary>
        private EventAuthenticationStatusParameter()
        {
        }

        /// <summary>
        /// This file has no reverse method, so only the report direction is converted.
        /// </summary>
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptAuthenticationStatusNS.RptAuthenticationStatus ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevRptExtAuthenticationStatusNS.DevRptExtAuthenticationStatus input)
        {
            // The paths are strings, so a renamed member such as theSignedForm must be edited here
            // by hand.
            string[,] conversionTable = new string[,]
            {
                {"DevRptExtAuthenticationStatus.ApplicationRegistration", "RptAuthenticationStatus.ApplicationRegistration"},
                {"DevRptExtAuthenticationStatus.DeviceInformation", "RptAuthenticationStatus.DeviceInformation"},
                {"DevRptExtAuthenticationStatus.NotifyTypeResult", "RptAuthenticationStatus.NotifyTypeResult"},
                {"DevRptExtAuthenticationStatus.Result", "RptAuthenticationStatus.Result"},
                {"DevRptExtAuthenticationStatus.CardType", "RptAuthenticationStatus.CardType"},
                {"DevRptExtAuthenticationStatus.FileName", "RptAuthenticationStatus.FileName"},
                {"DevRptExtAuthenticationStatus.theSignedForm", "RptAuthenticationStatus.theSignedForm"},
            };

            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptAuthenticationStatusNS.RptAuthenticationStatus output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptAuthenticationStatusNS.RptAuthenticationStatus();

            // The flag is false, as in the other message-to-SDK conversions.
            new CopyValue().CopyTo(false, conversionTable, input, output);
            return output;
        }
    }
}
