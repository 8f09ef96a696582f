/*
 * Converts both directions of the counter-ticket event between device messages and SDK interface
 * types. ToResMessage copies Result, User and CounterTicket from a ResGetCounterTicket into a new
 * DevResExtGetCounterTicket. ToReqSdkIF copies five properties from a DevReqExtGetCounterTicket
 * into a new ReqGetCounterTicket. Each method passes a string table, its input and the fresh
 * target to CopyValue.CopyTo. The response call passes true with the returned type in the table's
 * first column, and the request call passes false with the input type first.
 */
using System;
using DRADEVIO.OpenAPISDK.MessageAuth4_2Library;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetCounterTicketNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.DevReqExtGetCounterTicketNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.DevResExtGetCounterTicketNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetCounterTicketNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_2.Convert
{
    /// <summary>
    /// パラメータ変換(EventGetCounterTicket用)
    /// </summary>
    internal class EventGetCounterTicketParameter {

        /// <summary>
        /// Private so that no instance can be made from outside; both conversions are static.
        /// </summary>
        private EventGetCounterTicketParameter() {
        }

        /// <summary>
        /// EventGetCounterTicketの応答IFから応答電文へ値をコピーする
        /// </summary>
        ///
        /// <param name="input">カウンタ情報取得結果</param>
        ///
        /// <returns>EventGetCounterTicketの応答電文</returns>
        public static DevResExtGetCounterTicket ToResMessage(ResGetCounterTicket input)
        {

            // 値コピールール列挙
            string[,] copyTable = new string[,]{
                {"DevResExtGetCounterTicket.Result", "ResGetCounterTicket.Result"},
                {"DevResExtGetCounterTicket.User", "ResGetCounterTicket.User"},
                {"DevResExtGetCounterTicket.CounterTicket", "ResGetCounterTicket.CounterTicket"},
            };
            // The table above names this reply type in its first column and ResGetCounterTicket in
            // its second, which goes with the true flag below.
            DevResExtGetCounterTicket newSdkIF = new DevResExtGetCounterTicket();

            // 値コピー実施
            new CopyValue().CopyTo(true, copyTable,input,newSdkIF);
            // No check is made on the input; what a null ResGetCounterTicket produces depends on
            // CopyValue.CopyTo.
            return newSdkIF;

        }

        /// <summary>
        /// EventGetCounterTicketの要求電文から要求IFへ値をコピーする
        /// </summary>
        ///
        /// <param name="input">カウンタ情報要求</param>
        ///
        /// <returns>EventGetCounterTicketの要求IF</returns>
        public static ReqGetCounterTicket ToReqSdkIF(DevReqExtGetCounterTicket input)
        {

            // 値コピールール列挙
            string[,] copyTable = new string[,]{
                {"DevReqExtGetCounterTicket.ApplicationRegistration", "ReqGetCounterTicket.ApplicationRegistration"},
                {"DevReqExtGetCounterTicket.DeviceInformation", "ReqGetCounterTicket.DeviceInformation"},
                {"DevReqExtGetCounterTicket.User", "ReqGetCounterTicket.User"},
                {"DevReqExtGetCounterTicket.ReqestCounterInfo", "ReqGetCounterTicket.ReqestCounterInfo"},
                {"DevReqExtGetCounterTicket.RequestAccountInfo", "ReqGetCounterTicket.RequestAccountInfo"},
            };
            // The request paths must match the property names on both types exactly as spelled,
            // ReqestCounterInfo included. The compiler does not check these strings.
            ReqGetCounterTicket newSdkIF = new ReqGetCounterTicket();

            // 値コピー実施
            new CopyValue().CopyTo(false, copyTable,input,newSdkIF);
            // A fresh ReqGetCounterTicket is returned per call, carrying the five listed members
            // from ApplicationRegistration through RequestAccountInfo.
            return newSdkIF;

        }

    }

}
