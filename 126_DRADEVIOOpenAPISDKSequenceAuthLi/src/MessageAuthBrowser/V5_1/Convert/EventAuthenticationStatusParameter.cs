/*
 * Converts a DevRptExtAuthenticationStatus into an RptAuthenticationStatus. It pairs seven
 * property names in a table and gives that table, the input and a new output object to
 * CopyValue.CopyTo. Only this one direction is provided, so there is no ToResMessage here.
 */
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevRptExtAuthenticationStatusNS;

using DevRptExtAuthenticationStatus = DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevRptExtAuthenticationStatusNS.DevRptExtAuthenticationStatus;
using RptAuthenticationStatus = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptAuthenticationStatusNS.RptAuthenticationStatus;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_1.Convert
{
    class EventAuthenticationStatusParameter
    {
        /// <summary>
        /// The private constructor keeps the class from being instantiated.
        /// </summary>
        private EventAuthenticationStatusParameter()
        {
        }

        /// <summary>
        /// Returns a report type, not a request type, yet follows the ToReqSdkIF shape and passes
        /// false like the other message-to-SDK conversions.
        /// </summary>
        public static RptAuthenticationStatus ToReqSdkIF(DevRptExtAuthenticationStatus input)
        {
            // Seven rows with the message type first; each property keeps the same name on both
            // sides.
            string[,] map = new string[,] {
                { "DevRptExtAuthenticationStatus.ApplicationRegistration", "RptAuthenticationStatus.ApplicationRegistration" },
                { "DevRptExtAuthenticationStatus.DeviceInformation", "RptAuthenticationStatus.DeviceInformation" },
                { "DevRptExtAuthenticationStatus.NotifyTypeResult", "RptAuthenticationStatus.NotifyTypeResult" },
                { "DevRptExtAuthenticationStatus.Result", "RptAuthenticationStatus.Result" },
                { "DevRptExtAuthenticationStatus.CardType", "RptAuthenticationStatus.CardType" },
                { "DevRptExtAuthenticationStatus.FileName", "RptAuthenticationStatus.FileName" },
                { "DevRptExtAuthenticationStatus.theSignedForm", "RptAuthenticationStatus.theSignedForm" },
            };

            var output = new RptAuthenticationStatus();
            new CopyValue().CopyTo(false, map, input, output);
            return output;
        }
    }
}
