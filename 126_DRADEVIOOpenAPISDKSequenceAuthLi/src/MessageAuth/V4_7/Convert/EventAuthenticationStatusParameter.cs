/*
 * Converts a device's authentication-status report, DevRptExtAuthenticationStatus, into the SDK's
 * RptAuthenticationStatus. It passes a seven-row table of same-named property paths to
 * CopyValue.CopyTo, and only this report-to-SDK direction is provided.
 */
using System;
using System.Collections.Generic;

using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_7.Convert;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Convert;


using SdkIF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptAuthenticationStatusNS;
using RsdkIF = DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevRptExtAuthenticationStatusNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_7.Convert
{
    internal class EventAuthenticationStatusParameter
    {
        /// <summary>
        /// Private, so the class is used only through its static method.
        /// </summary>
        private EventAuthenticationStatusParameter()
        {
        }

        /// <summary>
        /// The rows run from ApplicationRegistration to theSignedForm, each with the report type's
        /// path first and the SDK type's path second. The table is rebuilt on every call.
        /// </summary>
        public static SdkIF.RptAuthenticationStatus ToReqSdkIF(
            RsdkIF.DevRptExtAuthenticationStatus input)
        {
            // 対応データを新規作成する
            string[,] conv = new string[,]
            {
                {"DevRptExtAuthenticationStatus.ApplicationRegistration", "RptAuthenticationStatus.ApplicationRegistration"},
                {"DevRptExtAuthenticationStatus.DeviceInformation", "RptAuthenticationStatus.DeviceInformation"},
                {"DevRptExtAuthenticationStatus.NotifyTypeResult", "RptAuthenticationStatus.NotifyTypeResult"},
                {"DevRptExtAuthenticationStatus.Result", "RptAuthenticationStatus.Result"},
                {"DevRptExtAuthenticationStatus.CardType", "RptAuthenticationStatus.CardType"},
                {"DevRptExtAuthenticationStatus.FileName", "RptAuthenticationStatus.FileName"},
                {"DevRptExtAuthenticationStatus.theSignedForm", "RptAuthenticationStatus.theSignedForm"},
            };
            // 実施
            SdkIF.RptAuthenticationStatus output = new SdkIF.RptAuthenticationStatus();
            // False, matching the first column naming the input type; a new
            // RptAuthenticationStatus is returned on each call.
            new CopyValue().CopyTo(false, conv, input, output);
            return output;
        }

    }
}
