/*
 * Converts the default-application setting exchange. ToReqSdkIF copies six properties from the
 * device-library request into a new ReqSetDefaultApplication with flag false. ToResMessage copies
 * Result and Message from ResSetDefaultApplication into a new device-library response with flag
 * true. Both tables put the device-library path first.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevReqExtSetDefaultApplicationNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevResExtSetDefaultApplicationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetDefaultApplicationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResSetDefaultApplicationNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_10.Convert
{
    /// <summary>
    /// Applicationからのデフォルトアプリケーション設定連携 要求 アプリ → SDK
    /// </summary>
    internal class EventSetDefaultApplicationParameter
    {
        /// <summary>
        /// Private because callers use only the static converters.
        /// </summary>
        private EventSetDefaultApplicationParameter()
        {

        }

        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetDefaultApplicationNS.ReqSetDefaultApplication ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevReqExtSetDefaultApplicationNS.DevReqExtSetDefaultApplication input)
        {

            // Besides the three header fields, this request carries DefaultApplicationInfo, Track
            // and Langcode. Langcode is spelled the same way in the my-panel table.
            string[,] map =
            {
                {"DevReqExtSetDefaultApplication.ApplicationRegistration", "ReqSetDefaultApplication.ApplicationRegistration"},
                {"DevReqExtSetDefaultApplication.DeviceInformation", "ReqSetDefaultApplication.DeviceInformation"},
                {"DevReqExtSetDefaultApplication.User","ReqSetDefaultApplication.User"},
                {"DevReqExtSetDefaultApplication.DefaultApplicationInfo","ReqSetDefaultApplication.DefaultApplicationInfo"},
                {"DevReqExtSetDefaultApplication.Track","ReqSetDefaultApplication.Track"},
                {"DevReqExtSetDefaultApplication.Langcode","ReqSetDefaultApplication.Langcode"}
            };
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetDefaultApplicationNS.ReqSetDefaultApplication output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetDefaultApplicationNS.ReqSetDefaultApplication();
            CopyValue cv = new CopyValue();
            // This passes false because the input is the first-column type.
            cv.CopyTo(false, map, input, output);

            return output;
        }

        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevResExtSetDefaultApplicationNS.DevResExtSetDefaultApplication ToResMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResSetDefaultApplicationNS.ResSetDefaultApplication input)
        {
            // Message is mapped alongside Result, unlike the logout and my-panel responses, which
            // carry Result alone.
            string[,] map =
            {
                {"DevResExtSetDefaultApplication.Result", "ResSetDefaultApplication.Result"},
                {"DevResExtSetDefaultApplication.Message", "ResSetDefaultApplication.Message"}
            };
            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevResExtSetDefaultApplicationNS.DevResExtSetDefaultApplication output = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevResExtSetDefaultApplicationNS.DevResExtSetDefaultApplication();
            CopyValue cv = new CopyValue();
            // This passes true because the input is the second-column sequence-library type.
            cv.CopyTo(true, map, input, output);

            return output;
        }
    }
}
