/*
 * Converts a library-side close-screen report, DevRptExtNotifyCloseScreen, into the SDK-side
 * RptNotifyCloseScreen, in one direction only. A four-row path table ending in CloseInfo is
 * handed, with the source and a new target, to CopyValue.CopyTo.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_10.Convert
{
    /// <summary>
    /// tHøÊêðÂ·é×ÉgpÈèCxgóMæà
    /// </summary>
    internal class EventNotifyCloseScreenParameter
    {
        #region RRN[^

        /// <summary>
        /// RRN[^ðìê»µÜ·B
        /// </summary>
        private EventNotifyCloseScreenParameter()
        {
        }

        #endregion

        #region ³ÇÁZbsASws

        /// <summary>
        /// OBAPIAv¬Ó®®¯ÊÉÏ··éB
        /// </summary>
        /// <param name="input">OBAPIAv¬Ó®®¯ÊÅÑoµ³êéê</param>
        /// <returns>ÏÀµÆÈétH[}bgÌIuWFNg</returns>
        public static RptNotifyCloseScreenNS.RptNotifyCloseScreen ToReqSdkIF(MessageAuth4_10Library.IF.DevRptExtNotifyCloseScreenNS.DevRptExtNotifyCloseScreen input)
        {
            // A mistyped path still compiles, so check each string against the property it names:
            // the first column is on the library-side type, the second on the SDK-side type.
            string[,] copyInfo =
                {
                    {
                        "DevRptExtNotifyCloseScreen.ApplicationRegistration",
                        "RptNotifyCloseScreen.ApplicationRegistration"
                    },
                    {
                        "DevRptExtNotifyCloseScreen.DeviceInformation",
                        "RptNotifyCloseScreen.DeviceInformation"
                    },
                    {
                        "DevRptExtNotifyCloseScreen.User",
                        "RptNotifyCloseScreen.User"
                    },
                    {
                        "DevRptExtNotifyCloseScreen.CloseInfo",
                        "RptNotifyCloseScreen.CloseInfo"
                    },
                }
            ;

            // A fresh top-level target is created for each call.
            var result = new RptNotifyCloseScreenNS.RptNotifyCloseScreen();

            CopyValue copyValueClass = new CopyValue();
            // The source is the library-side report, so the flag is false.
            copyValueClass.CopyTo(false, copyInfo, input, result);

            return result;
        }

        #endregion
    }
}
