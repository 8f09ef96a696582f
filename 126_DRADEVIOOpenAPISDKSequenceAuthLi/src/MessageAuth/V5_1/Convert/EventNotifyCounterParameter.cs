/*
 * Converts NotifyCounter data between the device's extended message types and the sequence
 * library's request and response types. Both methods follow one pattern: build a table of paired
 * field paths, create an empty target, and let a new CopyValue fill it from the input using that
 * table. The device request comes in as a library request, and the library response goes back out
 * as a device response. The two methods share no state and can be called in any order.
 */
using System;
using System.Collections.Generic;
/**
 * @file EventNotifyCounterParameter.cs
 * @brief uProtocol: 5.1 EventParameter: NotifyCounter class file
 * @date 2017/04/01 New Create for V5.0
 **/
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtNotifyCounterNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyCounterNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevResExtNotifyCounterNS;

/**
 * @namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert
 * @brief uProtocol: 5.1 EventParameter: NotifyCounter Parameter class
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert
{
    /**
 *  @class EventNotifyCounterParameter
 *  @brief class of parameter for NotifyCounter processing
 *  @date 2016/06/17 new create
 **/
    class EventNotifyCounterParameter
    {

        /// <summary>
        /// The private constructor leaves the static methods as the only way to use this class.
        /// </summary>
        private EventNotifyCounterParameter() { }

        public static DevResExtNotifyCounter ToResMessage(ResNotifyCounter input)
        {
            // Each row pairs a message-side path with the matching library-side path, and the
            // message type sits in the first column whichever way the copy runs. Three fields
            // travel back to the device: Result, User and NotifyJobInfo.
            string[,] names = {
                {"DevResExtNotifyCounter.Result", "ResNotifyCounter.Result"},
                {"DevResExtNotifyCounter.User", "ResNotifyCounter.User"},
                {"DevResExtNotifyCounter.NotifyJobInfo", "ResNotifyCounter.NotifyJobInfo"},
            };
            DevResExtNotifyCounter output = new DevResExtNotifyCounter();
            (new CopyValue()).CopyTo(true, names, input, output);
            return output;
        }
        public static ReqNotifyCounter ToReqSdkIF(DevReqExtNotifyCounter input)
        {
            // Seventeen fields are mapped one to one under the same names. A field added to either
            // type becomes part of this conversion only once a row for it is added here.
            string[,] names = {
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
                {"DevReqExtNotifyCounter.ExecutionUser", "ReqNotifyCounter.ExecutionUser"},
            };
            ReqNotifyCounter output = new ReqNotifyCounter();
            (new CopyValue()).CopyTo(false, names, input, output);
            return output;
        }
    }
}
