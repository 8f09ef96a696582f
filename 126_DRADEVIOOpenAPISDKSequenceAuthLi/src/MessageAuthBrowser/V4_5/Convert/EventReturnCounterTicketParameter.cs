/*
 * Converts the return-counter-ticket exchange between the device message library and the SDK
 * standard IF. ToReqSdkIF copies the received request, including NotifyCounterID and
 * CounterTicket, into a ReqReturnCounterTicket. ToResMessage copies the SDK's
 * ResReturnCounterTicket into the reply message. Both build a name table, allocate a new output
 * and call CopyValue.CopyTo once, passing true when the message is the output and false when it is
 * the input.
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_5.Convert
{
    using System;
    using IF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
    using RES = DRADEVIO.OpenAPISDK.MessageAuthBrowser4_5Library.IF;
    
    
    /// <summary>
    /// EventReturnCounterTicket のパラメータを変換するクラス
    /// </summary>
    internal class EventReturnCounterTicketParameter
    {
        
        /// <summary>
        /// コンストラクタ
        /// パラメータを変換するメソッドのみを根省いているため、インスタンス化を禁止する
        /// </summary>
        private EventReturnCounterTicketParameter()
        {
        }
        
        /// <summary>
        /// Sdk 標準 IF 構造を EventReturnCounterTicket 送信メッセージ構造に変換する
        /// </summary>
        /// <param name="input">Sdk 標準 IF 構造</param>
        /// <returns>EventReturnCounterTicket 送信メッセージ</returns>
        public static RES.DevResExtReturnCounterTicketNS.DevResExtReturnCounterTicket ToResMessage(IF.ResReturnCounterTicketNS.ResReturnCounterTicket input)
        {
            string[,] copyKeyList;
            RES.DevResExtReturnCounterTicketNS.DevResExtReturnCounterTicket outPut;
            // Column 0 names the outgoing DevResExt type and column 1 the SDK input type. The
            // first dimension, 2, must match the number of rows filled.
            copyKeyList = new string[2, 2];
            copyKeyList[0, 0] = "DevResExtReturnCounterTicket.User";
            copyKeyList[0, 1] = "ResReturnCounterTicket.User";
            copyKeyList[1, 0] = "DevResExtReturnCounterTicket.Result";
            copyKeyList[1, 1] = "ResReturnCounterTicket.Result";
            outPut = new RES.DevResExtReturnCounterTicketNS.DevResExtReturnCounterTicket();
            new CopyValue().CopyTo(true, copyKeyList, input, outPut);
            return outPut;
        }
        
        /// <summary>
        /// EventReturnCounterTicket 受信メッセージを Sdk 標準 IF 構造に変換する
        /// </summary>
        /// <param name="input">EventReturnCounterTicket 受信メッセージ</param>
        /// <returns>Sdk 標準 IF 構造</returns>
        public static IF.ReqReturnCounterTicketNS.ReqReturnCounterTicket ToReqSdkIF(RES.DevReqExtReturnCounterTicketNS.DevReqExtReturnCounterTicket input)
        {
            string[,] copyKeyList;
            IF.ReqReturnCounterTicketNS.ReqReturnCounterTicket outPut;
            // Five pairs with matching member names. User is carried on both the request and,
            // through ToResMessage, the reply. NotifyCounterID also appears in the counter
            // notification's request table.
            copyKeyList = new string[5, 2];
            copyKeyList[0, 0] = "DevReqExtReturnCounterTicket.ApplicationRegistration";
            copyKeyList[0, 1] = "ReqReturnCounterTicket.ApplicationRegistration";
            copyKeyList[1, 0] = "DevReqExtReturnCounterTicket.DeviceInformation";
            copyKeyList[1, 1] = "ReqReturnCounterTicket.DeviceInformation";
            copyKeyList[2, 0] = "DevReqExtReturnCounterTicket.User";
            copyKeyList[2, 1] = "ReqReturnCounterTicket.User";
            copyKeyList[3, 0] = "DevReqExtReturnCounterTicket.NotifyCounterID";
            copyKeyList[3, 1] = "ReqReturnCounterTicket.NotifyCounterID";
            copyKeyList[4, 0] = "DevReqExtReturnCounterTicket.CounterTicket";
            copyKeyList[4, 1] = "ReqReturnCounterTicket.CounterTicket";
            outPut = new IF.ReqReturnCounterTicketNS.ReqReturnCounterTicket();
            // A fresh output is built on each call, so no result object is shared between calls.
            new CopyValue().CopyTo(false, copyKeyList, input, outPut);
            return outPut;
        }
    }
}
