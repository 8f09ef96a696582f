/*
 * Converts the counter-ticket return exchange. ToReqSdkIF copies a DevReqExtReturnCounterTicket
 * message into a new ReqReturnCounterTicket, and ToResMessage copies a ResReturnCounterTicket into
 * a new DevResExtReturnCounterTicket. Each builds a name table with the message type in the first
 * column, creates the target and calls CopyValue.CopyTo. It passes true when the message is the
 * target and false when it is the source.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevReqExtReturnCounterTicketNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtReturnCounterTicketNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.Configuration;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqReturnCounterTicketNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResReturnCounterTicketNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Configuration;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Convert;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_1.Convert
{
    /// <summary>
    /// 課金チケット返却機能のイベント情報セット格納クラスのコンバート処理
    /// </summary>
    internal class EventReturnCounterTicketParameter
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private EventReturnCounterTicketParameter()
        {
        }

        /// <summary>
        /// SDK I/F変換（SDK I/F→メッセージ）
        /// </summary>
        /// <param name="input">[入力]SDK I/F</param>
        /// <returns>[出力]メッセージ</returns>
        public static DevResExtReturnCounterTicket ToResMessage(ResReturnCounterTicket input)
        {
            //コピーする変数を文字列で格納する
            string[,] items = {
                            { "DevResExtReturnCounterTicket.User", "ResReturnCounterTicket.User" },
                            { "DevResExtReturnCounterTicket.Result", "ResReturnCounterTicket.Result" }
            };

            // The reply names User before Result, the reverse of most other reply tables here.
            // Only these two members are listed, so any other member of the reply is not handed to
            // CopyTo.
            var output = new DevResExtReturnCounterTicket();

            //受け取ったデータをIFにコピーする
            new CopyValue().CopyTo(true, items, input, output);

            return output;
        }

        /// <summary>
        /// メッセージ変換（メッセージ→SDK I/F）
        /// </summary>
        /// <param name="input">[入力]メッセージ</param>
        /// <returns>[出力]SDK I/F</returns>
        public static ReqReturnCounterTicket ToReqSdkIF(DevReqExtReturnCounterTicket input)
        {
            // Six rows map the request. NotifyCounterID, CounterTicket and CostCenterID are added
            // to the shared registration, device and user members, each paired with the same-named
            // SDK member.
            string[,] items = {
                            { "DevReqExtReturnCounterTicket.ApplicationRegistration", "ReqReturnCounterTicket.ApplicationRegistration" },
                            { "DevReqExtReturnCounterTicket.DeviceInformation", "ReqReturnCounterTicket.DeviceInformation" },
                            { "DevReqExtReturnCounterTicket.User", "ReqReturnCounterTicket.User" },
                            { "DevReqExtReturnCounterTicket.NotifyCounterID", "ReqReturnCounterTicket.NotifyCounterID" },
                            { "DevReqExtReturnCounterTicket.CounterTicket", "ReqReturnCounterTicket.CounterTicket" },
                            { "DevReqExtReturnCounterTicket.CostCenterID", "ReqReturnCounterTicket.CostCenterID" }
            };

            // The target is created here and filled only with the six pairs above.
            var output = new ReqReturnCounterTicket();

            //受け取ったデータをIFにコピーする
            new CopyValue().CopyTo(false, items, input, output);

            return output;
        }
    }
}
