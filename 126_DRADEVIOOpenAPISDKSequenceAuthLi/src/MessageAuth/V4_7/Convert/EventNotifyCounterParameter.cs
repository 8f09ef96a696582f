/*
 * Converts the notify-counter exchange in both directions. ToReqSdkIF maps a
 * DevReqExtNotifyCounter from the device onto a ReqNotifyCounter for the interface layer, and
 * ToResMessage maps the resulting ResNotifyCounter back into a DevResExtNotifyCounter. Each method
 * builds a name-pair table, creates an empty output, and lets a new CopyValue's CopyTo copy the
 * listed properties; the boolean passed to CopyTo is the only other difference between the two
 * directions.
 */
using System;
using DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtNotifyCounterNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevResExtNotifyCounterNS;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyCounterNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_7.Convert
{
    internal class EventNotifyCounterParameter
    {
        private EventNotifyCounterParameter()
        {

        }

        /// <summary>
        /// 引数のチェックを行いません
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static DevResExtNotifyCounter ToResMessage(ResNotifyCounter input)
        {
            // Three rows. Besides Result, the response carries User and NotifyJobInfo back to the
            // device; both of these also appear in the request table.
            string[,] name = new string[,] {
                {"DevResExtNotifyCounter.Result", "ResNotifyCounter.Result"},
                {"DevResExtNotifyCounter.User", "ResNotifyCounter.User"},
                {"DevResExtNotifyCounter.NotifyJobInfo", "ResNotifyCounter.NotifyJobInfo"},
            };
            DevResExtNotifyCounter output = new DevResExtNotifyCounter();
            // true for the interface-to-message direction, the opposite of ToReqSdkIF below.
            new MessageAuth.V4_7.Convert.CopyValue().CopyTo(true, name, input, output);

            return output;
        }

        /// <summary>
        /// 引数のチェックを行いません
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static ReqNotifyCounter ToReqSdkIF(DevReqExtNotifyCounter input)
        {
            // With fourteen rows, this is the largest table in these converters. Each row must
            // spell both sides as "Type.Property"; dropping a row means that property is not named
            // to CopyTo for the request.
            string[,] name = new string[,] {
                {"DevReqExtNotifyCounter.ApplicationRegistration", "ReqNotifyCounter.ApplicationRegistration"},
                {"DevReqExtNotifyCounter.DeviceInformation", "ReqNotifyCounter.DeviceInformation"},
                {"DevReqExtNotifyCounter.User", "ReqNotifyCounter.User"},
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
            };
            ReqNotifyCounter output = new ReqNotifyCounter();
            // false, because the device message is the source here.
            new MessageAuth.V4_7.Convert.CopyValue().CopyTo(false, name, input, output);

            return output;
        }
    }
}
