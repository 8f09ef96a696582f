/*
 * Converts the counter-ticket exchange in both directions. ToResMessage maps a ResGetCounterTicket
 * onto a new DevResExtGetCounterTicket, and ToReqSdkIF maps a DevReqExtGetCounterTicket onto a new
 * ReqGetCounterTicket. In both, the first column of the table names the message type, and the flag
 * passed to CopyValue.CopyTo is true when that type is the output and false when it is the input.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetCounterTicketNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetCounterTicketNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtGetCounterTicketNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtGetCounterTicketNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_0.Convert
{
    /// <summary>
    /// GetCounterTicketのメッセージ、シーケンス間の変換クラス。
    /// </summary>
    internal class EventGetCounterTicketParameter
    {
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        private EventGetCounterTicketParameter()
        {
        }

#region override method

        /// <summary>
        /// ResGetCounterTicket[シーケンス]からDevResExtGetCounterTicket[メッセージ]へ値オブジェクトのコンバートを行います。
        /// </summary>
        /// <param name="input">ResGetCounterTicket</param>
        /// <returns>DevResExtGetCounterTicket</returns>
        public static DevResExtGetCounterTicket ToResMessage(ResGetCounterTicket input)
        {
            // There are three rows. User is listed, so the response can carry the user alongside
            // Result and CounterTicket.
            string[,] convList = 
            {
                { "DevResExtGetCounterTicket.Result", "ResGetCounterTicket.Result" }
                ,{ "DevResExtGetCounterTicket.User", "ResGetCounterTicket.User" }
                ,{ "DevResExtGetCounterTicket.CounterTicket", "ResGetCounterTicket.CounterTicket" }
            };

            DevResExtGetCounterTicket output = new DevResExtGetCounterTicket();

            CopyValue copy = new CopyValue();
            // The flag is true because the output is the first-column type.
            copy.CopyTo(true, convList, input, output);

            return output;
        }
        /// <summary>
        /// DevReqExtGetCounterTicket[メッセージ]からReqGetCounterTicket[シーケンス]へ値オブジェクトのコンバートを行います。
        /// </summary>
        /// <param name="input">DevReqExtGetCounterTicket</param>
        /// <returns>ReqGetCounterTicket</returns>
        public static ReqGetCounterTicket ToReqSdkIF(DevReqExtGetCounterTicket input)
        {
            // There are five rows. ReqestCounterInfo is written the same way in both columns and
            // must match the property name as it stands, since the compiler does not check these
            // strings.
            string[,] convList = 
            {
                { "DevReqExtGetCounterTicket.ApplicationRegistration", "ReqGetCounterTicket.ApplicationRegistration" }
                ,{ "DevReqExtGetCounterTicket.DeviceInformation", "ReqGetCounterTicket.DeviceInformation" }
                ,{ "DevReqExtGetCounterTicket.User", "ReqGetCounterTicket.User" }
                ,{ "DevReqExtGetCounterTicket.ReqestCounterInfo", "ReqGetCounterTicket.ReqestCounterInfo" }
                ,{ "DevReqExtGetCounterTicket.RequestAccountInfo", "ReqGetCounterTicket.RequestAccountInfo" }
            };

            ReqGetCounterTicket output = new ReqGetCounterTicket();

            CopyValue copy = new CopyValue();
            // The flag is false because the input is the first-column type.
            copy.CopyTo(false, convList, input, output);

            return output;
        }

#endregion
    }
}
