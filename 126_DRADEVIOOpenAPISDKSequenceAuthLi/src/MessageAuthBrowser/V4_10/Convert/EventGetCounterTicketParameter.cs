using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_10.Convert
{
    /**
     * class EventGetCounterTicketParameter
     *  
     **/
    class EventGetCounterTicketParameter
    {
        /**
         * コンストラクタ
         * 
         * */
        private EventGetCounterTicketParameter()
        {
            // 何もしない。
        }
        /**
         * function ToResMessage
         * 課金チケット取得時のパラメータ変換を行う(Res → Message)
         * 
         * */
        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevResExtGetCounterTicketNS.DevResExtGetCounterTicket ToResMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetCounterTicketNS.ResGetCounterTicket input)
        {
            /* メッセージ要素値更新情報 */
            string[,] copyList =
            {
                {"DevResExtGetCounterTicket.Result", "ResGetCounterTicket.Result"},
                {"DevResExtGetCounterTicket.User", "ResGetCounterTicket.User"},
                {"DevResExtGetCounterTicket.CounterTicket", "ResGetCounterTicket.CounterTicket"}
            };

            /* 出力パラメータ生成 */
            var ret = new MessageAuthBrowser4_10Library.IF.DevResExtGetCounterTicketNS.DevResExtGetCounterTicket();

            /* パラメータコピー */
            new CopyValue().CopyTo(true, copyList, input, ret);

            /* 出力パラメータを戻す */
            return ret;
        }

        /**
         * function ToReqSdkIF
         * 課金チケット取得時のパラメータ変換を行う(Message→Req)
         * 
         * */
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetCounterTicketNS.ReqGetCounterTicket ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevReqExtGetCounterTicketNS.DevReqExtGetCounterTicket input)
        {
            /* メッセージ要素値更新情報 */
            string[,] copyList =
            {
                {"DevReqExtGetCounterTicket.ApplicationRegistration", "ReqGetCounterTicket.ApplicationRegistration"},
                {"DevReqExtGetCounterTicket.DeviceInformation", "ReqGetCounterTicket.DeviceInformation"},
                {"DevReqExtGetCounterTicket.User", "ReqGetCounterTicket.User"},
                {"DevReqExtGetCounterTicket.ReqestCounterInfo", "ReqGetCounterTicket.ReqestCounterInfo"},
                {"DevReqExtGetCounterTicket.RequestAccountInfo", "ReqGetCounterTicket.RequestAccountInfo"}
            };

            /* 出力パラメータ生成 */
            var ret = new IF.ReqGetCounterTicketNS.ReqGetCounterTicket();

            /* パラメータコピー */
            new CopyValue().CopyTo(false, copyList, input, ret);

            /* 出力パラメータを戻す */
            return ret;
        }
    }
}
