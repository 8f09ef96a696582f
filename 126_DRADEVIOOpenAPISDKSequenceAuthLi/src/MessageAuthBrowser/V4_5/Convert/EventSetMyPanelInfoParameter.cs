/*
 * Converts the set-my-panel-info exchange between device messages and the SDK standard IF. The
 * request path copies five members, ending with Langcode and MyPanelInfo, into ReqSetMyPanelInfo,
 * and the reply path copies only Result. Each method builds its own name table and output and
 * calls CopyValue.CopyTo once, so the two conversions are independent.
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_5.Convert
{
    using System;
    using IF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
    using REQ = DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF;
    
    
    /// <summary>
    /// EventSetMyPanelInfo のパラメータを変換するクラス
    /// </summary>
    internal class EventSetMyPanelInfoParameter
    {
        
        /// <summary>
        /// コンストラクタ
        /// パラメータを変換するメソッドのみを根省いているため、インスタンス化を禁止する
        /// </summary>
        private EventSetMyPanelInfoParameter()
        {
        }
        
        /// <summary>
        /// EventSetMyPanelInfo 受信メッセージを標準 IF 構造に変換する
        /// </summary>
        /// <param name="input">EventSetMyPanelInfo 受信メッセージ</param>
        /// <returns>標準 IF 構造</returns>
        public static IF.ReqSetMyPanelInfoNS.ReqSetMyPanelInfo ToReqSdkIF(REQ.DevReqExtSetMyPanelInfoNS.DevReqExtSetMyPanelInfo input)
        {
            string[,] copyKeyList;
            IF.ReqSetMyPanelInfoNS.ReqSetMyPanelInfo outPut;
            // Column 0 names the received DevReqExtSetMyPanelInfo member and column 1 the
            // ReqSetMyPanelInfo member. The first dimension, 5, must equal the number of rows
            // written.
            copyKeyList = new string[5, 2];
            copyKeyList[0, 0] = "DevReqExtSetMyPanelInfo.ApplicationRegistration";
            copyKeyList[0, 1] = "ReqSetMyPanelInfo.ApplicationRegistration";
            copyKeyList[1, 0] = "DevReqExtSetMyPanelInfo.DeviceInformation";
            copyKeyList[1, 1] = "ReqSetMyPanelInfo.DeviceInformation";
            copyKeyList[2, 0] = "DevReqExtSetMyPanelInfo.User";
            copyKeyList[2, 1] = "ReqSetMyPanelInfo.User";
            copyKeyList[3, 0] = "DevReqExtSetMyPanelInfo.Langcode";
            copyKeyList[3, 1] = "ReqSetMyPanelInfo.Langcode";
            copyKeyList[4, 0] = "DevReqExtSetMyPanelInfo.MyPanelInfo";
            copyKeyList[4, 1] = "ReqSetMyPanelInfo.MyPanelInfo";
            // A new output is made per call, so callers never share a result object.
            outPut = new IF.ReqSetMyPanelInfoNS.ReqSetMyPanelInfo();
            new CopyValue().CopyTo(false, copyKeyList, input, outPut);
            return outPut;
        }
        
        /// <summary>
        /// Sdk 標準 IF 構造を EventSetMyPanelInfo 送信メッセージに変換する
        /// </summary>
        /// <param name="input">Sdk 標準 IF 構造</param>
        /// <returns>EventSetMyPanelInfo 送信メッセージ</returns>
        public static REQ.DevResExtSetMyPanelInfoNS.DevResExtSetMyPanelInfo ToResMessage(IF.ResSetMyPanelInfoNS.ResSetMyPanelInfo input)
        {
            string[,] copyKeyList;
            REQ.DevResExtSetMyPanelInfoNS.DevResExtSetMyPanelInfo outPut;
            // One row only, so no other member of the SDK result is named in this table. true is
            // passed below because the message is the output.
            copyKeyList = new string[1, 2];
            copyKeyList[0, 0] = "DevResExtSetMyPanelInfo.Result";
            copyKeyList[0, 1] = "ResSetMyPanelInfo.Result";
            outPut = new REQ.DevResExtSetMyPanelInfoNS.DevResExtSetMyPanelInfo();
            new CopyValue().CopyTo(true, copyKeyList, input, outPut);
            return outPut;
        }
    }
}
