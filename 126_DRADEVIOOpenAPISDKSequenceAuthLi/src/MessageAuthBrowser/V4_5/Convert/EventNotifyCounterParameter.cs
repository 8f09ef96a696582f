/*
 * Translates the counter-notification exchange in both directions between the device message
 * library and the SDK standard IF structures. ToReqSdkIF turns the received DevReqExtNotifyCounter
 * into a ReqNotifyCounter. ToResMessage turns the SDK's ResNotifyCounter reply into a
 * DevResExtNotifyCounter to send back. Both methods follow one pattern: fill a two-column table of
 * member names, create a fresh output, and pass the table, input and output to CopyValue.CopyTo
 * with a direction flag. Neither method keeps state, so they can be called in any order.
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_5.Convert
{
    using System;
    using IF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
    using RES = DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF;
    
    
    /// <summary>
    /// EventNotifyCounter のパラメータを変換するクラス
    /// </summary>
    internal class EventNotifyCounterParameter
    {
        
        /// <summary>
        /// コンストラクタ
        /// パラメータを変換するメソッドのみを根省いているため、インスタンス化を禁止する
        /// </summary>
        private EventNotifyCounterParameter()
        {
        }
        
        /// <summary>
        /// Sdk 標準 IF 構造を EventNotifyCounter 送信メッセージに変換する
        /// </summary>
        /// <param name="input">Sdk 標準 IF 構造</param>
        /// <returns>EventNotifyCounter 送信メッセージ</returns>
        public static RES.DevResExtNotifyCounterNS.DevResExtNotifyCounter ToResMessage(IF.ResNotifyCounterNS.ResNotifyCounter input)
        {
            string[,] copyKeyList;
            RES.DevResExtNotifyCounterNS.DevResExtNotifyCounter outPut;
            // Column 0 always names the device message type and column 1 the SDK type, even though
            // here the SDK type is the input. Only Result, User and NotifyJobInfo are named in
            // this table.
            copyKeyList = new string[3, 2];
            copyKeyList[0, 0] = "DevResExtNotifyCounter.Result";
            copyKeyList[0, 1] = "ResNotifyCounter.Result";
            copyKeyList[1, 0] = "DevResExtNotifyCounter.User";
            copyKeyList[1, 1] = "ResNotifyCounter.User";
            copyKeyList[2, 0] = "DevResExtNotifyCounter.NotifyJobInfo";
            copyKeyList[2, 1] = "ResNotifyCounter.NotifyJobInfo";
            outPut = new RES.DevResExtNotifyCounterNS.DevResExtNotifyCounter();
            // true marks this direction, from SDK structure to outgoing message; ToReqSdkIF below
            // passes false.
            new CopyValue().CopyTo(true, copyKeyList, input, outPut);
            return outPut;
        }
        
        /// <summary>
        /// EventNotifyCounter 受信メッセージを Sdk 標準 IF 構造に変換する
        /// </summary>
        /// <param name="input">EventNotifyCounter 受信メッセージ</param>
        /// <returns>Sdk 標準 IF 構造</returns>
        public static IF.ReqNotifyCounterNS.ReqNotifyCounter ToReqSdkIF(RES.DevReqExtNotifyCounterNS.DevReqExtNotifyCounter input)
        {
            string[,] copyKeyList;
            IF.ReqNotifyCounterNS.ReqNotifyCounter outPut;
            // Fourteen pairs, each with the same member name on both sides. Adding a member to the
            // request means adding a row and raising the first dimension to match, since writing
            // row 14 into a [14, 2] array throws IndexOutOfRangeException.
            copyKeyList = new string[14, 2];
            copyKeyList[0, 0] = "DevReqExtNotifyCounter.ApplicationRegistration";
            copyKeyList[0, 1] = "ReqNotifyCounter.ApplicationRegistration";
            copyKeyList[1, 0] = "DevReqExtNotifyCounter.DeviceInformation";
            copyKeyList[1, 1] = "ReqNotifyCounter.DeviceInformation";
            copyKeyList[2, 0] = "DevReqExtNotifyCounter.User";
            copyKeyList[2, 1] = "ReqNotifyCounter.User";
            copyKeyList[3, 0] = "DevReqExtNotifyCounter.ServerDownFlag";
            copyKeyList[3, 1] = "ReqNotifyCounter.ServerDownFlag";
            copyKeyList[4, 0] = "DevReqExtNotifyCounter.CacheCustomAuthSetting";
            copyKeyList[4, 1] = "ReqNotifyCounter.CacheCustomAuthSetting";
            copyKeyList[5, 0] = "DevReqExtNotifyCounter.NotifyCounterID";
            copyKeyList[5, 1] = "ReqNotifyCounter.NotifyCounterID";
            copyKeyList[6, 0] = "DevReqExtNotifyCounter.NotifyJobInfo";
            copyKeyList[6, 1] = "ReqNotifyCounter.NotifyJobInfo";
            copyKeyList[7, 0] = "DevReqExtNotifyCounter.UnitSize";
            copyKeyList[7, 1] = "ReqNotifyCounter.UnitSize";
            copyKeyList[8, 0] = "DevReqExtNotifyCounter.Track";
            copyKeyList[8, 1] = "ReqNotifyCounter.Track";
            copyKeyList[9, 0] = "DevReqExtNotifyCounter.AnyParameterList";
            copyKeyList[9, 1] = "ReqNotifyCounter.AnyParameterList";
            copyKeyList[10, 0] = "DevReqExtNotifyCounter.UserName";
            copyKeyList[10, 1] = "ReqNotifyCounter.UserName";
            copyKeyList[11, 0] = "DevReqExtNotifyCounter.FileName";
            copyKeyList[11, 1] = "ReqNotifyCounter.FileName";
            copyKeyList[12, 0] = "DevReqExtNotifyCounter.Counter";
            copyKeyList[12, 1] = "ReqNotifyCounter.Counter";
            copyKeyList[13, 0] = "DevReqExtNotifyCounter.Account";
            copyKeyList[13, 1] = "ReqNotifyCounter.Account";
            outPut = new IF.ReqNotifyCounterNS.ReqNotifyCounter();
            new CopyValue().CopyTo(false, copyKeyList, input, outPut);
            return outPut;
        }
    }
}
