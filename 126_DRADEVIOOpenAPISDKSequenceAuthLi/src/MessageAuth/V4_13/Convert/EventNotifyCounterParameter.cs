/*
 * Converts NotifyCounter messages in both directions. ToReqSdkIF turns the Device-aliased request
 * into the sequence library's ReqNotifyCounter. ToResMessage turns ResNotifyCounter back into the
 * DevResult-aliased response. Each method fills a new target object through CopyValue.CopyTo,
 * driven by a table of property-path pairs, and returns it. The class holds no state.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using Device = DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevReqExtNotifyCounterNS;
using DevResult = DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevResExtNotifyCounterNS;
using ResSeq = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyCounterNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Value;
using DRADEVIO.OpenAPISDK.Util.Util;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_13.Convert
{
    /// <summary>
    /// NotifyCounter変換クラス。
    /// </summary>
    /// <remarks>
    /// 機能別の-開発者.xlsm(DevX)からデバイス共通(CheX)の形式に変換を行う。
    /// </remarks>
    class EventNotifyCounterParameter
    {
        /// <summary>
        /// Private so that no instance can be created; both conversions are static.
        /// </summary>
        private EventNotifyCounterParameter()
        {
        }

        #region コンバートメソッド
        /// <summary>
        /// ResNotifyCounterからDevResExtNotifyCounterへの変換
        /// </summary>
        /// <param name="input">ResNotifyCounter</param>
        /// <returns>変換したDevResExtNotifyCounterを返します。</returns>
        public static DevResult.DevResExtNotifyCounter ToResMessage(ResNotifyCounter input)
        {
            // The output type DevResExtNotifyCounter is in the first column and the input
            // ResNotifyCounter is in the second. Only Result, User and NotifyJobInfo are named.
            string[,] namelist = new string[,]{
					{ "DevResExtNotifyCounter.Result" , "ResNotifyCounter.Result" },
					{ "DevResExtNotifyCounter.User" , "ResNotifyCounter.User" },
					{ "DevResExtNotifyCounter.NotifyJobInfo" , "ResNotifyCounter.NotifyJobInfo" },
			};
            DevResult.DevResExtNotifyCounter ret = new DevResult.DevResExtNotifyCounter();
            // true is passed for a table whose first column names the output type; the request
            // conversion below passes false with the input first.
            new CopyValue().CopyTo(true, namelist,input, ret);
            return ret;
        }
        #endregion
        #region コンバートメソッド
        /// <summary>
        /// DevReqExtNotifyCounterからReqNotifyCounterへの変換
        /// </summary>
        /// <param name="input">DevReqExtNotifyCounter</param>
        /// <returns>変換したReqNotifyCounterを返します。</returns>
        public static ResSeq.ReqNotifyCounter ToReqSdkIF(Device.DevReqExtNotifyCounter input)
        {
            // Seventeen rows, each mapping a property of the incoming request to the same-named
            // property of ReqNotifyCounter. This is the longest table in these converters, and a
            // property added to either type is converted only if a row for it is added here.
            string[,] namelist = new string[,]{
					{ "DevReqExtNotifyCounter.ApplicationRegistration" , "ReqNotifyCounter.ApplicationRegistration" },
					{ "DevReqExtNotifyCounter.DeviceInformation" , "ReqNotifyCounter.DeviceInformation" },
					{ "DevReqExtNotifyCounter.User" , "ReqNotifyCounter.User" },
					{ "DevReqExtNotifyCounter.LargeUser" , "ReqNotifyCounter.LargeUser" },
					{ "DevReqExtNotifyCounter.ServerDownFlag" , "ReqNotifyCounter.ServerDownFlag" },
					{ "DevReqExtNotifyCounter.CacheCustomAuthSetting" , "ReqNotifyCounter.CacheCustomAuthSetting" },
					{ "DevReqExtNotifyCounter.NotifyCounterID" , "ReqNotifyCounter.NotifyCounterID" },
					{ "DevReqExtNotifyCounter.NotifyJobInfo" , "ReqNotifyCounter.NotifyJobInfo" },
					{ "DevReqExtNotifyCounter.UnitSize" , "ReqNotifyCounter.UnitSize" },
					{ "DevReqExtNotifyCounter.Track" , "ReqNotifyCounter.Track" },
					{ "DevReqExtNotifyCounter.AnyParameterList" , "ReqNotifyCounter.AnyParameterList" },
					{ "DevReqExtNotifyCounter.UserName" , "ReqNotifyCounter.UserName" },
					{ "DevReqExtNotifyCounter.FileName" , "ReqNotifyCounter.FileName" },
					{ "DevReqExtNotifyCounter.Counter" , "ReqNotifyCounter.Counter" },
					{ "DevReqExtNotifyCounter.Account" , "ReqNotifyCounter.Account" },
					{ "DevReqExtNotifyCounter.CounterFullFlag" , "ReqNotifyCounter.CounterFullFlag" },
					{ "DevReqExtNotifyCounter.ExecutionUser" , "ReqNotifyCounter.ExecutionUser" },
			};
            // ResSeq is the alias for the ReqNotifyCounterNS namespace, so this creates the
            // sequence library's request object.
            ResSeq.ReqNotifyCounter ret = new ResSeq.ReqNotifyCounter();
            // false because the table lists the input type's paths first.
            new CopyValue().CopyTo(false,namelist, input, ret);
            return ret;
        }
        #endregion
    }
}
