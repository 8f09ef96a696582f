/*
 * Converts a counter notification in both directions between the device message types and the
 * library types. ToReqSdkIF maps an incoming device request, using seventeen listed properties, to
 * a library request. ToResMessage maps the library's three-property response back to a device
 * response. Both methods build a path table, create an empty target and let CopyValue.CopyTo fill
 * it. They share no state and can be called in any order.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.Common;

using DRes = DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevResExtNotifyCounterNS;
using DReq = DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevReqExtNotifyCounterNS;

using Res = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyCounterNS;
using Req = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_9.Convert
{
    /// <summary>
    /// The event to notify counter parameter.
    /// </summary>
    class EventNotifyCounterParameter
    {
        /// <summary>
        /// The private constructor keeps callers on the static converters, which never need an
        /// instance.
        /// </summary>
        private EventNotifyCounterParameter(){}

        /// <summary>
        /// Converts the response data(SequenceAuthLibrary.IF) to the response message(shared server => device).
        /// </summary>
        /// <param name="input">The response data. (SequenceAuthLibrary.IF)</param>
        /// <returns>The response message. (shared server => device)</returns>
        public static DRes.DevResExtNotifyCounter ToResMessage(Res.ResNotifyCounter input)
        {
            // The left column names DevResExtNotifyCounter, which is the output, and the right
            // column names ResNotifyCounter, which is the input. So the message-side path comes
            // first even though the data here flows from right to left.
            string[,] copyTargetList = new string[,]
            {
                {"DevResExtNotifyCounter.Result", "ResNotifyCounter.Result"},
                {"DevResExtNotifyCounter.User", "ResNotifyCounter.User"},
                {"DevResExtNotifyCounter.NotifyJobInfo", "ResNotifyCounter.NotifyJobInfo"}
            };

            DRes.DevResExtNotifyCounter output = 
                new DRes.DevResExtNotifyCounter();

            CopyValue copyValue = new CopyValue();
            // Passing true instead of the false used in ToReqSdkIF is the only difference in how
            // CopyTo is called for the two directions. Across these files, true goes with
            // library-to-message conversions and false with message-to-library ones.
            copyValue.CopyTo(true, copyTargetList,
                input, output);

            return output;
        }

        /// <summary>
        /// Converts the request message(device => shared server) to the data(SequenceAuthLibrary.IF) for request.
        /// </summary>
        /// <param name="input">The request message. (device => shared server)</param>
        /// <returns>The data for request. (SequenceAuthLibrary.IF)</returns>
        public static Req.ReqNotifyCounter ToReqSdkIF(DReq.DevReqExtNotifyCounter input)
        {
            // If a property is added to either request type, it needs a row here naming it on both
            // sides; this method has no other step that would carry it over.
            string[,] removeTargetList = new string[,]
            {
                {"DevReqExtNotifyCounter.ApplicationRegistration", "ReqNotifyCounter.ApplicationRegistration"},
                {"DevReqExtNotifyCounter.DeviceInformation", "ReqNotifyCounter.DeviceInformation"},
                {"DevReqExtNotifyCounter.User", "ReqNotifyCounter.User"},
                {"DevReqExtNotifyCounter.LargeUser", "ReqNotifyCounter.LargeUser"},
                {"DevReqExtNotifyCounter.ServerDownFlag", "ReqNotifyCounter.ServerDownFlag"},
                {"DevReqExtNotifyCounter.CacheCustomAuthSetting", "ReqNotifyCounter.CacheCustomAuthSetting"},
                {"DevReqExtNotifyCounter.NotifyCounterID", "ReqNotifyCounter.NotifyCounterID"},
                {"DevReqExtNotifyCounter.NotifyJobInfo", "ReqNotifyCounter.NotifyJobInfo"},
                {"DevReqExtNotifyCounter.UnitSize", "ReqNotifyCounter.UnitSize"},
                {"DevReqExtNotifyCounter.Track", "ReqNotifyCounter.Track"},
                {"DevReqExtNotifyCounter.AnyParameterList", "ReqNotifyCounter.AnyParameterList"},
                {"DevReqExtNotifyCounter.UserName", "ReqNotifyCounter.UserName"},
                {"DevReqExtNotifyCounter.FileName", "ReqNotifyCounter.FileName"},
                {"DevReqExtNotifyCounter.Counter", "ReqNotifyCounter.Counter"},
                {"DevReqExtNotifyCounter.Account", "ReqNotifyCounter.Account"},
                {"DevReqExtNotifyCounter.CounterFullFlag", "ReqNotifyCounter.CounterFullFlag"},
                {"DevReqExtNotifyCounter.ExecutionUser", "ReqNotifyCounter.ExecutionUser"}
            };

            Req.ReqNotifyCounter output =
                new Req.ReqNotifyCounter();

            CopyValue copyValue = new CopyValue();
            // The output was just created empty, so apart from its constructor defaults, the
            // returned request holds only what this CopyTo call writes.
            copyValue.CopyTo(false, removeTargetList,
                input, output);

            return output;
        }
    }
}
