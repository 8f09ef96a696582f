/*
 * Converts a MessageAuth authentication-status report into the Sequence Lib
 * RptAuthenticationStatus. It passes a seven-row name table, the input and a new output object to
 * CopyValue.CopyTo.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptAuthenticationStatusNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevRptExtAuthenticationStatusNS;

/// <summary>
/// Do data structure conversion.
/// </summary>
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_13.Convert
{

    /// <summary>
    /// Convert DevicePramerter
    /// </summary>
    internal class EventAuthenticationStatusParameter
    {
        /// <summary>
        /// Not instantiable.
        /// </summary>
        private EventAuthenticationStatusParameter()
        {
        }

        /// <summary>
        /// conversion of MessageAuth's "Request Parameter" data structure ==> Sequence Lib's "Request Parameter" data structure
        /// </summary>
        /// <param name="input">Request Parameter</param>
        /// <returns>", "Request Parameter"</returns>
        public static RptAuthenticationStatus ToReqSdkIF(DevRptExtAuthenticationStatus input)
        {

            // Rows list the input path first and the output path second, with identical member
            // names. The declared 7 must equal the row count, and because the paths are strings, a
            // misspelled member is not found by the compiler.
            string[,] copyDataList = new string[7, 2] {
                { "DevRptExtAuthenticationStatus.ApplicationRegistration", "RptAuthenticationStatus.ApplicationRegistration" },
                { "DevRptExtAuthenticationStatus.DeviceInformation", "RptAuthenticationStatus.DeviceInformation" },
                { "DevRptExtAuthenticationStatus.NotifyTypeResult", "RptAuthenticationStatus.NotifyTypeResult" },
                { "DevRptExtAuthenticationStatus.Result", "RptAuthenticationStatus.Result" },
                { "DevRptExtAuthenticationStatus.CardType", "RptAuthenticationStatus.CardType" },
                { "DevRptExtAuthenticationStatus.FileName", "RptAuthenticationStatus.FileName" },
                { "DevRptExtAuthenticationStatus.theSignedForm", "RptAuthenticationStatus.theSignedForm" }
            };

            RptAuthenticationStatus outp = new RptAuthenticationStatus();

            CopyValue copyer = new CopyValue();
            // false matches the source-first column order of the table above, the same flag every
            // ToReqSdkIF in this namespace passes.
            copyer.CopyTo(false, copyDataList, input, outp);

            return outp;


        }

       }

}
