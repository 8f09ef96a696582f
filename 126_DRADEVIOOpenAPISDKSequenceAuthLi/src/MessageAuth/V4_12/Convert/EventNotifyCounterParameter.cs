/*
 * Converts the counter-notification exchange between the version 4.12 device messages and the SDK
 * types. ToReqSdkIF turns a device request into an SDK request, and ToResMessage turns the SDK
 * response back into a device response. Both methods fill a new output by passing a string table
 * of member paths to CopyValue.CopyTo. The flag passed to CopyTo follows the direction of the
 * conversion.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS;
using msgDevReq = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtNotifyCounterNS;
using msgDevRes = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevResExtNotifyCounterNS;
using sdkRes = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyCounterNS;


namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_12.Convert
{
    class EventNotifyCounterParameter
    {
        private EventNotifyCounterParameter(
            )
        {
        }



        /// <summary>
        /// Copies only the result, user and job info back to the device. User and NotifyJobInfo
        /// appear in both tables, so they travel in both directions.
        /// </summary>
        public static msgDevRes::DevResExtNotifyCounter ToResMessage(sdkRes::ResNotifyCounter input)
        {
            msgDevRes::DevResExtNotifyCounter output = new msgDevRes::DevResExtNotifyCounter();
            // The left column names the device response member and the right column the SDK
            // response member, which matches the true flag given below.
            var maps = new string[,]
            {
                  { "DevResExtNotifyCounter.Result","ResNotifyCounter.Result"},
               { "DevResExtNotifyCounter.User","ResNotifyCounter.User"},
               { "DevResExtNotifyCounter.NotifyJobInfo","ResNotifyCounter.NotifyJobInfo"},
            };
            new CopyValue().CopyTo(true, maps, input, output);
            return output;
        }

        /// <summary>
        /// Builds the SDK request from the largest table in these converters, with seventeen rows.
        /// Members not listed here are not named for copying.
        /// </summary>
        public static ReqNotifyCounter ToReqSdkIF(msgDevReq::DevReqExtNotifyCounter input)
        {
            ReqNotifyCounter output = new ReqNotifyCounter();
            // Each row maps a device request path to the SDK path with the same member name. A row
            // that is missing or misspelled is not caught at compile time, because the paths are
            // strings.
            var maps = new string[,]
            {
                {"DevReqExtNotifyCounter.ApplicationRegistration" , "ReqNotifyCounter.ApplicationRegistration"},
                {"DevReqExtNotifyCounter.DeviceInformation" , "ReqNotifyCounter.DeviceInformation"},
                {"DevReqExtNotifyCounter.User" , "ReqNotifyCounter.User"},
                {"DevReqExtNotifyCounter.LargeUser" , "ReqNotifyCounter.LargeUser"},
                {"DevReqExtNotifyCounter.ServerDownFlag" , "ReqNotifyCounter.ServerDownFlag"},
                {"DevReqExtNotifyCounter.CacheCustomAuthSetting" , "ReqNotifyCounter.CacheCustomAuthSetting"},
                {"DevReqExtNotifyCounter.NotifyCounterID" , "ReqNotifyCounter.NotifyCounterID"},
                {"DevReqExtNotifyCounter.NotifyJobInfo" , "ReqNotifyCounter.NotifyJobInfo"},
                {"DevReqExtNotifyCounter.UnitSize" , "ReqNotifyCounter.UnitSize"},
                {"DevReqExtNotifyCounter.Track" , "ReqNotifyCounter.Track"},
                {"DevReqExtNotifyCounter.AnyParameterList" , "ReqNotifyCounter.AnyParameterList"},
            {"DevReqExtNotifyCounter.UserName", "ReqNotifyCounter.UserName"},
            {"DevReqExtNotifyCounter.FileName", "ReqNotifyCounter.FileName"},
            {"DevReqExtNotifyCounter.Counter", "ReqNotifyCounter.Counter"},
            {"DevReqExtNotifyCounter.Account", "ReqNotifyCounter.Account"},
            {"DevReqExtNotifyCounter.CounterFullFlag", "ReqNotifyCounter.CounterFullFlag"},
            {"DevReqExtNotifyCounter.ExecutionUser", "ReqNotifyCounter.ExecutionUser"},

            };
            // The flag is false because the device request is the input, the same direction as the
            // other ToReqSdkIF methods.
            new CopyValue().CopyTo(false, maps, input, output);
            return output;
        }
    }


}
