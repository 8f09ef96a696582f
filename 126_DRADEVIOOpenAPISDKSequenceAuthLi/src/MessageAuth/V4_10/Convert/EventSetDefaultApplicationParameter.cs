/*
 * Converts the set-default-application exchange in both directions. ToReqSdkIF builds the SDK-side
 * ReqSetDefaultApplication from a library-side DevReqExtSetDefaultApplication. ToResMessage builds
 * the library-side DevResExtSetDefaultApplication from an SDK-side ResSetDefaultApplication. Each
 * method declares which same-named members correspond, then hands the source and a new, empty
 * target to CopyValue.CopyTo. The calls share no state and may be made in any order.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_10.Convert
{
    /// <summary>
    /// fBtgACvP[VÌÝè
    /// </summary>
    internal class EventSetDefaultApplicationParameter
    {
        #region RRN[^

        /// <summary>
        /// RRN[^ðìê»µÜ·B
        /// </summary>
        private EventSetDefaultApplicationParameter()
        {
        }

        #endregion

        #region ³ÇÁZbsASws

        /// <summary>
        /// OBAPIAv¬Ó®®¯ÊÉÏ··éB
        /// </summary>
        /// <param name="input">OBAPIAv¬Ó®®¯ÊÅÑoµ³êéê</param>
        /// <returns>ÏÀµÆÈétH[}bgÌIuWFNg</returns>
        public static ReqSetDefaultApplicationNS.ReqSetDefaultApplication ToReqSdkIF(MessageAuth4_10Library.IF.DevReqExtSetDefaultApplicationNS.DevReqExtSetDefaultApplication input)
        {
            // Six rows, with the library-side source first. DefaultApplicationInfo also appears in
            // the get-user-configuration response table, so renaming it affects both converters.
            string[,] copyInfo =
                {
                    {
                        "DevReqExtSetDefaultApplication.ApplicationRegistration",
                        "ReqSetDefaultApplication.ApplicationRegistration"
                    },
                    {
                        "DevReqExtSetDefaultApplication.DeviceInformation",
                        "ReqSetDefaultApplication.DeviceInformation"
                    },
                    {
                        "DevReqExtSetDefaultApplication.User",
                        "ReqSetDefaultApplication.User"
                    },
                    {
                        "DevReqExtSetDefaultApplication.DefaultApplicationInfo",
                        "ReqSetDefaultApplication.DefaultApplicationInfo"
                    },
                    {
                        "DevReqExtSetDefaultApplication.Track",
                        "ReqSetDefaultApplication.Track"
                    },
                    {
                        "DevReqExtSetDefaultApplication.Langcode",
                        "ReqSetDefaultApplication.Langcode"
                    },
                }
            ;

            // A new target is made per call and handed back to the caller.
            var result = new ReqSetDefaultApplicationNS.ReqSetDefaultApplication();

            CopyValue copyValueClass = new CopyValue();
            // The flag is false: the source is library-side and the target SDK-side.
            copyValueClass.CopyTo(false, copyInfo, input, result);

            return result;
        }

        /// <summary>
        /// OBAPIAv¬Ó®®¯ÊÉÏ··éB
        /// </summary>
        /// <param name="input">OBAPIAv¬Ó®®¯ÊÅÑoµ³êéê</param>
        /// <returns>ÏÀµÆÈétH[}bgÌIuWFNg</returns>
        public static MessageAuth4_10Library.IF.DevResExtSetDefaultApplicationNS.DevResExtSetDefaultApplication ToResMessage(ResSetDefaultApplicationNS.ResSetDefaultApplication input)
        {
            // Besides Result, this response carries Message back. The set-my-panel-info and
            // notify-logout responses carry Result alone.
            string[,] copyInfo =
                {
                    {
                        "DevResExtSetDefaultApplication.Result",
                        "ResSetDefaultApplication.Result"
                    },
                    {
                        "DevResExtSetDefaultApplication.Message",
                        "ResSetDefaultApplication.Message"
                    },
                }
            ;

            // The library-side target starts empty.
            var result = new MessageAuth4_10Library.IF.DevResExtSetDefaultApplicationNS.DevResExtSetDefaultApplication();

            CopyValue copyValueClass = new CopyValue();
            // The flag is true because the source is the SDK-side response.
            copyValueClass.CopyTo(true, copyInfo, input, result);

            return result;
        }

        #endregion
    }
}
