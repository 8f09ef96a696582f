/*
 * Converts the notify-logout exchange in both directions. ToReqSdkIF maps a library-side
 * DevReqExtNotifyLogout to the SDK-side ReqNotifyLogout using three rows. ToResMessage maps the
 * SDK-side ResNotifyLogout back to the library-side DevResExtNotifyLogout using one row. Both
 * leave the copying to a new CopyValue and return the target they have just built.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_10.Convert
{
    /// <summary>
    /// `FbNAECgI[Ê¬öðÊméÄàÊüµ½êÉÄÑoµ³êéæà
    /// </summary>
    internal class EventNotifyLogoutParameter
    {
        #region RRN[^

        /// <summary>
        /// RRN[^ðìê»µÜ·B
        /// </summary>
        private EventNotifyLogoutParameter()
        {
        }

        #endregion

        #region ³ÇÁZbsASws

        /// <summary>
        /// OBAPIAv¬Ó®®¯ÊÉÏ··éB
        /// </summary>
        /// <param name="input">OBAPIAv¬Ó®®¯ÊÅÑoµ³êéê</param>
        /// <returns>ÏÀµÆÈétH[}bgÌIuWFNg</returns>
        public static ReqNotifyLogoutNS.ReqNotifyLogout ToReqSdkIF(MessageAuth4_10Library.IF.DevReqExtNotifyLogoutNS.DevReqExtNotifyLogout input)
        {
            // Only ApplicationRegistration, DeviceInformation and User are listed: the request
            // carries nothing beyond the three members that open most request tables in these
            // files.
            string[,] copyInfo =
                {
                    {
                        "DevReqExtNotifyLogout.ApplicationRegistration",
                        "ReqNotifyLogout.ApplicationRegistration"
                    },
                    {
                        "DevReqExtNotifyLogout.DeviceInformation",
                        "ReqNotifyLogout.DeviceInformation"
                    },
                    {
                        "DevReqExtNotifyLogout.User",
                        "ReqNotifyLogout.User"
                    },
                }
            ;

            // The SDK-side target starts new on each call.
            var result = new ReqNotifyLogoutNS.ReqNotifyLogout();

            CopyValue copyValueClass = new CopyValue();
            // The flag is false because the source is the library-side request.
            copyValueClass.CopyTo(false, copyInfo, input, result);

            return result;
        }

        /// <summary>
        /// OBAPIAv¬Ó®®¯ÊÉÏ··éB
        /// </summary>
        /// <param name="input">OBAPIAv¬Ó®®¯ÊÅÑoµ³êéê</param>
        /// <returns>ÏÀµÆÈétH[}bgÌIuWFNg</returns>
        public static MessageAuth4_10Library.IF.DevResExtNotifyLogoutNS.DevResExtNotifyLogout ToResMessage(ResNotifyLogoutNS.ResNotifyLogout input)
        {
            // A single-row table: only Result is named for the library-side response.
            string[,] copyInfo =
                {
                    {
                        "DevResExtNotifyLogout.Result",
                        "ResNotifyLogout.Result"
                    },
                }
            ;

            // The library-side target is created new and returned after the copy.
            var result = new MessageAuth4_10Library.IF.DevResExtNotifyLogoutNS.DevResExtNotifyLogout();

            CopyValue copyValueClass = new CopyValue();
            // The flag is true because the source is the SDK-side response.
            copyValueClass.CopyTo(true, copyInfo, input, result);

            return result;
        }

        #endregion
    }
}
