/*
 * Converts an SDK UserLogout request into the AppReqExt message by passing a one-row path table
 * and a new target object to CopyValue.CopyTo.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqUserLogoutNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppReqExtUserLogoutNS;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary;


namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert
{
    /// <summary>
    /// UserLogoutの変換に関わるプログラム
    /// </summary>
    class UserLogoutParameter
    {
        private UserLogoutParameter()
        {
        }

        /// <summary>
        /// ApplicationRegistration is the only mapped field, and the flag is true, as in the other
        /// request conversions.
        /// </summary>
        public static AppReqExtUserLogout ToReqMessage(ReqUserLogout input)
        {
            // コピー対象情報
            string[,] copyList =
                {
                    {"AppReqExtUserLogout.ApplicationRegistration",         "ReqUserLogout.ApplicationRegistration"}
                };


            AppReqExtUserLogout reqMessage = new AppReqExtUserLogout();
            new CopyValue().CopyTo(true, copyList, input, reqMessage);

            return reqMessage;
        }
    }
}
