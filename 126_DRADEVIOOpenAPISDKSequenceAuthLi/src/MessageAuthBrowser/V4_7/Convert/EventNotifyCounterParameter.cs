/*
 * Converts counter-notification data in both directions between the message-library types and the
 * SequenceAuthLibrary types. ToReqSdkIF turns an incoming message request into the library
 * request, and ToResMessage turns the library response back into a message response. Both methods
 * take the same steps: build a two-column table of member-name pairs, create an empty target, then
 * let CopyValue.CopyTo fill it from the input. Neither method keeps state on the class between
 * calls.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_7Library.IF.DevResExtNotifyCounterNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyCounterNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_7Library.IF.DevReqExtNotifyCounterNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_7.Convert
{
    /// <summary>
    /// カウンタ通知
    /// </summary>
    internal class EventNotifyCounterParameter
    {
        /// <summary>
        /// 隠しコンストラクタ
        /// </summary>
        private EventNotifyCounterParameter() { }
        
        /// <summary>
        /// ResNotifyCounterからDevResExtNotifyCounterへの変換
        /// </summary>
        /// <param name="input">ResNotifyCounter</param>
        /// <returns>DevResExtNotifyCounter</returns>
        public static DevResExtNotifyCounter ToResMessage(ResNotifyCounter input)
        {
            // The first column names the message-library member even though the message type is
            // the output here, so the column order is the same whichever way a conversion runs.
            string[,] CopyTarget = new string[, ]{
                {"DevResExtNotifyCounter.Result","ResNotifyCounter.Result"}, 
                {"DevResExtNotifyCounter.User","ResNotifyCounter.User"}, 
                {"DevResExtNotifyCounter.NotifyJobInfo","ResNotifyCounter.NotifyJobInfo"}};
            DevResExtNotifyCounter o = new DevResExtNotifyCounter();
            CopyValue Convert = new CopyValue();
            // Passes true, matching every conversion in these files whose output is the
            // message-library type; compare false in ToReqSdkIF below.
            Convert.CopyTo(true, CopyTarget, input, o);
            return o;
        }

        /// <summary>
        /// DevReqExtNotifyCounterからReqNotifyCounterへの変換
        /// </summary>
        /// <param name="input">DevReqExtNotifyCounter</param>
        /// <returns>ReqNotifyCounter</returns>
        public static ReqNotifyCounter ToReqSdkIF(DevReqExtNotifyCounter input)
        {
            // Lists fourteen member pairs; a member of either request type with no row here is not
            // named to CopyTo, and because the names are string literals the compiler does not
            // check them.
            string[,] CopyTarget = new string[, ]{
                {"DevReqExtNotifyCounter.ApplicationRegistration","ReqNotifyCounter.ApplicationRegistration"}, 
                {"DevReqExtNotifyCounter.DeviceInformation","ReqNotifyCounter.DeviceInformation" }, 
                {"DevReqExtNotifyCounter.User","ReqNotifyCounter.User"},
                {"DevReqExtNotifyCounter.ServerDownFlag","ReqNotifyCounter.ServerDownFlag" },
                {"DevReqExtNotifyCounter.CacheCustomAuthSetting","ReqNotifyCounter.CacheCustomAuthSetting" },
                {"DevReqExtNotifyCounter.NotifyCounterID","ReqNotifyCounter.NotifyCounterID" }, 
                {"DevReqExtNotifyCounter.NotifyJobInfo","ReqNotifyCounter.NotifyJobInfo" },
                {"DevReqExtNotifyCounter.UnitSize","ReqNotifyCounter.UnitSize" },
                {"DevReqExtNotifyCounter.Track","ReqNotifyCounter.Track" },
                {"DevReqExtNotifyCounter.AnyParameterList","ReqNotifyCounter.AnyParameterList" },
                {"DevReqExtNotifyCounter.UserName","ReqNotifyCounter.UserName" },
                {"DevReqExtNotifyCounter.FileName","ReqNotifyCounter.FileName" },
                {"DevReqExtNotifyCounter.Counter","ReqNotifyCounter.Counter" },
                {"DevReqExtNotifyCounter.Account","ReqNotifyCounter.Account" }
            };
            // Each call builds its own table, target and CopyValue instance, and nothing is cached
            // on the class.
            ReqNotifyCounter i = new ReqNotifyCounter();
            CopyValue Convert = new CopyValue();
            Convert.CopyTo(false, CopyTarget, input, i);
            return i;
        }
    }
}
