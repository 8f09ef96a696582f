/*
 * Converts the counter-notification exchange in both directions between the V4_11 message types
 * and the SDK types. ToReqSdkIF turns an incoming DevReqExtNotifyCounter request into the SDK's
 * ReqNotifyCounter. ToResMessage turns the SDK's ResNotifyCounter answer back into a
 * DevResExtNotifyCounter message. Both methods follow the same pattern: a table of paired property
 * paths, a new empty result, and one CopyValue.CopyTo call. The SDK-to-message direction passes
 * true and the message-to-SDK direction passes false. The class is stateless and cannot be
 * instantiated, because its constructor is private.
 */
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.messageInfoInternal;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.comnCommon;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.comnCommon;
using CValuesV4_11 = DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Values;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_11.Convert
{
    /// <summary>
    /// カウンタ情報送信（Authentication）用のパラメーター変換クラス。
    /// </summary>
    internal class EventNotifyCounterParameter
    {
        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private EventNotifyCounterParameter()
        {
        }
        #endregion

        #region Method

        #region SetDeviceResult
        /// <summary>
        /// カウンタ情報送信(SetDeviceResult)の戻り値の変換を行います。
        /// </summary>
        /// <param name="input">戻り値のインスタンス</param>
        /// <returns>変換した戻り値のインスタンス</returns>
        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtNotifyCounterNS.DevResExtNotifyCounter ToResMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyCounterNS.ResNotifyCounter input)
        {
            // In this response direction the left column still names the message type, which is
            // now the result. Column order therefore follows the type (message left, SDK right),
            // not source and target. Only Result, User and NotifyJobInfo are carried back.
            string[,] relateListMessageToSdkIF =
            {
                { "DevResExtNotifyCounter.Result", "ResNotifyCounter.Result" },
                { "DevResExtNotifyCounter.User", "ResNotifyCounter.User" },
                { "DevResExtNotifyCounter.NotifyJobInfo", "ResNotifyCounter.NotifyJobInfo" }
            };

            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtNotifyCounterNS.DevResExtNotifyCounter result = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtNotifyCounterNS.DevResExtNotifyCounter();

            CopyValue copy = new CopyValue();
            // true is passed because this copies from the SDK object into the message object.
            copy.CopyTo(true, relateListMessageToSdkIF, input, result);


            // Only members listed in the table above are set here; nothing else touches the result
            // before it is returned.
            return result;
        }
        #endregion

        #region GetDeviceResult
        /// <summary>
        /// カウンタ情報送信(GetDeviceResult)の引数の変換を行います。
        /// </summary>
        /// <param name="input">引数のインスタンス</param>
        /// <returns>変換した引数のインスタンス</returns>
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ReqNotifyCounter ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtNotifyCounterNS.DevReqExtNotifyCounter input)
        {
            // Eighteen rows, each mapping a request member to the same-named SDK member. When
            // either request type gains a member, a row must be added here for it to take part in
            // the copy.
            string[,] relateListMessageToSdkIF =
            {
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

            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ReqNotifyCounter result = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ReqNotifyCounter();

            CopyValue copy = new CopyValue();
            // false is passed because the copy runs from the message into the SDK object, matching
            // every other ToReqSdkIF in these files.
            copy.CopyTo(false, relateListMessageToSdkIF, input, result);

            // The same input can be converted repeatedly; each call returns a new
            // ReqNotifyCounter.
            return result;
        }
        #endregion

        #endregion
    }
}
