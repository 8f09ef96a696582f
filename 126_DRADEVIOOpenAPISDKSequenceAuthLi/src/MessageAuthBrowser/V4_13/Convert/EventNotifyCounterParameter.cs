/*
 * Converts the counter notification exchange between the MessageAuthBrowser 4.13 types and the
 * SequenceAuth types. ToReqSdkIF maps the incoming DevReqExtNotifyCounter into a ReqNotifyCounter.
 * ToResMessage maps the ResNotifyCounter reply into a DevResExtNotifyCounter. Both methods build a
 * new target and delegate the property copying to CopyValue.CopyTo through a table of name pairs.
 * In the reply direction the table lists the output type first and passes true; in the request
 * direction it lists the input first and passes false.
 */
using System;
using DRADEVIO.OpenAPISDK.Common;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert
{
    /// <summary>
    /// アプリケーションサービス警告・認証情報通知イベントのパラメータ
    /// </summary>
    internal class EventNotifyCounterParameter
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private EventNotifyCounterParameter()
        {
        }

        /// <summary>
        /// Resパラメータ型からMessageAPIパラメータ型に変換
        /// </summary>
        /// <param name="input">Resパラメータ型</param>
        /// <returns>MessageAPIパラメータ型</returns>
        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevResExtNotifyCounterNS.DevResExtNotifyCounter ToResMessage(
               DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyCounterNS.ResNotifyCounter input)
        {
            // 出力
            var output = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevResExtNotifyCounterNS.DevResExtNotifyCounter();
            // 変換テーブル
            var convertList = new string[,]
            {
                // output                                    input
                {"DevResExtNotifyCounter.Result",            "ResNotifyCounter.Result"},
                {"DevResExtNotifyCounter.User",              "ResNotifyCounter.User"},
                {"DevResExtNotifyCounter.NotifyJobInfo",     "ResNotifyCounter.NotifyJobInfo"}
            };

            // 各パラメータ変換
            new CopyValue().CopyTo(true, convertList, input, output);

            // The reply carries three properties: Result, User and NotifyJobInfo. User and
            // NotifyJobInfo also appear in the request table of ToReqSdkIF, so the same names flow
            // in and back out. A new DevResExtNotifyCounter is returned on each call.
            return output;
        }

        /// <summary>
        /// MessageAPIパラメータ型からReqパラメータ型に変換
        /// </summary>
        /// <param name="input">MessageAPIパラメータ型</param>
        /// <returns>Reqパラメータ型</returns>
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ReqNotifyCounter ToReqSdkIF(
               DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevReqExtNotifyCounterNS.DevReqExtNotifyCounter input)
        {
            // 出力
            var output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ReqNotifyCounter();
            // 変換テーブル
            var convertList = new string[,]
            {
                // input                                                output
                {"DevReqExtNotifyCounter.ApplicationRegistration",      "ReqNotifyCounter.ApplicationRegistration"},
                {"DevReqExtNotifyCounter.DeviceInformation",            "ReqNotifyCounter.DeviceInformation"},
                {"DevReqExtNotifyCounter.User",                         "ReqNotifyCounter.User"},
                {"DevReqExtNotifyCounter.LargeUser",                    "ReqNotifyCounter.LargeUser"},
                {"DevReqExtNotifyCounter.ServerDownFlag",               "ReqNotifyCounter.ServerDownFlag"},
                {"DevReqExtNotifyCounter.CacheCustomAuthSetting",       "ReqNotifyCounter.CacheCustomAuthSetting"},
                {"DevReqExtNotifyCounter.NotifyCounterID",              "ReqNotifyCounter.NotifyCounterID"},
                {"DevReqExtNotifyCounter.NotifyJobInfo",                "ReqNotifyCounter.NotifyJobInfo"},
                {"DevReqExtNotifyCounter.UnitSize",                     "ReqNotifyCounter.UnitSize"},
                {"DevReqExtNotifyCounter.Track",                        "ReqNotifyCounter.Track"},
                {"DevReqExtNotifyCounter.AnyParameterList",             "ReqNotifyCounter.AnyParameterList"},
                {"DevReqExtNotifyCounter.UserName",                     "ReqNotifyCounter.UserName"},
                {"DevReqExtNotifyCounter.FileName",                     "ReqNotifyCounter.FileName"},
                {"DevReqExtNotifyCounter.Counter",                      "ReqNotifyCounter.Counter"},
                {"DevReqExtNotifyCounter.Account",                      "ReqNotifyCounter.Account"},
                {"DevReqExtNotifyCounter.CounterFullFlag",              "ReqNotifyCounter.CounterFullFlag"},
                {"DevReqExtNotifyCounter.ExecutionUser",                "ReqNotifyCounter.ExecutionUser"},
                {"DevReqExtNotifyCounter.CostCenterID",                 "ReqNotifyCounter.CostCenterID"},
            };

            // 各パラメータ変換
            new CopyValue().CopyTo(false, convertList, input, output);

            // The request table is the longest in this group, with eighteen rows ranging from
            // registration and user data through counter, job, flag and cost-center properties.
            // Each row pairs identical property names on the two types. Adding a property to both
            // types also means adding its row here, with the input type first to match the false
            // flag.
            return output;
        }
    }
}
