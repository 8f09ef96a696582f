/*
 * Converts the counter-ticket return exchange. ToReqSdkIF maps an incoming
 * DevReqExtReturnCounterTicket into a ReqReturnCounterTicket. ToResMessage maps the
 * ResReturnCounterTicket reply into a DevResExtReturnCounterTicket. Each method builds a fresh
 * target and lets CopyValue.CopyTo fill it from a table of TypeName.Property pairs. The reply
 * table is output-first with true, and the request table is input-first with false. Only static
 * methods exist, since the constructor is private.
 */
using System;
using DRADEVIO.OpenAPISDK.Common;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert
{
    /// <summary>
    /// カウンタチケット返却イベントのパラメータ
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
        /// Resパラメータ型からMessageAPIパラメータ型に変換
        /// </summary>
        /// <param name="input">Resパラメータ型</param>
        /// <returns>MessageAPIパラメータ型</returns>
        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevResExtReturnCounterTicketNS.DevResExtReturnCounterTicket ToResMessage(
               DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResReturnCounterTicketNS.ResReturnCounterTicket input)
        {
            // 出力
            var output = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevResExtReturnCounterTicketNS.DevResExtReturnCounterTicket();
            // 変換テーブル
            var convertList = new string[,]
            {
                // output                               input
                {"DevResExtReturnCounterTicket.User",   "ResReturnCounterTicket.User"},
                {"DevResExtReturnCounterTicket.Result", "ResReturnCounterTicket.Result"}
            };

            // 各パラメータ変換
            new CopyValue().CopyTo(true, convertList, input, output);

            // The reply table maps User and then Result, in that order. The table has no trailing
            // comma after its last row, so a row appended below it must add one. A new
            // DevResExtReturnCounterTicket is returned each time.
            return output;
        }

        /// <summary>
        /// MessageAPIパラメータ型からReqパラメータ型に変換
        /// </summary>
        /// <param name="input">MessageAPIパラメータ型</param>
        /// <returns>Reqパラメータ型</returns>
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqReturnCounterTicketNS.ReqReturnCounterTicket ToReqSdkIF(
               DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevReqExtReturnCounterTicketNS.DevReqExtReturnCounterTicket input)
        {
            // 出力
            var output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqReturnCounterTicketNS.ReqReturnCounterTicket();
            // 変換テーブル
            var convertList = new string[,]
            {
                // input                                                output
                {"DevReqExtReturnCounterTicket.ApplicationRegistration", "ReqReturnCounterTicket.ApplicationRegistration"},
                {"DevReqExtReturnCounterTicket.DeviceInformation", "ReqReturnCounterTicket.DeviceInformation"},
                {"DevReqExtReturnCounterTicket.User", "ReqReturnCounterTicket.User"},
                {"DevReqExtReturnCounterTicket.NotifyCounterID",  "ReqReturnCounterTicket.NotifyCounterID"},
                {"DevReqExtReturnCounterTicket.CounterTicket",    "ReqReturnCounterTicket.CounterTicket"},
                {"DevReqExtReturnCounterTicket.CostCenterID",     "ReqReturnCounterTicket.CostCenterID"},
            };

            // 各パラメータ変換
            new CopyValue().CopyTo(false, convertList, input, output);

            // The request table carries six rows: the registration, device and user properties
            // plus NotifyCounterID, CounterTicket and CostCenterID. The returned
            // ReqReturnCounterTicket is the object created at the start of this method.
            return output;
        }
    }
}
