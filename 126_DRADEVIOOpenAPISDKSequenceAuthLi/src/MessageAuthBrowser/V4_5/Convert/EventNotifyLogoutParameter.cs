/*
 * Converts the logout-notification request from the device message into the SDK standard IF
 * structure, and the SDK's logout result back into the device reply message. Each static method
 * pairs member names in a two-column table, creates an empty output and lets CopyValue.CopyTo
 * handle the named members. The flag is false when the input is the message and true when the
 * input is the SDK structure.
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_5.Convert
{
    using System;
    using IF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
    using RES = DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF;
    
    
    /// <summary>
    /// EventNotifyLogoutのパラメータを変換するクラス
    /// </summary>
    internal class EventNotifyLogoutParameter
    {
        
        /// <summary>
        /// コンストラクタ
        /// パラメータを変換するメソッドのみを根省いているため、インスタンス化を禁止する
        /// </summary>
        private EventNotifyLogoutParameter()
        {
        }
        
        /// <summary>
        /// 受信メッセージを標準Ifに変換する
        /// </summary>
        /// <param name="input">入力値</param>
        /// <returns>標準Ifパラメータ構造体</returns>
        public static IF.ReqNotifyLogoutNS.ReqNotifyLogout ToReqSdkIF(RES.DevReqExtNotifyLogoutNS.DevReqExtNotifyLogout input)
        {
            string[,] copyKeyList;
            IF.ReqNotifyLogoutNS.ReqNotifyLogout outPut;
            // Only ApplicationRegistration, DeviceInformation and User are named; column 0 holds
            // the device-message name and column 1 the SDK name.
            copyKeyList = new string[3, 2];
            copyKeyList[0, 0] = "DevReqExtNotifyLogout.ApplicationRegistration";
            copyKeyList[0, 1] = "ReqNotifyLogout.ApplicationRegistration";
            copyKeyList[1, 0] = "DevReqExtNotifyLogout.DeviceInformation";
            copyKeyList[1, 1] = "ReqNotifyLogout.DeviceInformation";
            copyKeyList[2, 0] = "DevReqExtNotifyLogout.User";
            copyKeyList[2, 1] = "ReqNotifyLogout.User";
            outPut = new IF.ReqNotifyLogoutNS.ReqNotifyLogout();
            new CopyValue().CopyTo(false, copyKeyList, input, outPut);
            return outPut;
        }
        
        /// <summary>
        /// 標準Ifを送信メッセージに変換する
        /// </summary>
        /// <param name="input">入力値</param>
        /// <returns>送信メッセージ</returns>
        public static RES.DevResExtNotifyLogoutNS.DevResExtNotifyLogout ToResMessage(IF.ResNotifyLogoutNS.ResNotifyLogout input)
        {
            string[,] copyKeyList;
            RES.DevResExtNotifyLogoutNS.DevResExtNotifyLogout outPut;
            // This is a single-row table, so the reply maps only Result. Column 0 still names the
            // message type even though the message is the output here.
            copyKeyList = new string[1, 2];
            copyKeyList[0, 0] = "DevResExtNotifyLogout.Result";
            copyKeyList[0, 1] = "ResNotifyLogout.Result";
            outPut = new RES.DevResExtNotifyLogoutNS.DevResExtNotifyLogout();
            new CopyValue().CopyTo(true, copyKeyList, input, outPut);
            return outPut;
        }
    }
}
