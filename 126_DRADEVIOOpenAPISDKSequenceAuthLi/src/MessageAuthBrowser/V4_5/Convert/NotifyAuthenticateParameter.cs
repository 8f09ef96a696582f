/*
 * Converts the SDK's authentication notification, ReqNotifyAuthenticate, into the
 * AppReqExtNotifyAuthenticate message. The one static method lists eleven name pairs, allocates an
 * empty message and passes both objects to CopyValue.CopyTo with true, the flag these files use
 * when the message is the output. The class has no state and a private constructor.
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_5.Convert
{
    using System;
    using IF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
    using REQ = DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF;
    
    
    /// <summary>
    /// NotifyAuthenticate のパラメータを変換するクラス
    /// </summary>
    internal class NotifyAuthenticateParameter
    {
        
        /// <summary>
        /// コンストラクタ
        /// パラメータを変換するメソッドのみを根省いているため、インスタンス化を禁止する
        /// </summary>
        private NotifyAuthenticateParameter()
        {
        }
        
        /// <summary>
        /// 標準 IF 構造をアプリ送信メッセージに変換する
        /// </summary>
        /// <param name="input">標準 IF 構造</param>
        /// <returns>アプリ送信メッセージ</returns>
        public static REQ.AppReqExtNotifyAuthenticateNS.AppReqExtNotifyAuthenticate ToReqMessage(IF.ReqNotifyAuthenticateNS.ReqNotifyAuthenticate input)
        {
            string[,] copyKeyList;
            REQ.AppReqExtNotifyAuthenticateNS.AppReqExtNotifyAuthenticate outPut;
            // Eleven rows, each mapping an AppReqExt name in column 0 to the identically named Req
            // member in column 1. Rows 0 through 10 fill the array exactly, so adding a member
            // means raising 11 as well.
            copyKeyList = new string[11, 2];
            // Unlike the event converters, column 0 here names an AppReqExt type rather than a
            // DevReqExt or DevResExt type.
            copyKeyList[0, 0] = "AppReqExtNotifyAuthenticate.ApplicationRegistration";
            copyKeyList[0, 1] = "ReqNotifyAuthenticate.ApplicationRegistration";
            copyKeyList[1, 0] = "AppReqExtNotifyAuthenticate.AuthenticationDevice";
            copyKeyList[1, 1] = "ReqNotifyAuthenticate.AuthenticationDevice";
            copyKeyList[2, 0] = "AppReqExtNotifyAuthenticate.ConfirmConnectType";
            copyKeyList[2, 1] = "ReqNotifyAuthenticate.ConfirmConnectType";
            copyKeyList[3, 0] = "AppReqExtNotifyAuthenticate.AuthenticationState";
            copyKeyList[3, 1] = "ReqNotifyAuthenticate.AuthenticationState";
            copyKeyList[4, 0] = "AppReqExtNotifyAuthenticate.User";
            copyKeyList[4, 1] = "ReqNotifyAuthenticate.User";
            copyKeyList[5, 0] = "AppReqExtNotifyAuthenticate.Track";
            copyKeyList[5, 1] = "ReqNotifyAuthenticate.Track";
            copyKeyList[6, 0] = "AppReqExtNotifyAuthenticate.Message";
            copyKeyList[6, 1] = "ReqNotifyAuthenticate.Message";
            copyKeyList[7, 0] = "AppReqExtNotifyAuthenticate.UserInformation";
            copyKeyList[7, 1] = "ReqNotifyAuthenticate.UserInformation";
            copyKeyList[8, 0] = "AppReqExtNotifyAuthenticate.AnyParameterList";
            copyKeyList[8, 1] = "ReqNotifyAuthenticate.AnyParameterList";
            copyKeyList[9, 0] = "AppReqExtNotifyAuthenticate.AuthParameterList";
            copyKeyList[9, 1] = "ReqNotifyAuthenticate.AuthParameterList";
            copyKeyList[10, 0] = "AppReqExtNotifyAuthenticate.UserDataInfo";
            copyKeyList[10, 1] = "ReqNotifyAuthenticate.UserDataInfo";
            outPut = new REQ.AppReqExtNotifyAuthenticateNS.AppReqExtNotifyAuthenticate();
            new CopyValue().CopyTo(true, copyKeyList, input, outPut);
            return outPut;
        }
    }
}
