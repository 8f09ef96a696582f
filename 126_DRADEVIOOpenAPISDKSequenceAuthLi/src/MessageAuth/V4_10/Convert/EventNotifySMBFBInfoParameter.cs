/*
 * Converts a library-side SMB/FB information report, DevRptExtNotifySMBFBInfo, into the SDK-side
 * RptNotifySMBFBInfo. Five path pairs, ending with CustomAuthValue and HomeDirectories, are passed
 * with the source and a new target to CopyValue.CopyTo, and the target is returned. No conversion
 * runs the other way.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_10.Convert
{
    /// <summary>
    /// SMB/FBîñómæà
    /// </summary>
    internal class EventNotifySMBFBInfoParameter
    {
        #region RRN[^

        /// <summary>
        /// RRN[^ðìê»µÜ·B
        /// </summary>
        private EventNotifySMBFBInfoParameter()
        {
        }

        #endregion

        #region ³ÇÁZbsASws

        /// <summary>
        /// OBAPIAv¬Ó®®¯ÊÉÏ··éB
        /// </summary>
        /// <param name="input">OBAPIAv¬Ó®®¯ÊÅÑoµ³êéê</param>
        /// <returns>ÏÀµÆÈétH[}bgÌIuWFNg</returns>
        public static RptNotifySMBFBInfoNS.RptNotifySMBFBInfo ToReqSdkIF(MessageAuth4_10Library.IF.DevRptExtNotifySMBFBInfoNS.DevRptExtNotifySMBFBInfo input)
        {
            // The first column is the library-side source path and the second the SDK-side target
            // path. Both sides use identical member names, so a renamed member on either type
            // means editing its string here.
            string[,] copyInfo =
                {
                    {
                        "DevRptExtNotifySMBFBInfo.ApplicationRegistration",
                        "RptNotifySMBFBInfo.ApplicationRegistration"
                    },
                    {
                        "DevRptExtNotifySMBFBInfo.DeviceInformation",
                        "RptNotifySMBFBInfo.DeviceInformation"
                    },
                    {
                        "DevRptExtNotifySMBFBInfo.User",
                        "RptNotifySMBFBInfo.User"
                    },
                    {
                        "DevRptExtNotifySMBFBInfo.CustomAuthValue",
                        "RptNotifySMBFBInfo.CustomAuthValue"
                    },
                    {
                        "DevRptExtNotifySMBFBInfo.HomeDirectories",
                        "RptNotifySMBFBInfo.HomeDirectories"
                    },
                }
            ;

            var result = new RptNotifySMBFBInfoNS.RptNotifySMBFBInfo();

            CopyValue copyValueClass = new CopyValue();
            // The flag is false, the value every library-to-SDK conversion in these files passes.
            copyValueClass.CopyTo(false, copyInfo, input, result);

            return result;
        }

        #endregion
    }
}
