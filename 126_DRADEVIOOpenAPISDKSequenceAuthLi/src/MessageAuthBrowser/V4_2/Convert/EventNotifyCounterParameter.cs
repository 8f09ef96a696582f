/*
 * Converts counter-notification messages in both directions between the browser-library and
 * sequence-auth types. Each method passes a fixed table of property paths and a fresh output
 * object to CopyValue.CopyTo. ToReqSdkIF carries an incoming request's fourteen paired properties
 * into the sequence-auth request. ToResMessage carries three properties of the sequence-auth
 * response back into the browser-library response. The methods share no state, so they can be
 * called in any order.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevResExtNotifyCounterNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyCounterNS;


namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_2.Convert
{
    /// <summary>
    /// [@ ToResMessage, ToReqSdkIF を定義するクラス @]
    /// </summary>
    internal class EventNotifyCounterParameter
    {

        /// <summary>
        /// Private, so the class is used only through its static methods.
        /// </summary>
        private EventNotifyCounterParameter()
        {
        }

        /// <summary>
        /// [@ ResNotifyCounterからDevResExtNotifyCounterへ変換 @]
        /// </summary>
        /// <param name="input">入力値</param>
        /// <returns>出力値</returns>
        public static DevResExtNotifyCounter ToResMessage(ResNotifyCounter input)
        {
            // Here the first column names the output type and the second the input, the reverse of
            // ToReqSdkIF. In this layout the flag passed to CopyTo is true.
            string[,] array = new string[,]
                {
                    { "DevResExtNotifyCounter.Result", "ResNotifyCounter.Result" }
                    ,{ "DevResExtNotifyCounter.User", "ResNotifyCounter.User" }
                    ,{ "DevResExtNotifyCounter.NotifyJobInfo", "ResNotifyCounter.NotifyJobInfo" }
                };
            var output = new DevResExtNotifyCounter();
            var copier = new CopyValue();
            copier.CopyTo(true, array, input, output);
            return output;
        }


        /// <summary>
        /// [@ DevReqExtNotifyCounterからReqNotifyCounterへ変換 @]
        /// </summary>
        /// <param name="input">入力値</param>
        /// <returns>出力値</returns>
        public static ReqNotifyCounter ToReqSdkIF(MessageAuthBrowser4_2Library.IF.DevReqExtNotifyCounterNS.DevReqExtNotifyCounter input)
        {
            // The first column names the input type and the second the output. Each row keeps the
            // same property name on both sides. A property added to both types is named to the
            // copier only once it has a row here.
            string[,] array = new string[,]
                {
                    { "DevReqExtNotifyCounter.ApplicationRegistration", "ReqNotifyCounter.ApplicationRegistration" }
                    ,{ "DevReqExtNotifyCounter.DeviceInformation", "ReqNotifyCounter.DeviceInformation" }
                    ,{ "DevReqExtNotifyCounter.User", "ReqNotifyCounter.User" }
                    ,{ "DevReqExtNotifyCounter.ServerDownFlag", "ReqNotifyCounter.ServerDownFlag" }
                    ,{ "DevReqExtNotifyCounter.CacheCustomAuthSetting", "ReqNotifyCounter.CacheCustomAuthSetting" }
                    ,{ "DevReqExtNotifyCounter.NotifyCounterID", "ReqNotifyCounter.NotifyCounterID" }
                    ,{ "DevReqExtNotifyCounter.NotifyJobInfo", "ReqNotifyCounter.NotifyJobInfo" }
                    ,{ "DevReqExtNotifyCounter.UnitSize", "ReqNotifyCounter.UnitSize" }
                    ,{ "DevReqExtNotifyCounter.Track", "ReqNotifyCounter.Track" }
                    ,{ "DevReqExtNotifyCounter.AnyParameterList", "ReqNotifyCounter.AnyParameterList" }
                    ,{ "DevReqExtNotifyCounter.UserName", "ReqNotifyCounter.UserName" }
                    ,{ "DevReqExtNotifyCounter.FileName", "ReqNotifyCounter.FileName" }
                    ,{ "DevReqExtNotifyCounter.Counter", "ReqNotifyCounter.Counter" }
                    ,{ "DevReqExtNotifyCounter.Account", "ReqNotifyCounter.Account" }
                };
            var output = new ReqNotifyCounter();
            var copier = new CopyValue();
            // false matches the input-first column order of the table above.
            copier.CopyTo(false, array, input, output);
            return output;
        }
    }
}
