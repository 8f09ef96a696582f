namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_8.Convert
{
    using System;
    using System.Collections.Generic;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyCounterNS;
    using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.DevReqExtNotifyCounterNS;
    using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.DevResExtNotifyCounterNS;

    internal class EventNotifyCounterParameter
    {
        /// <summary>
        /// Private, so the class is reached only through its static methods and keeps no instance
        /// state.
        /// </summary>
        private EventNotifyCounterParameter()
        {

        }
        public static DevResExtNotifyCounter ToResMessage(ResNotifyCounter input)
        {
            DevResExtNotifyCounter returnParameter = new DevResExtNotifyCounter();

            // Three rows, so Result, User and NotifyJobInfo are the only members named to CopyTo
            // for the response; the left column is the target and the right column the source.
            string[,] arrayDevResExtNotifyCounter = new string[,]
                {
                    {"DevResExtNotifyCounter.Result","ResNotifyCounter.Result"},
                    {"DevResExtNotifyCounter.User","ResNotifyCounter.User"},
                    {"DevResExtNotifyCounter.NotifyJobInfo","ResNotifyCounter.NotifyJobInfo"}
                };

            CopyValue cv = new CopyValue();

            cv.CopyTo(true, arrayDevResExtNotifyCounter, input, returnParameter);

            return returnParameter;
        }
        public static ReqNotifyCounter ToReqSdkIF(DevReqExtNotifyCounter input)
        {
            ReqNotifyCounter returnParameter = new ReqNotifyCounter();

            // Fifteen rows; a member added to both request types is named to CopyTo only by adding
            // a row here.
            string[,] arrayReqNotifyCounter = new string[,]
                {
                    {"DevReqExtNotifyCounter.ApplicationRegistration","ReqNotifyCounter.ApplicationRegistration"},
                    {"DevReqExtNotifyCounter.DeviceInformation","ReqNotifyCounter.DeviceInformation"},
                    {"DevReqExtNotifyCounter.User","ReqNotifyCounter.User"},
                    {"DevReqExtNotifyCounter.LargeUser","ReqNotifyCounter.LargeUser"},
                    {"DevReqExtNotifyCounter.ServerDownFlag","ReqNotifyCounter.ServerDownFlag"},
                    {"DevReqExtNotifyCounter.CacheCustomAuthSetting","ReqNotifyCounter.CacheCustomAuthSetting"},
                    {"DevReqExtNotifyCounter.NotifyCounterID","ReqNotifyCounter.NotifyCounterID"},
                    {"DevReqExtNotifyCounter.NotifyJobInfo","ReqNotifyCounter.NotifyJobInfo"},
                    {"DevReqExtNotifyCounter.UnitSize","ReqNotifyCounter.UnitSize"},
                    {"DevReqExtNotifyCounter.Track","ReqNotifyCounter.Track"},
                    {"DevReqExtNotifyCounter.AnyParameterList","ReqNotifyCounter.AnyParameterList"},
                    {"DevReqExtNotifyCounter.UserName","ReqNotifyCounter.UserName"},
                    {"DevReqExtNotifyCounter.FileName","ReqNotifyCounter.FileName"},
                    {"DevReqExtNotifyCounter.Counter","ReqNotifyCounter.Counter"},
                    {"DevReqExtNotifyCounter.Account","ReqNotifyCounter.Account"}
                };

            CopyValue cv = new CopyValue();

            // False here, as in every ToReqSdkIF in these converters, against true in
            // ToResMessage.
            cv.CopyTo(false, arrayReqNotifyCounter, input, returnParameter);

            return returnParameter;
        }
    }
}
