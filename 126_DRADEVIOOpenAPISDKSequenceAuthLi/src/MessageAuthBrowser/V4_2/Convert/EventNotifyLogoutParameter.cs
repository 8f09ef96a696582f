/*
 * Converts logout notifications between the browser-library and sequence-auth types. ToReqSdkIF
 * copies the three identity properties of an incoming request. ToResMessage copies only Result
 * from a sequence-auth response back into the browser-library response. Each method builds its own
 * path table and a new CopyValue, so calls are independent of each other.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtNotifyLogoutNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevResExtNotifyLogoutNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyLogoutNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyLogoutNS;


namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_2.Convert
{
    /// <summary>
    /// [@ ToReqSdkIF, ToResMessage を定義するクラス @]
    /// </summary>
    internal class EventNotifyLogoutParameter
    {

        private EventNotifyLogoutParameter()
        {
        }

        /// <summary>
        /// [@ DevReqExtNotifyLogoutからReqNotifyLogoutへ変換 @]
        /// </summary>
        /// <param name="input">入力値</param>
        /// <returns>出力値</returns>
        public static ReqNotifyLogout ToReqSdkIF(DevReqExtNotifyLogout input)
        {
            // Only ApplicationRegistration, DeviceInformation and User are named, with the input
            // type in the first column.
            string[,] array = new string[,]
                {
                    { "DevReqExtNotifyLogout.ApplicationRegistration", "ReqNotifyLogout.ApplicationRegistration" }
                    ,{ "DevReqExtNotifyLogout.DeviceInformation", "ReqNotifyLogout.DeviceInformation" }
                    ,{ "DevReqExtNotifyLogout.User", "ReqNotifyLogout.User" }
                };
            var output = new ReqNotifyLogout();
            var copier = new CopyValue();
            copier.CopyTo(false, array, input, output);
            return output;
        }

        /// <summary>
        /// [@ ResNotifyLogoutからDevResExtNotifyLogoutへ変換 @]
        /// </summary>
        /// <param name="input">入力値</param>
        /// <returns>出力値</returns>
        public static DevResExtNotifyLogout ToResMessage(ResNotifyLogout input)
        {
            // A single row: Result is the only property named for this response. The output-first
            // column order goes with the true flag below.
            string[,] array = new string[,]
                {
                    { "DevResExtNotifyLogout.Result", "ResNotifyLogout.Result" }
                };
            var output = new DevResExtNotifyLogout();
            var copier = new CopyValue();
            copier.CopyTo(true, array, input, output);
            return output;
        }
    }
}
