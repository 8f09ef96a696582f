/*
 * Converts the counter-ticket exchange. ToResMessage turns the SDK response ResGetCounterTicket
 * into DevResExtGetCounterTicket, and ToReqSdkIF turns DevReqExtGetCounterTicket into the SDK
 * request ReqGetCounterTicket. Each method declares its own table of member-path pairs, allocates
 * an empty output object and calls CopyValue.CopyTo once. The two methods are independent and can
 * be called in either order.
 */
using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtGetCounterTicketNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtGetCounterTicketNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Utility;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_5.Convert
{
   /// <summary>
	/// 使用枚数券取得の動詞用のメッセージクラス
	/// </summary>
    class EventGetCounterTicketParameter
    {
	    /// <summary>
	    /// デフォルトコンストラクタ
	    /// </summary>
        private EventGetCounterTicketParameter()
        {
        }
        /// <summary>
        /// 使用枚数券取得のDevレスポンスメッセージに変換
        /// </summary>
        /// <param name="input">使用枚数券取得のIFのResクラス</param>
        /// <returns>使用枚数券取得のDevレスポンスメッセージ</returns>
        public static DevResExtGetCounterTicket ToResMessage(IF.ResGetCounterTicketNS.ResGetCounterTicket input)
        {
            // Three rows with the output type on the left: Result, User and CounterTicket.
            string[,] changeTags = {
               { "DevResExtGetCounterTicket.Result", "ResGetCounterTicket.Result"},
               { "DevResExtGetCounterTicket.User", "ResGetCounterTicket.User"},
               { "DevResExtGetCounterTicket.CounterTicket", "ResGetCounterTicket.CounterTicket"}
            };
            DevResExtGetCounterTicket output = new DevResExtGetCounterTicket();
            // True goes with the table whose left column names the output type.
            new CopyValue().CopyTo(true, changeTags, input, output);
            return output;
        }
        /// <summary>
        /// 使用枚数券取得のIF呼出クラスに変換
        /// </summary>
        /// <param name="input">使用枚数券取得のDevリクエストメッセージ</param>
        /// <returns>使用枚数券取得のIFのReqクラス</returns>
        public static IF.ReqGetCounterTicketNS.ReqGetCounterTicket ToReqSdkIF
            (DevReqExtGetCounterTicket input)
        {
            // Five rows map request members on the left to same-named SDK members on the right.
            // User appears here and in the response table, and the ReqestCounterInfo path is
            // written identically on both sides.
            string[,] changeTags = {
                 {"DevReqExtGetCounterTicket.ApplicationRegistration","ReqGetCounterTicket.ApplicationRegistration"},
                 {"DevReqExtGetCounterTicket.DeviceInformation","ReqGetCounterTicket.DeviceInformation"},
                 {"DevReqExtGetCounterTicket.User","ReqGetCounterTicket.User"},
                 {"DevReqExtGetCounterTicket.ReqestCounterInfo","ReqGetCounterTicket.ReqestCounterInfo"},
                 {"DevReqExtGetCounterTicket.RequestAccountInfo","ReqGetCounterTicket.RequestAccountInfo"}
             };
            IF.ReqGetCounterTicketNS.ReqGetCounterTicket output = new IF.ReqGetCounterTicketNS.ReqGetCounterTicket();
            // False goes with the input type named in the left column.
            new CopyValue().CopyTo(false, changeTags, input, output);
            return output;
        }
    }
}
