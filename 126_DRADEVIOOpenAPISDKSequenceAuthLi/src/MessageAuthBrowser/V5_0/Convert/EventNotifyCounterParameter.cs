/*
 * Converts the counter-notification exchange. ToReqSdkIF maps a DevReqExtNotifyCounter request
 * onto a ReqNotifyCounter, and ToResMessage maps a ResNotifyCounter result onto a
 * DevResExtNotifyCounter reply. Each builds a member-path table, creates a new target and passes
 * both to CopyValue.CopyTo with the input. The request side carries far more members than the
 * reply does.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_0.Convert
{
    #region DevResExtNotifyCounter

    internal class EventNotifyCounterParameter
    {
        /// <summary>
        /// private的なデフォルトコンストラクタ
        /// </summary>
        private EventNotifyCounterParameter() { }

        public static MessageAuthBrowser5_0Library.IF.DevResExtNotifyCounterNS.DevResExtNotifyCounter ToResMessage(IF.ResNotifyCounterNS.ResNotifyCounter input)
        {
            // Three pairs: Result, User and NotifyJobInfo. NotifyJobInfo also appears in the
            // request table, so it is listed in both directions.
            string[,] names = new string[,]{
                {"DevResExtNotifyCounter.Result", "ResNotifyCounter.Result"}
                ,{"DevResExtNotifyCounter.User", "ResNotifyCounter.User"}
                ,{"DevResExtNotifyCounter.NotifyJobInfo", "ResNotifyCounter.NotifyJobInfo"}
            };
            // 処理記述
            MessageAuthBrowser5_0Library.IF.DevResExtNotifyCounterNS.DevResExtNotifyCounter output
                = new MessageAuthBrowser5_0Library.IF.DevResExtNotifyCounterNS.DevResExtNotifyCounter();
            // True is passed because the target is the message type.
            new CopyValue().CopyTo(true, names, input, output);
            return output;
        }

        public static IF.ReqNotifyCounterNS.ReqNotifyCounter ToReqSdkIF(MessageAuthBrowser5_0Library.IF.DevReqExtNotifyCounterNS.DevReqExtNotifyCounter input)
        {
            // Eighteen pairs, each with the message-type path in column one and the same-named SDK
            // path in column two. Adding a member to the conversion means adding a row here.
            string[,] names = new string[,]{
               {"DevReqExtNotifyCounter.ApplicationRegistration", "ReqNotifyCounter.ApplicationRegistration"}
                ,{"DevReqExtNotifyCounter.DeviceInformation", "ReqNotifyCounter.DeviceInformation"}
                ,{"DevReqExtNotifyCounter.User", "ReqNotifyCounter.User"}
                ,{"DevReqExtNotifyCounter.LargeUser", "ReqNotifyCounter.LargeUser"}
                ,{"DevReqExtNotifyCounter.ServerDownFlag", "ReqNotifyCounter.ServerDownFlag"}
                ,{"DevReqExtNotifyCounter.CacheCustomAuthSetting", "ReqNotifyCounter.CacheCustomAuthSetting"}
                ,{"DevReqExtNotifyCounter.NotifyCounterID", "ReqNotifyCounter.NotifyCounterID"}
                ,{"DevReqExtNotifyCounter.NotifyJobInfo", "ReqNotifyCounter.NotifyJobInfo"}
                ,{"DevReqExtNotifyCounter.UnitSize", "ReqNotifyCounter.UnitSize"}
                ,{"DevReqExtNotifyCounter.Track", "ReqNotifyCounter.Track"}
                ,{"DevReqExtNotifyCounter.AnyParameterList", "ReqNotifyCounter.AnyParameterList"}
                ,{"DevReqExtNotifyCounter.UserName", "ReqNotifyCounter.UserName"}
                ,{"DevReqExtNotifyCounter.FileName", "ReqNotifyCounter.FileName"}
                ,{"DevReqExtNotifyCounter.Counter", "ReqNotifyCounter.Counter"}
                ,{"DevReqExtNotifyCounter.Account", "ReqNotifyCounter.Account"}
                ,{"DevReqExtNotifyCounter.CounterFullFlag", "ReqNotifyCounter.CounterFullFlag"}
                ,{"DevReqExtNotifyCounter.ExecutionUser", "ReqNotifyCounter.ExecutionUser"}
                ,{"DevReqExtNotifyCounter.CostCenterID", "ReqNotifyCounter.CostCenterID"}
            };
            // 処理記述
            IF.ReqNotifyCounterNS.ReqNotifyCounter output = new IF.ReqNotifyCounterNS.ReqNotifyCounter();
            // False is passed because the target is the SDK request type, unlike the true passed
            // by ToResMessage above.
            new CopyValue().CopyTo(false, names, input, output);
            return output;
        }
    }
    #endregion
}
