/*
 * Converts the logout notification in both directions. ToReqSdkIF maps the device-library request
 * onto ReqNotifyLogout with flag false, and ToResMessage maps ResNotifyLogout back onto the
 * device-library response with flag true. In both tables the device-library type sits in the first
 * column.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevResExtNotifyLogoutNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_10.Convert
{
    /// <summary>
    /// Applicationからのログアウト通知連携 要求 アプリ → SDK
    /// </summary>
    internal class EventNotifyLogoutParameter
    {
        /// <summary>
        /// Private because only the two static converters are used.
        /// </summary>
        private EventNotifyLogoutParameter()
        {

        }

        /// <summary>
        /// AppExt.NotifyLogoutからSeq.ReqNotifyLogoutに変換
        /// </summary>
        /// <param name="input">DevReqExtNotifyLogout</param>
        /// <returns></returns>
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyLogoutNS.ReqNotifyLogout ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevReqExtNotifyLogoutNS.DevReqExtNotifyLogout input)
        {

            // The request carries only the three shared header fields: ApplicationRegistration,
            // DeviceInformation and User.
            string[,] map =
            {
                {"DevReqExtNotifyLogout.ApplicationRegistration", "ReqNotifyLogout.ApplicationRegistration"},
                {"DevReqExtNotifyLogout.DeviceInformation", "ReqNotifyLogout.DeviceInformation"},
                {"DevReqExtNotifyLogout.User", "ReqNotifyLogout.User"}
            };
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyLogoutNS.ReqNotifyLogout output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyLogoutNS.ReqNotifyLogout();
            CopyValue cv = new CopyValue();
            cv.CopyTo(false, map, input, output);

            return output;
        }

        /// <summary>
        /// Seq.ResNotifyLogoutからAppExt.NotifyLogoutに変換
        /// </summary>
        /// <param name="input">ResNotifyLogout</param>
        /// <returns></returns>
        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevResExtNotifyLogoutNS.DevResExtNotifyLogout ToResMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyLogoutNS.ResNotifyLogout input)
        {
            // Only Result is mapped back, so this conversion gives the device-library response no
            // user or job data.
            string[,] map =
            {
                {"DevResExtNotifyLogout.Result", "ResNotifyLogout.Result"}
            };
            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevResExtNotifyLogoutNS.DevResExtNotifyLogout output = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevResExtNotifyLogoutNS.DevResExtNotifyLogout();
            CopyValue cv = new CopyValue();
            // This passes true because the input is the sequence-library (second-column) type,
            // matching the other response converters.
            cv.CopyTo(true, map, input, output);

            return output;
        }
    }
}
