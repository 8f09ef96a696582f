/*
 * Converts a close-screen report from the browser-library type into the sequence-auth library
 * type. The one static method builds a table of four paired property paths, creates an empty
 * output, and hands both objects and the table to CopyValue. Calls share no state.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevRptExtNotifyCloseScreenNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifyCloseScreenNS;


namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_2.Convert
{
    /// <summary>
    /// [@ ToReqSdkIF を定義するクラス @]
    /// </summary>
    internal class EventNotifyCloseScreenParameter
    {

        private EventNotifyCloseScreenParameter()
        {
        }

        /// <summary>
        /// [@ DevRptExtNotifyCloseScreenからRptNotifyCloseScreenへ変換 @]
        /// </summary>
        /// <param name="input">入力値</param>
        /// <returns>出力値</returns>
        public static RptNotifyCloseScreen ToReqSdkIF(DevRptExtNotifyCloseScreen input)
        {
            // Each row pairs a property path on the input type (first column) with the same-named
            // path on the output type. A property without a row is not named to the copier.
            string[,] array = new string[,]
                {
                    { "DevRptExtNotifyCloseScreen.ApplicationRegistration", "RptNotifyCloseScreen.ApplicationRegistration" }
                    ,{ "DevRptExtNotifyCloseScreen.DeviceInformation", "RptNotifyCloseScreen.DeviceInformation" }
                    ,{ "DevRptExtNotifyCloseScreen.User", "RptNotifyCloseScreen.User" }
                    ,{ "DevRptExtNotifyCloseScreen.CloseInfo", "RptNotifyCloseScreen.CloseInfo" }
                };
            var output = new RptNotifyCloseScreen();
            var copier = new CopyValue();
            // false goes with this table's input-first column order, as in every ToReqSdkIF in
            // these files.
            copier.CopyTo(false, array, input, output);
            return output;
        }
    }
}
