/*
 * Carries a counter notification across the library boundary in both directions. ToReqSdkIF turns
 * the device-library request into the sequence-library ReqNotifyCounter, and ToResMessage turns
 * the sequence-library ResNotifyCounter into the device-library response. Both methods describe
 * the copy as a path table handed to CopyValue. In both tables the device-library type is in the
 * first column and the sequence-library type in the second. Only the flag and which object is
 * input or output differ between them.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_10.Convert
{
    /// <summary>
    /// ApplicationからのcheckCounter連携 アプリ → SDK
    /// </summary>
    internal class EventNotifyCounterParameter
    {
        /// <summary>
        /// Private because the class serves only its two static converters.
        /// </summary>
        private EventNotifyCounterParameter()
        {

        }
        /// <summary>
        /// AppExt.NotifyCounterからSeq.ReqNotifyCounterに変換
        /// </summary>
        /// <param name="input">DevReqExtNotifyCounter</param>
        /// <returns></returns>
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ReqNotifyCounter ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevReqExtNotifyCounterNS.DevReqExtNotifyCounter input)
        {

            // There are seventeen rows, each copying a property to the same-named property of
            // ReqNotifyCounter. Beyond the shared header fields they carry job, counter and user
            // details such as NotifyCounterID, Counter, CounterFullFlag and ExecutionUser.
            string[,] map =
            {
                {"DevReqExtNotifyCounter.ApplicationRegistration", "ReqNotifyCounter.ApplicationRegistration"},
                {"DevReqExtNotifyCounter.DeviceInformation", "ReqNotifyCounter.DeviceInformation"},
                {"DevReqExtNotifyCounter.User","ReqNotifyCounter.User"},
                {"DevReqExtNotifyCounter.LargeUser", "ReqNotifyCounter.LargeUser"},
                {"DevReqExtNotifyCounter.ServerDownFlag", "ReqNotifyCounter.ServerDownFlag"},
                {"DevReqExtNotifyCounter.CacheCustomAuthSetting", "ReqNotifyCounter.CacheCustomAuthSetting"},
                {"DevReqExtNotifyCounter.NotifyCounterID", "ReqNotifyCounter.NotifyCounterID"},
                {"DevReqExtNotifyCounter.NotifyJobInfo", "ReqNotifyCounter.NotifyJobInfo"},
                {"DevReqExtNotifyCounter.UnitSize", "ReqNotifyCounter.UnitSize"},
                {"DevReqExtNotifyCounter.Track", "ReqNotifyCounter.Track"},
                {"DevReqExtNotifyCounter.AnyParameterList","ReqNotifyCounter.AnyParameterList"},
                {"DevReqExtNotifyCounter.UserName","ReqNotifyCounter.UserName"},
                {"DevReqExtNotifyCounter.FileName","ReqNotifyCounter.FileName"},
                {"DevReqExtNotifyCounter.Counter","ReqNotifyCounter.Counter"},
                {"DevReqExtNotifyCounter.Account","ReqNotifyCounter.Account"},
                {"DevReqExtNotifyCounter.CounterFullFlag","ReqNotifyCounter.CounterFullFlag"},
                {"DevReqExtNotifyCounter.ExecutionUser","ReqNotifyCounter.ExecutionUser"}
            };
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ReqNotifyCounter output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ReqNotifyCounter();
            CopyValue cv = new CopyValue();
            // This passes false because the input is the first-column (device-library) type, as in
            // the other request converters.
            cv.CopyTo(false, map, input, output);

            return output;
        }

        /// <summary>
        /// Seq.ResNotifyCounterからAppExt.NotifyCounterに変換
        /// </summary>
        /// <param name="input">ResNotifyCounter</param>
        /// <returns></returns>
        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevResExtNotifyCounterNS.DevResExtNotifyCounter ToResMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyCounterNS.ResNotifyCounter input)
        {

            // Only Result, User and NotifyJobInfo are carried back. The first column still names
            // the device-library type even though that type is now the output.
            string[,] map =
            {
                {"DevResExtNotifyCounter.Result", "ResNotifyCounter.Result"},
                {"DevResExtNotifyCounter.User", "ResNotifyCounter.User"},
                {"DevResExtNotifyCounter.NotifyJobInfo","ResNotifyCounter.NotifyJobInfo"}
            };
            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevResExtNotifyCounterNS.DevResExtNotifyCounter output = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevResExtNotifyCounterNS.DevResExtNotifyCounter();
            CopyValue cv = new CopyValue();
            // This passes true, unlike ToReqSdkIF, because the input is the second-column type;
            // the table keeps its column order and only the flag differs from the request
            // direction.
            cv.CopyTo(true, map, input, output);

            return output;
        }
    }
}
