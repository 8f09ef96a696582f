/*
 * Builds the browser-library authentication-notification request from the sequence-auth request.
 * The single static method names eleven paired properties to CopyValue, which fills a newly
 * created output object. These include the authenticating device, connection-confirmation type,
 * authentication state, user data and two parameter lists. Nothing is kept between calls.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.AppReqExtNotifyAuthenticateNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyAuthenticateNS;


namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_2.Convert
{
    /// <summary>
    /// [@ ToReqMessage を定義するクラス @]
    /// </summary>
    internal class NotifyAuthenticateParameter
    {

        /// <summary>
        /// Private, so the conversion is reached only through the static method.
        /// </summary>
        private NotifyAuthenticateParameter()
        {
        }

        /// <summary>
        /// [@ ReqNotifyAuthenticateからAppReqExtNotifyAuthenticateへ変換 @]
        /// </summary>
        /// <param name="input">入力値</param>
        /// <returns>出力値</returns>
        public static AppReqExtNotifyAuthenticate ToReqMessage(ReqNotifyAuthenticate input)
        {
            // The output type is in the first column and the input type in the second. This is the
            // same layout as the ToResMessage tables, and like them it is paired with the true
            // flag.
            string[,] array = new string[,]
                {
                    { "AppReqExtNotifyAuthenticate.ApplicationRegistration", "ReqNotifyAuthenticate.ApplicationRegistration" }
                    ,{ "AppReqExtNotifyAuthenticate.AuthenticationDevice", "ReqNotifyAuthenticate.AuthenticationDevice" }
                    ,{ "AppReqExtNotifyAuthenticate.ConfirmConnectType", "ReqNotifyAuthenticate.ConfirmConnectType" }
                    ,{ "AppReqExtNotifyAuthenticate.AuthenticationState", "ReqNotifyAuthenticate.AuthenticationState" }
                    ,{ "AppReqExtNotifyAuthenticate.User", "ReqNotifyAuthenticate.User" }
                    ,{ "AppReqExtNotifyAuthenticate.Track", "ReqNotifyAuthenticate.Track" }
                    ,{ "AppReqExtNotifyAuthenticate.Message", "ReqNotifyAuthenticate.Message" }
                    ,{ "AppReqExtNotifyAuthenticate.UserInformation", "ReqNotifyAuthenticate.UserInformation" }
                    ,{ "AppReqExtNotifyAuthenticate.AnyParameterList", "ReqNotifyAuthenticate.AnyParameterList" }
                    ,{ "AppReqExtNotifyAuthenticate.AuthParameterList", "ReqNotifyAuthenticate.AuthParameterList" }
                    ,{ "AppReqExtNotifyAuthenticate.UserDataInfo", "ReqNotifyAuthenticate.UserDataInfo" }
                };
            var output = new AppReqExtNotifyAuthenticate();
            var copier = new CopyValue();
            // true matches the output-first column order of the table above.
            copier.CopyTo(true, array, input, output);
            return output;
        }
    }
}
