/*
 * Converts set-default-application messages between the browser-library and sequence-auth types.
 * ToReqSdkIF turns an incoming request into the sequence-auth request, copying the identity
 * properties plus DefaultApplicationInfo, Track and Langcode. ToResMessage turns the sequence-auth
 * response's Result and Message into the browser-library response. Both work the same way: a table
 * of paired property paths, a new output object and one CopyValue.CopyTo call.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtSetDefaultApplicationNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevResExtSetDefaultApplicationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetDefaultApplicationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResSetDefaultApplicationNS;


namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_2.Convert
{
    /// <summary>
    /// [@ ToReqSdkIF, ToResMessage を定義するクラス @]
    /// </summary>
    internal class EventSetDefaultApplicationParameter
    {

        private EventSetDefaultApplicationParameter()
        {
        }

        /// <summary>
        /// [@ DevReqExtSetDefaultApplicationからReqSetDefaultApplicationへ変換 @]
        /// </summary>
        /// <param name="input">入力値</param>
        /// <returns>出力値</returns>
        public static ReqSetDefaultApplication ToReqSdkIF(DevReqExtSetDefaultApplication input)
        {
            // Six rows, with input-type paths in the first column and output-type paths in the
            // second. Property names are identical on each side.
            string[,] array = new string[,]
                {
                    { "DevReqExtSetDefaultApplication.ApplicationRegistration", "ReqSetDefaultApplication.ApplicationRegistration" }
                    ,{ "DevReqExtSetDefaultApplication.DeviceInformation", "ReqSetDefaultApplication.DeviceInformation" }
                    ,{ "DevReqExtSetDefaultApplication.User", "ReqSetDefaultApplication.User" }
                    ,{ "DevReqExtSetDefaultApplication.DefaultApplicationInfo", "ReqSetDefaultApplication.DefaultApplicationInfo" }
                    ,{ "DevReqExtSetDefaultApplication.Track", "ReqSetDefaultApplication.Track" }
                    ,{ "DevReqExtSetDefaultApplication.Langcode", "ReqSetDefaultApplication.Langcode" }
                };
            var output = new ReqSetDefaultApplication();
            var copier = new CopyValue();
            copier.CopyTo(false, array, input, output);
            return output;
        }

        /// <summary>
        /// [@ ResSetDefaultApplicationからDevResExtSetDefaultApplicationへ変換 @]
        /// </summary>
        /// <param name="input">入力値</param>
        /// <returns>出力値</returns>
        public static DevResExtSetDefaultApplication ToResMessage(ResSetDefaultApplication input)
        {
            // Unlike the logout and panel responses, Message is carried alongside Result. The
            // output type is the first column.
            string[,] array = new string[,]
                {
                    { "DevResExtSetDefaultApplication.Result", "ResSetDefaultApplication.Result" }
                    ,{ "DevResExtSetDefaultApplication.Message", "ResSetDefaultApplication.Message" }
                };
            var output = new DevResExtSetDefaultApplication();
            var copier = new CopyValue();
            // true goes with the output-first table above.
            copier.CopyTo(true, array, input, output);
            return output;
        }
    }
}
