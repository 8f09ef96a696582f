/*
 * Converts the SDK's ReqUserLogout into the AppReqExtUserLogout message by handing a one-row name
 * table and a fresh output to CopyValue.CopyTo.
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_5.Convert
{
    using System;
    using IF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
    using REQ = DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF;
    
    
    /// <summary>
    /// AppReqExtUserLogoutのパラメータを変換するクラス
    /// </summary>
    internal class UserLogoutParameter
    {
        
        /// <summary>
        /// コンストラクタ
        /// パラメータを変換するメソッドのみを根省いているため、インスタンス化を禁止する
        /// </summary>
        private UserLogoutParameter()
        {
        }
        
        /// <summary>
        /// 標準Ifをアプリ送信メッセージに変換する
        /// </summary>
        /// <param name="input">入力値</param>
        /// <returns>アプリ送信メッセージ</returns>
        public static REQ.AppReqExtUserLogoutNS.AppReqExtUserLogout ToReqMessage(IF.ReqUserLogoutNS.ReqUserLogout input)
        {
            string[,] copyKeyList;
            REQ.AppReqExtUserLogoutNS.AppReqExtUserLogout outPut;
            // Only ApplicationRegistration is mapped, and no other SDK member is named in this
            // table. Mapping one more member means adding row 1 and changing the first dimension
            // from 1 to 2.
            copyKeyList = new string[1, 2];
            copyKeyList[0, 0] = "AppReqExtUserLogout.ApplicationRegistration";
            copyKeyList[0, 1] = "ReqUserLogout.ApplicationRegistration";
            outPut = new REQ.AppReqExtUserLogoutNS.AppReqExtUserLogout();
            // true, because the message is the output.
            new CopyValue().CopyTo(true, copyKeyList, input, outPut);
            return outPut;
        }
    }
}
