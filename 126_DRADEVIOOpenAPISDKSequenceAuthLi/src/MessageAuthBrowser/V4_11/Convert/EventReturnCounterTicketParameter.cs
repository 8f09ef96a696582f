/*
 * Converts the return-counter-ticket exchange in both directions between V4_11 message types and
 * SDK types. ToReqSdkIF maps an incoming DevReqExtReturnCounterTicket request onto the SDK's
 * ReqReturnCounterTicket. ToResMessage maps the SDK's ResReturnCounterTicket answer onto a
 * DevResExtReturnCounterTicket message. Both methods build a path table, create an empty result
 * and delegate the copy to CopyValue.CopyTo. The response direction passes true and the request
 * direction passes false.
 */
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.messageInfoInternal;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.comnCommon;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.comnCommon;
using CValuesV4_11 = DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Values;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_11.Convert
{
    /// <summary>
    /// アクセス権返却（Authentication）用のパラメーター変換クラス。
    /// </summary>
    internal class EventReturnCounterTicketParameter
    {
        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private EventReturnCounterTicketParameter()
        {
        }
        #endregion

        #region Method

        #region SetDeviceResult
        /// <summary>
        /// アクセス権返却(SetDeviceResult)の戻り値の変換を行います。
        /// </summary>
        /// <param name="input">戻り値のインスタンス</param>
        /// <returns>変換した戻り値のインスタンス</returns>
        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtReturnCounterTicketNS.DevResExtReturnCounterTicket ToResMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResReturnCounterTicketNS.ResReturnCounterTicket input)
        {
            // Two members go back in the response. User is listed before Result, unlike the
            // counter response, which lists Result first; the left column still names the message
            // type, which is the result here.
            string[,] relateListMessageToSdkIF =
            {
                { "DevResExtReturnCounterTicket.User", "ResReturnCounterTicket.User" },
                { "DevResExtReturnCounterTicket.Result", "ResReturnCounterTicket.Result" }
            };

            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtReturnCounterTicketNS.DevResExtReturnCounterTicket result = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtReturnCounterTicketNS.DevResExtReturnCounterTicket();

            CopyValue copy = new CopyValue();
            // true because the copy runs from the SDK response into the message.
            copy.CopyTo(true, relateListMessageToSdkIF, input, result);


            // Only the two mapped members are set by this method before the result is returned.
            return result;
        }
        #endregion

        #region GetDeviceResult
        /// <summary>
        /// アクセス権返却(GetDeviceResult)の引数の変換を行います。
        /// </summary>
        /// <param name="input">引数のインスタンス</param>
        /// <returns>変換した引数のインスタンス</returns>
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqReturnCounterTicketNS.ReqReturnCounterTicket ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtReturnCounterTicketNS.DevReqExtReturnCounterTicket input)
        {
            // Six rows. NotifyCounterID, CounterTicket and CostCenterID are the ticket-specific
            // members beside the common application, device and user rows.
            string[,] relateListMessageToSdkIF =
            {
                { "DevReqExtReturnCounterTicket.ApplicationRegistration", "ReqReturnCounterTicket.ApplicationRegistration" },
                { "DevReqExtReturnCounterTicket.DeviceInformation", "ReqReturnCounterTicket.DeviceInformation" },
                { "DevReqExtReturnCounterTicket.User", "ReqReturnCounterTicket.User" },
                { "DevReqExtReturnCounterTicket.NotifyCounterID", "ReqReturnCounterTicket.NotifyCounterID" },
                { "DevReqExtReturnCounterTicket.CounterTicket", "ReqReturnCounterTicket.CounterTicket" },
                { "DevReqExtReturnCounterTicket.CostCenterID", "ReqReturnCounterTicket.CostCenterID" }
            };

            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqReturnCounterTicketNS.ReqReturnCounterTicket result = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqReturnCounterTicketNS.ReqReturnCounterTicket();

            CopyValue copy = new CopyValue();
            // false because the copy runs from the request message into the SDK object.
            copy.CopyTo(false, relateListMessageToSdkIF, input, result);

            // A new SDK request object is returned per call.
            return result;
        }
        #endregion

        #endregion
    }
}
