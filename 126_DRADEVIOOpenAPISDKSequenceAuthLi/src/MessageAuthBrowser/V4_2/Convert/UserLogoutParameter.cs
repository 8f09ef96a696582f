/*
 * Builds the browser-library user-logout request from the sequence-auth request. Only
 * ApplicationRegistration is copied, through CopyValue, into a newly created output.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.AppReqExtUserLogoutNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqUserLogoutNS;


namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_2.Convert
{
    /// <summary>
    /// [@ ToReqMessage を定義するクラス @]
    /// </summary>
    internal class UserLogoutParameter
    {

        private UserLogoutParameter()
        {
        }

        /// <summary>
        /// [@ ReqUserLogoutからAppReqExtUserLogoutへ変換 @]
        /// </summary>
        /// <param name="input">入力値</param>
        /// <returns>出力値</returns>
        public static AppReqExtUserLogout ToReqMessage(ReqUserLogout input)
        {
            // The single row lists the output type first and the input type second, paired with
            // the true flag below.
            string[,] array = new string[,]
                {
                    { "AppReqExtUserLogout.ApplicationRegistration", "ReqUserLogout.ApplicationRegistration" }
                };
            var output = new AppReqExtUserLogout();
            var copier = new CopyValue();
            copier.CopyTo(true, array, input, output);
            return output;
        }
    }
}
