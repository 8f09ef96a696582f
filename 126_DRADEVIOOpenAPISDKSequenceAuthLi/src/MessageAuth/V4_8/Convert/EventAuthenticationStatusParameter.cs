/*
 * Converts a login-status report message from the 4.8 message library into the SDK's
 * RptAuthenticationStatus, in one direction only. Like the other converters, it lists paired
 * member paths, creates an empty target and lets CopyValue.CopyTo fill it from the input.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_8.Convert
{
    /// <summary>
    /// Conversion of a user login condition notice.
    /// </summary>
    internal class EventAuthenticationStatusParameter
    {
        /// <summary>
        /// Non-instantiated.
        /// </summary>
        private EventAuthenticationStatusParameter() { }

        /// <summary>
        /// Conversion of a user login condition notice.
        /// </summary>
        /// <param name="input">The target of conversion</param>
        /// <returns>Conversion data</returns>
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptAuthenticationStatusNS.RptAuthenticationStatus ToReqSdkIF(
            MessageAuth4_8Library.IF.DevRptExtAuthenticationStatusNS.DevRptExtAuthenticationStatus input)
        {
            // Seven rows, each with the message-side path on the left and the same-named SDK path
            // on the right. Members such as CardType, FileName and theSignedForm are carried over
            // only because a row names them.
            string[,] items =
            {
                { "DevRptExtAuthenticationStatus.ApplicationRegistration", "RptAuthenticationStatus.ApplicationRegistration" },
                { "DevRptExtAuthenticationStatus.DeviceInformation", "RptAuthenticationStatus.DeviceInformation" },
                { "DevRptExtAuthenticationStatus.NotifyTypeResult", "RptAuthenticationStatus.NotifyTypeResult" },
                { "DevRptExtAuthenticationStatus.Result", "RptAuthenticationStatus.Result" },
                { "DevRptExtAuthenticationStatus.CardType", "RptAuthenticationStatus.CardType" },
                { "DevRptExtAuthenticationStatus.FileName", "RptAuthenticationStatus.FileName" },
                { "DevRptExtAuthenticationStatus.theSignedForm", "RptAuthenticationStatus.theSignedForm" }
            };

            OpenAPISDK.SequenceAuthLibrary.IF.RptAuthenticationStatusNS.RptAuthenticationStatus outValue = new OpenAPISDK.SequenceAuthLibrary.IF.RptAuthenticationStatusNS.RptAuthenticationStatus();
            // false, the flag used for every message-to-SDK conversion.
            new CopyValue().CopyTo(false, items, input, outValue);

            return outValue;
        }
    }
}
