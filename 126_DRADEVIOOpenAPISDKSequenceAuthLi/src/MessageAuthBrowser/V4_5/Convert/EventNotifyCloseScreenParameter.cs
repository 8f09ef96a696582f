/*
 * Turns a close-screen report received from the device-side message library into the SDK's
 * standard IF structure. The one static method fills a two-column table of member names, creates
 * an empty result and hands the table and both objects to CopyValue.CopyTo. The class cannot be
 * instantiated.
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_5.Convert
{
    using System;
    using IF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
    using REQ = DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF;
    
    
    /// <summary>
    /// EventNotifyCloseScreen のパラメータを変換するクラス
    /// </summary>
    internal class EventNotifyCloseScreenParameter
    {
        
        /// <summary>
        /// コンストラクタ
        /// パラメータを変換するメソッドのみを根省いているため、インスタンス化を禁止する
        /// </summary>
        private EventNotifyCloseScreenParameter()
        {
        }
        
        /// <summary>
        /// EventNotifyCloseScreen 受信メッセージを標準 IF 構造に変換する
        /// </summary>
        /// <param name="input">EventNotifyCloseScreen 受信メッセージ</param>
        /// <returns>標準 IF 構造</returns>
        public static IF.RptNotifyCloseScreenNS.RptNotifyCloseScreen ToReqSdkIF(REQ.DevRptExtNotifyCloseScreenNS.DevRptExtNotifyCloseScreen input)
        {
            string[,] copyKeyList;
            IF.RptNotifyCloseScreenNS.RptNotifyCloseScreen outPut;
            // Each row pairs a name on the received DevRptExtNotifyCloseScreen side (column 0)
            // with the matching RptNotifyCloseScreen name (column 1). The first dimension, 4, must
            // equal the number of rows written, or writing an added row throws
            // IndexOutOfRangeException.
            copyKeyList = new string[4, 2];
            copyKeyList[0, 0] = "DevRptExtNotifyCloseScreen.ApplicationRegistration";
            copyKeyList[0, 1] = "RptNotifyCloseScreen.ApplicationRegistration";
            copyKeyList[1, 0] = "DevRptExtNotifyCloseScreen.DeviceInformation";
            copyKeyList[1, 1] = "RptNotifyCloseScreen.DeviceInformation";
            copyKeyList[2, 0] = "DevRptExtNotifyCloseScreen.User";
            copyKeyList[2, 1] = "RptNotifyCloseScreen.User";
            copyKeyList[3, 0] = "DevRptExtNotifyCloseScreen.CloseInfo";
            copyKeyList[3, 1] = "RptNotifyCloseScreen.CloseInfo";
            outPut = new IF.RptNotifyCloseScreenNS.RptNotifyCloseScreen();
            // false is passed here, as in every method of these files whose input is the device
            // message. Methods whose input is the SDK IF structure pass true.
            new CopyValue().CopyTo(false, copyKeyList, input, outPut);
            return outPut;
        }
    }
}
