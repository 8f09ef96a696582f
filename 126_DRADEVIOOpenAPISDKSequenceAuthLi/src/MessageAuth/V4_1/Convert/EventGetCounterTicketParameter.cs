/*
 * Converts the counter-ticket exchange between the message library and the SDK. ToReqSdkIF maps a
 * DevReqExtGetCounterTicket into the SDK's ReqGetCounterTicket. ToResMessage maps the SDK's
 * ResGetCounterTicket back into a DevResExtGetCounterTicket. Each method builds a local table of
 * "Type.Member" string pairs, creates a fresh result object, and makes one CopyValue.CopyTo call.
 * The private constructor prevents instances.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevResExtGetCounterTicketNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevReqExtGetCounterTicketNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetCounterTicketNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetCounterTicketNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_1.Convert
{
    /// <summary>
    /// パラメータを変換する。
    /// </summary>
    class EventGetCounterTicketParameter
    {
        /// <summary>
        /// 隠蔽
        /// </summary>
        private EventGetCounterTicketParameter()
        {
        }

        /// <summary>
        /// ApplicationInterface-明細.fileから入力された情報.
        /// </summary>
        /// <param name="input">入力データ</param>
        /// <returns>出力データ</returns>
        public static DevResExtGetCounterTicket ToResMessage
             (ResGetCounterTicket input)
        {
            // 変換テーブルの定義
            string[,] copy = {
                {"DevResExtGetCounterTicket.Result",
                    "ResGetCounterTicket.Result"},
                {"DevResExtGetCounterTicket.User",
                    "ResGetCounterTicket.User"},
                {"DevResExtGetCounterTicket.CounterTicket",
                    "ResGetCounterTicket.CounterTicket"}
            };
            // A new message-side response object is created per call.
            DevResExtGetCounterTicket result = new DevResExtGetCounterTicket();
            // Passes true, as every ToResMessage in these files does. The three rows pair Result,
            // User and CounterTicket by identical name on both types.
            new CopyValue().CopyTo(true, copy, input, result);

            // Returns the same instance CopyTo received.
            return result;
        }

        /// <summary>
        /// Message_ファイル設計書から入力された情報.
        /// </summary>
        /// <param name="input">入力データ</param>
        /// <returns>出力データ</returns>
        public static ReqGetCounterTicket ToReqSdkIF
             (DevReqExtGetCounterTicket input)
        {
            // 変換テーブルの定義
            string[,] copy = {
                {"DevReqExtGetCounterTicket.ApplicationRegistration",
                    "ReqGetCounterTicket.ApplicationRegistration"},
                {"DevReqExtGetCounterTicket.DeviceInformation",
                    "ReqGetCounterTicket.DeviceInformation"},
                {"DevReqExtGetCounterTicket.User",
                    "ReqGetCounterTicket.User"},
                {"DevReqExtGetCounterTicket.ReqestCounterInfo",
                    "ReqGetCounterTicket.ReqestCounterInfo"},
                {"DevReqExtGetCounterTicket.RequestAccountInfo",
                    "ReqGetCounterTicket.RequestAccountInfo"}
            };
            // A fresh SDK request object is created on every call.
            ReqGetCounterTicket result = new ReqGetCounterTicket();
            // Passes false, with the input type in the first column. Row 4 spells the member
            // ReqestCounterInfo on both sides, and that string must match the member names on both
            // types exactly. Renaming either member compiles but leaves the row stale.
            new CopyValue().CopyTo(false, copy, input, result);

            // Returns the object handed to CopyTo.
            return result;
        }
    }

}
