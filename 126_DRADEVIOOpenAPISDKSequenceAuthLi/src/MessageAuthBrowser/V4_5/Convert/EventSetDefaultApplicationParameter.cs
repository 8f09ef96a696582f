/*
 * Converts the set-default-application exchange between device messages and the SDK standard IF.
 * ToReqSdkIF maps the received request, including DefaultApplicationInfo, Track and Langcode, into
 * ReqSetDefaultApplication. ToResMessage maps the SDK's ResSetDefaultApplication, with Result and
 * Message, into the reply. Each method only fills a name table, constructs a new output and makes
 * one CopyValue.CopyTo call, and the two share no state. Here the REQ alias covers both request
 * and response message types.
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_5.Convert
{
    using System;
    using IF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
    using REQ = DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF;
    
    
    /// <summary>
    /// EventSetDefaultApplication のパラメータを変換するクラス
    /// </summary>
    internal class EventSetDefaultApplicationParameter
    {
        
        /// <summary>
        /// コンストラクタ
        /// パラメータを変換するメソッドのみを根省いているため、インスタンス化を禁止する
        /// </summary>
        private EventSetDefaultApplicationParameter()
        {
        }
        
        /// <summary>
        /// EventSetDefaultApplication 受信メッセージを標準 IF 構造に変換する
        /// </summary>
        /// <param name="input">EventSetDefaultApplication 受信メッセージ</param>
        /// <returns>標準 IF 構造</returns>
        public static IF.ReqSetDefaultApplicationNS.ReqSetDefaultApplication ToReqSdkIF(REQ.DevReqExtSetDefaultApplicationNS.DevReqExtSetDefaultApplication input)
        {
            string[,] copyKeyList;
            IF.ReqSetDefaultApplicationNS.ReqSetDefaultApplication outPut;
            // Six rows: column 0 gives the DevReqExt name and column 1 the Req name, and the
            // member names match on both sides. A new member needs a new row and a larger first
            // dimension, or the write throws IndexOutOfRangeException.
            copyKeyList = new string[6, 2];
            copyKeyList[0, 0] = "DevReqExtSetDefaultApplication.ApplicationRegistration";
            copyKeyList[0, 1] = "ReqSetDefaultApplication.ApplicationRegistration";
            copyKeyList[1, 0] = "DevReqExtSetDefaultApplication.DeviceInformation";
            copyKeyList[1, 1] = "ReqSetDefaultApplication.DeviceInformation";
            copyKeyList[2, 0] = "DevReqExtSetDefaultApplication.User";
            copyKeyList[2, 1] = "ReqSetDefaultApplication.User";
            copyKeyList[3, 0] = "DevReqExtSetDefaultApplication.DefaultApplicationInfo";
            copyKeyList[3, 1] = "ReqSetDefaultApplication.DefaultApplicationInfo";
            copyKeyList[4, 0] = "DevReqExtSetDefaultApplication.Track";
            copyKeyList[4, 1] = "ReqSetDefaultApplication.Track";
            copyKeyList[5, 0] = "DevReqExtSetDefaultApplication.Langcode";
            copyKeyList[5, 1] = "ReqSetDefaultApplication.Langcode";
            outPut = new IF.ReqSetDefaultApplicationNS.ReqSetDefaultApplication();
            new CopyValue().CopyTo(false, copyKeyList, input, outPut);
            return outPut;
        }
        
        /// <summary>
        /// Sdk 標準 IF 構造を EventSetDefaultApplication 送信メッセージに変換する
        /// </summary>
        /// <param name="input">Sdk 標準 IF 構造</param>
        /// <returns>EventSetDefaultApplication 送信メッセージ</returns>
        public static REQ.DevResExtSetDefaultApplicationNS.DevResExtSetDefaultApplication ToResMessage(IF.ResSetDefaultApplicationNS.ResSetDefaultApplication input)
        {
            string[,] copyKeyList;
            REQ.DevResExtSetDefaultApplicationNS.DevResExtSetDefaultApplication outPut;
            // Unlike the logout and panel-info replies, this reply maps Message as well as Result.
            copyKeyList = new string[2, 2];
            copyKeyList[0, 0] = "DevResExtSetDefaultApplication.Result";
            copyKeyList[0, 1] = "ResSetDefaultApplication.Result";
            copyKeyList[1, 0] = "DevResExtSetDefaultApplication.Message";
            copyKeyList[1, 1] = "ResSetDefaultApplication.Message";
            outPut = new REQ.DevResExtSetDefaultApplicationNS.DevResExtSetDefaultApplication();
            // true, because the SDK structure is the input and the message is the output; this is
            // the reverse of ToReqSdkIF's false.
            new CopyValue().CopyTo(true, copyKeyList, input, outPut);
            return outPut;
        }
    }
}
