/*
 * Converts the counter-ticket exchange. ToResMessage copies Result, User and CounterTicket from
 * ResGetCounterTicket into DevResExtGetCounterTicket. ToReqSdkIF copies six request properties
 * from DevReqExtGetCounterTicket into ReqGetCounterTicket. Property names are matched one to one,
 * and a direction flag passed to CopyValue.CopyTo separates the two directions.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetCounterTicketNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetCounterTicketNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtGetCounterTicketNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetCounterTicketNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_11.Convert
{
    // TestEvent_EventGetCounterTicketパラメーター変換
    internal class EventGetCounterTicketParameter
    {
        /// <summary>
        /// Private Constructor
        /// </summary>
        private EventGetCounterTicketParameter()
        {
        }
        // SDK→メッセージ
        /// <summary>
        /// SDK共通I/F→下位I/F(メッセージS/MT)
        /// ResGetCounterTicketをimp4.2カウンタ取得応答メッセージに変換する
        /// </summary>
        /// <param name="input">ResGetCounterTicket</param>
        /// <returns>imp4.2カウンタ取得応答メッセージ</returns>
        public static DevResExtGetCounterTicket ToResMessage(ResGetCounterTicket input)
        {
            // There are three response rows. User appears in both directions, once as a request
            // input and once echoed back in the response.
            string[,] mapping = new string[3, 2]
            {
                {"DevResExtGetCounterTicket.Result","ResGetCounterTicket.Result"},
                {"DevResExtGetCounterTicket.User","ResGetCounterTicket.User"},
                {"DevResExtGetCounterTicket.CounterTicket","ResGetCounterTicket.CounterTicket"}
            };
            DevResExtGetCounterTicket returnValue = new DevResExtGetCounterTicket();
            CopyValue copyvalue = new CopyValue();
            // The flag is true here, in the SDK-to-message direction.
            copyvalue.CopyTo(true, mapping, input, returnValue);
            return returnValue;
        }

        // メッセージ→SDK
        /// <summary>
        /// 下位I/F(メッセージS/MT)→SDK共通I/F
        /// imp4.2カウンタ取得要求メッセージをSDK共通I/Fに変換する
        /// </summary>
        /// <param name="input">DevReqExtGetCounterTicket</param>
        /// <returns>変換結果</returns>
        public static ReqGetCounterTicket ToReqSdkIF(DevReqExtGetCounterTicket input)
        {
            // These six rows pair request properties by their names exactly as spelled on both
            // types, such as ReqestCounterInfo to ReqestCounterInfo. A row only links properties
            // whose names match the text here, so the strings must follow the type definitions and
            // not a corrected spelling. The declared 6 must equal the row count.
            string[,] mapping = new string[6, 2]
            {
                {"DevReqExtGetCounterTicket.ApplicationRegistration","ReqGetCounterTicket.ApplicationRegistration"},
                {"DevReqExtGetCounterTicket.DeviceInformation","ReqGetCounterTicket.DeviceInformation"},
                {"DevReqExtGetCounterTicket.User","ReqGetCounterTicket.User"},
                {"DevReqExtGetCounterTicket.ReqestCounterInfo","ReqGetCounterTicket.ReqestCounterInfo"},
                {"DevReqExtGetCounterTicket.RequestAccountInfo","ReqGetCounterTicket.RequestAccountInfo"},
                {"DevReqExtGetCounterTicket.CostCenterID","ReqGetCounterTicket.CostCenterID"}
            };
            ReqGetCounterTicket returnValue = new ReqGetCounterTicket();
            CopyValue copyvalue = new CopyValue();
            copyvalue.CopyTo(false, mapping, input, returnValue);
            return returnValue;
        }
    }
}
