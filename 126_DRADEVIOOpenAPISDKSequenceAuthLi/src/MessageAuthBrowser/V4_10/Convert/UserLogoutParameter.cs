/*
 * Converts a sequence-library ReqUserLogout into the device-library AppReqExtUserLogout, copying
 * only ApplicationRegistration through CopyValue with flag true.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_10.Convert
{
    /// <summary>
    /// ログアウト
    /// </summary>
    internal class UserLogoutParameter
    {
        /// <summary>
        /// Private because only the static converter is used.
        /// </summary>
        private UserLogoutParameter()
        {

        }

        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.AppReqExtUserLogoutNS.AppReqExtUserLogout ToReqMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqUserLogoutNS.ReqUserLogout input)
        {

            // There is one row, because the logout request carries nothing but the application
            // registration.
            string[,] map =
            {
                {"AppReqExtUserLogout.ApplicationRegistration", "ReqUserLogout.ApplicationRegistration"}
            };
            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.AppReqExtUserLogoutNS.AppReqExtUserLogout output = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.AppReqExtUserLogoutNS.AppReqExtUserLogout();
            CopyValue cv = new CopyValue();
            // This passes true because the input is the second-column sequence-library type.
            cv.CopyTo(true, map, input, output);
            return output;
        }
    }
}
