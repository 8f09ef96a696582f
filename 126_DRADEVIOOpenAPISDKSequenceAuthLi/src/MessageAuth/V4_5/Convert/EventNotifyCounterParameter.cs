/*
 * Converts the counter-notification exchange in both directions between the MessageAuth 4.5 device
 * types and the SequenceAuth interface types. ToResMessage appears before ToReqSdkIF here, but the
 * two are independent statics with no shared state, so the order they are called in does not
 * matter. Each builds a new object and fills it through CopyValue.CopyTo with a member-name table.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_5.Convert
{
    using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyCounterNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS;
    using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtNotifyCounterNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyCounterNS;
    internal class EventNotifyCounterParameter
    {
        /// <summary>
        /// プライベートコンストラクタ<BR/>
        /// </summary>
        private EventNotifyCounterParameter()
        {
        }

        /// <summary>
        /// 応答［V3.5:ToResMessage］
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static DevResExtNotifyCounter ToResMessage(ResNotifyCounter input)
        {
            // The first column names the result (DevResExtNotifyCounter) and the second the input.
            // User and NotifyJobInfo also appear in the request table below, so both directions
            // carry them.
            string[,] copyList =
            {
                { "DevResExtNotifyCounter.Result", "ResNotifyCounter.Result" },
                { "DevResExtNotifyCounter.User", "ResNotifyCounter.User" },
                { "DevResExtNotifyCounter.NotifyJobInfo", "ResNotifyCounter.NotifyJobInfo" },
            };

            DevResExtNotifyCounter res = new DevResExtNotifyCounter();
            // True, because the result is the MessageAuth type.
            new CopyValue().CopyTo(true, copyList, input, res);

            return (res);
        }

        /// <summary>
        /// 要求［V3.5:ToReqSdkIF］
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static ReqNotifyCounter ToReqSdkIF(DevReqExtNotifyCounter input)
        {
            // Fourteen rows, the longest table in these converters. Adding a member to either
            // request type has no effect here until a row naming it on both sides is added, since
            // only listed names are passed to CopyTo.
            string[,] copyList =
            {
                { "DevReqExtNotifyCounter.ApplicationRegistration", "ReqNotifyCounter.ApplicationRegistration" },
                { "DevReqExtNotifyCounter.DeviceInformation", "ReqNotifyCounter.DeviceInformation" },
                { "DevReqExtNotifyCounter.User", "ReqNotifyCounter.User" },
                { "DevReqExtNotifyCounter.ServerDownFlag", "ReqNotifyCounter.ServerDownFlag" },
                { "DevReqExtNotifyCounter.CacheCustomAuthSetting", "ReqNotifyCounter.CacheCustomAuthSetting" },
                { "DevReqExtNotifyCounter.NotifyCounterID", "ReqNotifyCounter.NotifyCounterID" },
                { "DevReqExtNotifyCounter.NotifyJobInfo", "ReqNotifyCounter.NotifyJobInfo" },
                { "DevReqExtNotifyCounter.UnitSize", "ReqNotifyCounter.UnitSize" },
                { "DevReqExtNotifyCounter.Track", "ReqNotifyCounter.Track" },
                { "DevReqExtNotifyCounter.AnyParameterList", "ReqNotifyCounter.AnyParameterList" },
                { "DevReqExtNotifyCounter.UserName", "ReqNotifyCounter.UserName" },
                { "DevReqExtNotifyCounter.FileName", "ReqNotifyCounter.FileName" },
                { "DevReqExtNotifyCounter.Counter", "ReqNotifyCounter.Counter" },
                { "DevReqExtNotifyCounter.Account", "ReqNotifyCounter.Account" },
            };

            ReqNotifyCounter res = new ReqNotifyCounter();
            // False, because the input is the MessageAuth type.
            new CopyValue().CopyTo(false, copyList, input, res);

            return (res);
        }
    }
}
