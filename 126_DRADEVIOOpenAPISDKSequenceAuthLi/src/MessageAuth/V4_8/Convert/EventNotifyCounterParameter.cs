/*
 * Converts the NotifyCounter exchange. ToReqSdkIF maps the device request onto ReqNotifyCounter,
 * and ToResMessage maps ResNotifyCounter back to the device response. Both build a new target and
 * pass a table of property-name pairs to CopyValue.CopyTo. The request table is by far the longest
 * in these converters, with fifteen rows.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevReqExtNotifyCounterNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevResExtNotifyCounterNS;
using ReqIF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS;
using ResIF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyCounterNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_8.Convert
{
    class EventNotifyCounterParameter
    {
        private EventNotifyCounterParameter()
        {
        }

        public static DevResExtNotifyCounter ToResMessage(ResIF.ResNotifyCounter input)
        {
            // Besides Result, the response table also carries User and NotifyJobInfo, so those two
            // reach the device only if they are set on the library response.
            string[,] svPropTable = new string[,]
            {
                {"DevResExtNotifyCounter.Result", "ResNotifyCounter.Result"},
                {"DevResExtNotifyCounter.User", "ResNotifyCounter.User"},
                {"DevResExtNotifyCounter.NotifyJobInfo", "ResNotifyCounter.NotifyJobInfo"},
            };

            DevResExtNotifyCounter ret = new DevResExtNotifyCounter();
            // The flag is true, with the input being the type named in the second column.
            new CopyValue().CopyTo( true, svPropTable, input, ret );
            return ret;
        }

        public static ReqIF.ReqNotifyCounter ToReqSdkIF( DevReqExtNotifyCounter input )
        {
            // Fifteen rows. Most of them cover job and counter data such as LargeUser,
            // ServerDownFlag, CacheCustomAuthSetting, UnitSize, AnyParameterList, FileName,
            // Counter and Account. A property added to either type has to gain a row here before
            // it is named to CopyTo.
            string[,] svPropTable = new string[,]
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
            };

            ReqIF.ReqNotifyCounter ret = new ReqIF.ReqNotifyCounter();
            // The flag is false, with the input being the device type in the first column.
            new CopyValue().CopyTo( false, svPropTable, input, ret );
            return ret;
        }
    }
}
