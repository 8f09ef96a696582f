/*
 * Converts the counter-notification exchange between message and SDK types. ToReqSdkIF copies a
 * DevReqExtNotifyCounter into a new ReqNotifyCounter, and ToResMessage copies a ResNotifyCounter
 * into a new DevResExtNotifyCounter. Each method creates its target, describes the members to copy
 * as string pairs and calls CopyValue.CopyTo. The first column always names the message type, and
 * the flag is true when that type is the target. User and NotifyJobInfo appear in both tables, so
 * a change to either member's type touches both directions.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevReqExtNotifyCounterNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtNotifyCounterNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.Configuration;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyCounterNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Configuration;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Convert;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_1.Convert
{
    /// <summary>
    /// 課金通知機能のイベント情報セット格納クラスのコンバート処理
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
        /// SDK I/F変換（SDK I/F→メッセージ）
        /// </summary>
        /// <param name="input">[入力]SDK I/F</param>
        /// <returns>[出力]メッセージ</returns>
        public static DevResExtNotifyCounter ToResMessage(ResNotifyCounter input)
        {
            //コピーする変数を文字列で格納する
            string[,] items = {
                            { "DevResExtNotifyCounter.Result", "ResNotifyCounter.Result" },
                            { "DevResExtNotifyCounter.User", "ResNotifyCounter.User" },
                            { "DevResExtNotifyCounter.NotifyJobInfo", "ResNotifyCounter.NotifyJobInfo" }
            };

            // Only Result, User and NotifyJobInfo are named for the reply; other members of
            // DevResExtNotifyCounter are not passed to CopyTo and keep their constructed values.
            var output = new DevResExtNotifyCounter();

            //受け取ったデータをIFにコピーする
            new CopyValue().CopyTo(true, items, input, output);

            return output;
        }

        /// <summary>
        /// メッセージ変換（メッセージ→SDK I/F）
        /// </summary>
        /// <param name="input">[入力]メッセージ</param>
        /// <returns>[出力]SDK I/F</returns>
        public static ReqNotifyCounter ToReqSdkIF(DevReqExtNotifyCounter input)
        {
            // The largest table in these converters, with 18 rows. Each row pairs a
            // DevReqExtNotifyCounter member with the ReqNotifyCounter member of the same name,
            // from ApplicationRegistration through CostCenterID. Since every entry is a plain
            // string, a misspelt or renamed member is not caught at compile time. Rows are kept as
            // two-element pairs, so items.GetLength(0) is 18 and items.GetLength(1) is 2.
            string[,] items = {
                            { "DevReqExtNotifyCounter.ApplicationRegistration", "ReqNotifyCounter.ApplicationRegistration" },
                            { "DevReqExtNotifyCounter.DeviceInformation", "ReqNotifyCounter.DeviceInformation" },
                            { "DevReqExtNotifyCounter.User", "ReqNotifyCounter.User" },
                            { "DevReqExtNotifyCounter.LargeUser", "ReqNotifyCounter.LargeUser" },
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
                            { "DevReqExtNotifyCounter.CounterFullFlag", "ReqNotifyCounter.CounterFullFlag" },
                            { "DevReqExtNotifyCounter.ExecutionUser", "ReqNotifyCounter.ExecutionUser" },
                            { "DevReqExtNotifyCounter.CostCenterID", "ReqNotifyCounter.CostCenterID" }
            };

            // A new target is built on every call, so requests never share an output object.
            var output = new ReqNotifyCounter();

            //受け取ったデータをIFにコピーする
            new CopyValue().CopyTo(false, items, input, output);

            return output;
        }
    }
}
