/*
 * Converts the screen-data exchange in both directions. ToReqSdkIF copies a library-side
 * DevReqExtNotifyScreenData into the SDK-side ReqNotifyScreenData. ToResMessage copies an SDK-side
 * ResNotifyScreenData into the library-side DevResExtNotifyScreenData. Each method is a table of
 * member paths plus one CopyValue.CopyTo call, and no state is kept between calls.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_10.Convert
{
    /// <summary>
    /// OBAPIAv¬ÌÃÔçÛ¶ÝÌIuWFNgfð\Ê¢µ½êÉÄÑoµ³êéæà
    /// </summary>
    internal class EventNotifyScreenDataParameter
    {
        #region RRN[^

        /// <summary>
        /// RRN[^ðìê»µÜ·B
        /// </summary>
        private EventNotifyScreenDataParameter()
        {
        }

        #endregion

        #region ³ÇÁZbsASws

        /// <summary>
        /// OBAPIAv¬Ó®®¯ÊÉÏ··éB
        /// </summary>
        /// <param name="input">OBAPIAv¬Ó®®¯ÊÅÑoµ³êéê</param>
        /// <returns>ÏÀµÆÈétH[}bgÌIuWFNg</returns>
        public static ReqNotifyScreenDataNS.ReqNotifyScreenData ToReqSdkIF(MessageAuth4_10Library.IF.DevReqExtNotifyScreenDataNS.DevReqExtNotifyScreenData input)
        {
            // Unlike most request tables here, this one has no User row. After
            // ApplicationRegistration and DeviceInformation it carries Screen, ControlValueList
            // and Langcode.
            string[,] copyInfo =
                {
                    {
                        "DevReqExtNotifyScreenData.ApplicationRegistration",
                        "ReqNotifyScreenData.ApplicationRegistration"
                    },
                    {
                        "DevReqExtNotifyScreenData.DeviceInformation",
                        "ReqNotifyScreenData.DeviceInformation"
                    },
                    {
                        "DevReqExtNotifyScreenData.Screen",
                        "ReqNotifyScreenData.Screen"
                    },
                    {
                        "DevReqExtNotifyScreenData.ControlValueList",
                        "ReqNotifyScreenData.ControlValueList"
                    },
                    {
                        "DevReqExtNotifyScreenData.Langcode",
                        "ReqNotifyScreenData.Langcode"
                    },
                }
            ;

            // A new SDK-side target is created per call.
            var result = new ReqNotifyScreenDataNS.ReqNotifyScreenData();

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
        public static MessageAuth4_10Library.IF.DevResExtNotifyScreenDataNS.DevResExtNotifyScreenData ToResMessage(ResNotifyScreenDataNS.ResNotifyScreenData input)
        {
            // Only Result is passed back. Here the first column is the library-side target path
            // and the second the SDK-side source.
            string[,] copyInfo =
                {
                    {
                        "DevResExtNotifyScreenData.Result",
                        "ResNotifyScreenData.Result"
                    },
                }
            ;

            // The library-side response starts empty before the copy.
            var result = new MessageAuth4_10Library.IF.DevResExtNotifyScreenDataNS.DevResExtNotifyScreenData();

            CopyValue copyValueClass = new CopyValue();
            // The flag is true because the source is the SDK-side response.
            copyValueClass.CopyTo(true, copyInfo, input, result);

            return result;
        }

        #endregion
    }
}
