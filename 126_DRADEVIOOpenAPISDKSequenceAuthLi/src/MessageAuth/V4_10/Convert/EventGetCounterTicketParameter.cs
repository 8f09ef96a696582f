/*
 * Converts the counter-ticket exchange. ToResMessage turns the SDK ResGetCounterTicket into a
 * DevResExtGetCounterTicket message, and ToReqSdkIF turns the device's DevReqExtGetCounterTicket
 * into an SDK ReqGetCounterTicket. Each call creates its own table of paired member paths, message
 * type on the left, plus a new output and a new CopyValue. The flag passed to CopyTo is what
 * distinguishes output-on-the-left from input-on-the-left.
 */
using System;
using System.Xml.XPath;
using DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.DevResExtGetCounterTicketNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.DevReqExtGetCounterTicketNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetCounterTicketNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetCounterTicketNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_10.Convert
{
    /// <summary>
    /// DevReqExtGetCounterTicket/DevResExtGetCounterTicketの各パラメーターをSDKセクションシーケンスIF用クラスに変換する
    /// </summary>
    internal class EventGetCounterTicketParameter
    {

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        private EventGetCounterTicketParameter() { }

        /// <summary>
        /// ResGetCounterTicketを元にDevResExtGetCounterTicketを生成して返却する。
        /// </summary>
        /// <param name="input">ResGetCounterTicket</param>
        /// <returns>DevResExtGetCounterTicket</returns>
        public static DevResExtGetCounterTicket ToResMessage(ResGetCounterTicket input)
        {
            // Three rows, Result, User and CounterTicket. The output message type is in the left
            // column.
            string[,] extvalue = new string[,]{
                { "DevResExtGetCounterTicket.Result", "ResGetCounterTicket.Result" },
                { "DevResExtGetCounterTicket.User", "ResGetCounterTicket.User"},
                { "DevResExtGetCounterTicket.CounterTicket", "ResGetCounterTicket.CounterTicket"}
            };
            DevResExtGetCounterTicket output = new DevResExtGetCounterTicket();
            // True because the object named in the left column is the one being built.
            new CopyValue().CopyTo(true, extvalue, input, output);
            return output;
        }

        /// <summary>
        /// DevReqExtGetCounterTicketを元にReqGetCounterTicketをSDKセクションシーケンスIFを元に生成して返却する。
        /// </summary>
        /// <param name="input">DevReqExtGetCounterTicket</param>
        /// <returns>SDKセクションシーケンスIF ReqGetCounterTicket</returns>
        public static ReqGetCounterTicket ToReqSdkIF(DevReqExtGetCounterTicket input)
        {
            // Five rows with the input type on the left. User is paired in this table and in the
            // response table above.
            string[,] extvalue = new string[,]{
                { "DevReqExtGetCounterTicket.ApplicationRegistration",  "ReqGetCounterTicket.ApplicationRegistration" },
                { "DevReqExtGetCounterTicket.DeviceInformation",        "ReqGetCounterTicket.DeviceInformation"},
                { "DevReqExtGetCounterTicket.User",                     "ReqGetCounterTicket.User"},
                { "DevReqExtGetCounterTicket.ReqestCounterInfo",        "ReqGetCounterTicket.ReqestCounterInfo"},
                { "DevReqExtGetCounterTicket.RequestAccountInfo",       "ReqGetCounterTicket.RequestAccountInfo"}
            };
            ReqGetCounterTicket output = new ReqGetCounterTicket();
            // False because the left column names the input.
            new CopyValue().CopyTo(false, extvalue, input, output);
            return output;
        }
    }
}
