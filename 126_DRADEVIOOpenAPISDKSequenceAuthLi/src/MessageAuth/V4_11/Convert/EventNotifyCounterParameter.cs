/*
 * Converts the notify-counter exchange between the message-library types and the SequenceAuth IF
 * types. ToReqSdkIF maps an incoming DevReqExtNotifyCounter into a ReqNotifyCounter, and
 * ToResMessage maps the ResNotifyCounter result back into a DevResExtNotifyCounter. Both methods
 * create a new output object, name the members to carry over in a two-column table of dotted
 * paths, and let CopyValue.CopyTo do the copy. The flag passed to CopyTo is true exactly when the
 * output is the message-library type. The class holds no state and has a private constructor.
 */
using System;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_11.Convert
{
    using DevReqExtType = DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevReqExtNotifyCounterNS.DevReqExtNotifyCounter;
    using ReqOutputType = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ReqNotifyCounter;

    using DevResExtType = DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevResExtNotifyCounterNS.DevResExtNotifyCounter;
    using ResResultType = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyCounterNS.ResNotifyCounter;

    /// <summary>
    /// Configが取得する通知のクラスへmessageクラスのパラメーターを詰め替えるクラス
    /// </summary>
    /// <remarks>
    /// Configが取得する通知のクラスへmessageクラスのパラメーターを詰め替えるクラス
    /// </remarks>
    internal class EventNotifyCounterParameter
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks>
        /// コンストラクタ
        /// </remarks>
        private EventNotifyCounterParameter()
        {
        }

        /// <summary>
        /// ConfigからMessageの変換
        /// </summary>
        /// <param name="input">
        /// ResNotifyCounter
        /// </param>
        /// <returns>
        /// MessageのDevResExtNotifyCounter
        /// </returns>
        /// <remarks>
        /// ConfigからMessageの変換
        /// </remarks>
        public static DevResExtType ToResMessage(ResResultType input)
        {
            // There are three response rows: Result, User and NotifyJobInfo. Column 0 is the
            // message-library destination and column 1 the IF source. User and NotifyJobInfo also
            // appear in the request table, so both directions carry them.
            string[,] key = {
                    {"DevResExtNotifyCounter.Result", "ResNotifyCounter.Result"},
                    {"DevResExtNotifyCounter.User", "ResNotifyCounter.User"},
                    {"DevResExtNotifyCounter.NotifyJobInfo", "ResNotifyCounter.NotifyJobInfo"},
            };

            // A new message object is filled for each call and returned to the caller.
            DevResExtType output = new DevResExtType();

            CopyValue cp = new CopyValue();
            // The flag is true because the message-library object is the destination.
            cp.CopyTo(true, key, input, output);

            return output;

        }

        /// <summary>
        /// MessageからConfigの変換
        /// </summary>
        /// <param name="input">
        /// DevReqExtNotifyCounter
        /// </param>
        /// <returns>
        /// ConfigのReqNotifyCounter
        /// </returns>
        /// <remarks>
        /// MessageからConfigの変換
        /// </remarks>
        public static ReqOutputType ToReqSdkIF(DevReqExtType input)
        {
            // This is the largest table among these converters, with seventeen rows. Each row
            // pairs a DevReqExt path in column 0 with the same-named ReqNotifyCounter path in
            // column 1. Besides the common registration, device and user fields, it carries
            // counter, job, account and flag members. A member that exists on both types but has
            // no row here is not named to CopyTo, so adding a field means adding a row.
            string[,] key = {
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

            // The output is created here and handed to CopyTo, which fills the members named in
            // the table.
            ReqOutputType output = new ReqOutputType();

            CopyValue cp = new CopyValue();
            // The flag is false because the message-library object is the source.
            cp.CopyTo(false, key, input, output);

            return output;

        }

    }

}
