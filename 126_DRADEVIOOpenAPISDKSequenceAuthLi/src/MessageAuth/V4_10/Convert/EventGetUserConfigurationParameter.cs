/*
 * Converts the get-user-configuration messages between two shapes by naming matching members.
 * ToReqSdkIF builds an SDK-side ReqGetUserConfiguration from a library-side
 * DevReqExtGetUserConfiguration. ToResMessage builds a library-side DevResExtGetUserConfiguration
 * from an SDK-side ResGetUserConfiguration. Each method fills a table of member-path pairs,
 * creates an empty target and hands both objects with the table to a new CopyValue. No state
 * outlives a call, so the two methods can be called in any order.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_10.Convert
{
    /// <summary>
    /// Ager[<^Ò®_Z[
    /// </summary>
    internal class EventGetUserConfigurationParameter
    {
        #region RRN[^

        /// <summary>
        /// RRN[^ðìê»µÜ·B
        /// </summary>
        private EventGetUserConfigurationParameter()
        {
        }

        #endregion

        #region ³ÇÁZbsASws

        /// <summary>
        /// OBAPIAv¬Ó®®¯ÊÉÏ··éB
        /// </summary>
        /// <param name="input">OBAPIAv¬Ó®®¯ÊÅÑoµ³êéê</param>
        /// <returns>ÏÀµÆÈétH[}bgÌIuWFNg</returns>
        public static ReqGetUserConfigurationNS.ReqGetUserConfiguration ToReqSdkIF(MessageAuth4_10Library.IF.DevReqExtGetUserConfigurationNS.DevReqExtGetUserConfiguration input)
        {
            // Each row pairs a path on the library-side type, in the first column, with the
            // same-named path on the SDK-side type, in the second column; here the first column is
            // the source. The paths are plain strings, so the compiler does not check them, and
            // renaming a property does not update its entry here.
            string[,] copyInfo =
                {
                    {
                        "DevReqExtGetUserConfiguration.ApplicationRegistration",
                        "ReqGetUserConfiguration.ApplicationRegistration"
                    },
                    {
                        "DevReqExtGetUserConfiguration.DeviceInformation",
                        "ReqGetUserConfiguration.DeviceInformation"
                    },
                    {
                        "DevReqExtGetUserConfiguration.User",
                        "ReqGetUserConfiguration.User"
                    },
                    {
                        "DevReqExtGetUserConfiguration.Track",
                        "ReqGetUserConfiguration.Track"
                    },
                }
            ;

            // A new top-level target is made on every call and returned to the caller.
            var result = new ReqGetUserConfigurationNS.ReqGetUserConfiguration();

            CopyValue copyValueClass = new CopyValue();
            // The flag is false here, as in every method of these files whose source is the
            // library-side type; the methods whose source is the SDK-side type pass true.
            copyValueClass.CopyTo(false, copyInfo, input, result);

            return result;
        }

        /// <summary>
        /// OBAPIAv¬Ó®®¯ÊÉÏ··éB
        /// </summary>
        /// <param name="input">OBAPIAv¬Ó®®¯ÊÅÑoµ³êéê</param>
        /// <returns>ÏÀµÆÈétH[}bgÌIuWFNg</returns>
        public static MessageAuth4_10Library.IF.DevResExtGetUserConfigurationNS.DevResExtGetUserConfiguration ToResMessage(ResGetUserConfigurationNS.ResGetUserConfiguration input)
        {
            // Same column layout as the request table, but here the first column names the target,
            // because data moves from the SDK-side response into the library-side one.
            string[,] copyInfo =
                {
                    {
                        "DevResExtGetUserConfiguration.Result",
                        "ResGetUserConfiguration.Result"
                    },
                    {
                        "DevResExtGetUserConfiguration.DefaultApplicationInfo",
                        "ResGetUserConfiguration.DefaultApplicationInfo"
                    },
                    {
                        "DevResExtGetUserConfiguration.MyPanelInfo",
                        "ResGetUserConfiguration.MyPanelInfo"
                    },
                }
            ;

            var result = new MessageAuth4_10Library.IF.DevResExtGetUserConfigurationNS.DevResExtGetUserConfiguration();

            CopyValue copyValueClass = new CopyValue();
            // The flag is true to match this direction, SDK-side source into library-side target.
            copyValueClass.CopyTo(true, copyInfo, input, result);

            return result;
        }

        #endregion
    }
}
