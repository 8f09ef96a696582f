/*
 * Converts the return-counter-ticket exchange between the message-library types and the
 * SequenceAuth IF types. ToReqSdkIF maps an incoming DevReqExtReturnCounterTicket into a
 * ReqReturnCounterTicket, and ToResMessage maps the ResReturnCounterTicket result back into a
 * message. Each method builds its output, names the member pairs in a two-column table and calls
 * CopyValue.CopyTo. The flag passed is true only for the response direction. The class has no
 * state and cannot be instantiated.
 */
using System;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_11.Convert
{
    using DevReqExtType = DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevReqExtReturnCounterTicketNS.DevReqExtReturnCounterTicket;
    using ReqOutputType = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqReturnCounterTicketNS.ReqReturnCounterTicket;

    using DevResExtType = DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevResExtReturnCounterTicketNS.DevResExtReturnCounterTicket;
    using ResResultType = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResReturnCounterTicketNS.ResReturnCounterTicket;

    /// <summary>
    /// Configが取得する通知のクラスへmessageクラスのパラメーターを詰め替えるクラス
    /// </summary>
    /// <remarks>
    /// Configが取得する通知のクラスへmessageクラスのパラメーターを詰め替えるクラス
    /// </remarks>
    internal class EventReturnCounterTicketParameter
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks>
        /// コンストラクタ
        /// </remarks>
        private EventReturnCounterTicketParameter()
        {
        }

        /// <summary>
        /// ConfigからMessageの変換
        /// </summary>
        /// <param name="input">
        /// ResReturnCounterTicket
        /// </param>
        /// <returns>
        /// MessageのDevResExtReturnCounterTicket
        /// </returns>
        /// <remarks>
        /// ConfigからMessageの変換
        /// </remarks>
        public static DevResExtType ToResMessage(ResResultType input)
        {
            // There are two response rows. User is listed before Result, which is the reverse of
            // the order in the notify-counter response table. Column 0 is the message-library
            // destination and column 1 the IF source.
            string[,] key = {
                    {"DevResExtReturnCounterTicket.User", "ResReturnCounterTicket.User"},
                    {"DevResExtReturnCounterTicket.Result", "ResReturnCounterTicket.Result"},
            };

            DevResExtType output = new DevResExtType();

            CopyValue cp = new CopyValue();
            // The flag is true because the message-library object is the destination.
            cp.CopyTo(true, key, input, output);

            return output;

        }

        /// <summary>
        /// MessageからConfigの変換
        /// </summary>
        /// <param name="input">
        /// DevReqExtReturnCounterTicket
        /// </param>
        /// <returns>
        /// ConfigのReqReturnCounterTicket
        /// </returns>
        /// <remarks>
        /// MessageからConfigの変換
        /// </remarks>
        public static ReqOutputType ToReqSdkIF(DevReqExtType input)
        {
            // There are five rows. NotifyCounterID and CounterTicket follow the common
            // registration, device and user fields. Each row pairs a message-library source path
            // with the same-named IF destination path.
            string[,] key = {
                    {"DevReqExtReturnCounterTicket.ApplicationRegistration", "ReqReturnCounterTicket.ApplicationRegistration"},
                    {"DevReqExtReturnCounterTicket.DeviceInformation", "ReqReturnCounterTicket.DeviceInformation"},
                    {"DevReqExtReturnCounterTicket.User", "ReqReturnCounterTicket.User"},
                    {"DevReqExtReturnCounterTicket.NotifyCounterID", "ReqReturnCounterTicket.NotifyCounterID"},
                    {"DevReqExtReturnCounterTicket.CounterTicket", "ReqReturnCounterTicket.CounterTicket"},
            };

            ReqOutputType output = new ReqOutputType();

            CopyValue cp = new CopyValue();
            // The flag is false because the message-library object is the source.
            cp.CopyTo(false, key, input, output);

            return output;

        }

    }

}
