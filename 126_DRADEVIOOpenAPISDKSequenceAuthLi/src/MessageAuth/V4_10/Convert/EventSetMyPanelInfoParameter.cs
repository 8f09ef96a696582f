/*
 * Converts the set-my-panel-info exchange in both directions. ToReqSdkIF copies a library-side
 * DevReqExtSetMyPanelInfo into the SDK-side ReqSetMyPanelInfo. ToResMessage copies an SDK-side
 * ResSetMyPanelInfo into the library-side DevResExtSetMyPanelInfo. Both methods pair same-named
 * members in a string table and leave the actual copying to one CopyValue.CopyTo call.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_10.Convert
{
    /// <summary>
    /// fBtgACvP[VÌÝè
    /// </summary>
    internal class EventSetMyPanelInfoParameter
    {
        #region RRN[^

        /// <summary>
        /// RRN[^ðìê»µÜ·B
        /// </summary>
        private EventSetMyPanelInfoParameter()
        {
        }

        #endregion

        #region ³ÇÁZbsASws

        /// <summary>
        /// OBAPIAv¬Ó®®¯ÊÉÏ··éB
        /// </summary>
        /// <param name="input">OBAPIAv¬Ó®®¯ÊÅÑoµ³êéê</param>
        /// <returns>ÏÀµÆÈétH[}bgÌIuWFNg</returns>
        public static ReqSetMyPanelInfoNS.ReqSetMyPanelInfo ToReqSdkIF(MessageAuth4_10Library.IF.DevReqExtSetMyPanelInfoNS.DevReqExtSetMyPanelInfo input)
        {
            // Five rows, with the library-side source path first. MyPanelInfo is also listed in
            // the get-user-configuration response table, so renaming it affects both converters.
            string[,] copyInfo =
                {
                    {
                        "DevReqExtSetMyPanelInfo.ApplicationRegistration",
                        "ReqSetMyPanelInfo.ApplicationRegistration"
                    },
                    {
                        "DevReqExtSetMyPanelInfo.DeviceInformation",
                        "ReqSetMyPanelInfo.DeviceInformation"
                    },
                    {
                        "DevReqExtSetMyPanelInfo.User",
                        "ReqSetMyPanelInfo.User"
                    },
                    {
                        "DevReqExtSetMyPanelInfo.Langcode",
                        "ReqSetMyPanelInfo.Langcode"
                    },
                    {
                        "DevReqExtSetMyPanelInfo.MyPanelInfo",
                        "ReqSetMyPanelInfo.MyPanelInfo"
                    },
                }
            ;

            // A new SDK-side target is created per call.
            var result = new ReqSetMyPanelInfoNS.ReqSetMyPanelInfo();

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
        public static MessageAuth4_10Library.IF.DevResExtSetMyPanelInfoNS.DevResExtSetMyPanelInfo ToResMessage(ResSetMyPanelInfoNS.ResSetMyPanelInfo input)
        {
            // One row: only Result is handed back to the library-side response.
            string[,] copyInfo =
                {
                    {
                        "DevResExtSetMyPanelInfo.Result",
                        "ResSetMyPanelInfo.Result"
                    },
                }
            ;

            // The target starts empty and is returned after the copy.
            var result = new MessageAuth4_10Library.IF.DevResExtSetMyPanelInfoNS.DevResExtSetMyPanelInfo();

            CopyValue copyValueClass = new CopyValue();
            // The flag is true because the source is the SDK-side response.
            copyValueClass.CopyTo(true, copyInfo, input, result);

            return result;
        }

        #endregion
    }
}
