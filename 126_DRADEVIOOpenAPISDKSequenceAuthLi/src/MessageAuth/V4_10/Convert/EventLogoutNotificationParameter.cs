/*
 * Converts a library-side logout-notification report, DevRptExtLogoutNotification, into the
 * SDK-side RptLogoutNotification, in one direction only, by listing four member pairs and passing
 * them, the source and a new target to CopyValue.CopyTo.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_10.Convert
{
    /// <summary>
    /// Cxgóµæà
    /// </summary>
    internal class EventLogoutNotificationParameter
    {
        #region RRN[^

        /// <summary>
        /// RRN[^ðìê»µÜ·B
        /// </summary>
        private EventLogoutNotificationParameter()
        {
        }

        #endregion

        #region ³ÇÁZbsASws

        /// <summary>
        /// OBAPIAv¬Ó®®¯ÊÉÏ··éB
        /// </summary>
        /// <param name="input">OBAPIAv¬Ó®®¯ÊÅÑoµ³êéê</param>
        /// <returns>ÏÀµÆÈétH[}bgÌIuWFNg</returns>
        public static RptLogoutNotificationNS.RptLogoutNotification ToReqSdkIF(MessageAuth4_10Library.IF.DevRptExtLogoutNotificationNS.DevRptExtLogoutNotification input)
        {
            // Rows put the library-side source path first and the SDK-side target path second, and
            // both end in the same property name. A member added to both types needs a new row
            // before CopyTo is told about it.
            string[,] copyInfo =
                {
                    {
                        "DevRptExtLogoutNotification.ApplicationRegistration",
                        "RptLogoutNotification.ApplicationRegistration"
                    },
                    {
                        "DevRptExtLogoutNotification.DeviceInformation",
                        "RptLogoutNotification.DeviceInformation"
                    },
                    {
                        "DevRptExtLogoutNotification.User",
                        "RptLogoutNotification.User"
                    },
                    {
                        "DevRptExtLogoutNotification.LogoutMethod",
                        "RptLogoutNotification.LogoutMethod"
                    },
                }
            ;

            var result = new RptLogoutNotificationNS.RptLogoutNotification();

            CopyValue copyValueClass = new CopyValue();
            // The flag is false, as in every library-to-SDK conversion in these files.
            copyValueClass.CopyTo(false, copyInfo, input, result);

            return result;
        }

        #endregion
    }
}
