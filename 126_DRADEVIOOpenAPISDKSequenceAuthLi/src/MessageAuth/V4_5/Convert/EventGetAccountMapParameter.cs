/*
 * Converts the account-map retrieval exchange in both directions, between the DevReqExt and
 * DevResExt message types and the SDK's ReqGetAccountMap and ResGetAccountMap. Each static method
 * fills a local table of member-path pairs, creates an empty target and passes both objects to
 * CopyValue.CopyTo. The methods share no state, and the class cannot be instantiated.
 */
using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtGetAccountMapNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtGetAccountMapNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Utility;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_5.Convert
{
	/// <summary>
	/// アカウントマップ取得の動詞用のメッセージ
	/// </summary>
    class EventGetAccountMapParameter
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        private EventGetAccountMapParameter()
        {
        }
        /// <summary>
        /// アカウントマップ取得のIF呼出クラスに変換
        /// </summary>
        /// <param name="input">アカウントマップ取得のメッセージクラス</param>
        /// <returns>アカウントマップ取得のIFのReqクラス</returns>
        public static IF.ReqGetAccountMapNS.ReqGetAccountMap ToReqSdkIF(DevReqExtGetAccountMap input)
        {
            // Five rows map request members on the left to same-named SDK members on the right,
            // among them AccountMapType and FaxMapRequest.
            string[,] changeTags = {
                {"DevReqExtGetAccountMap.ApplicationRegistration","ReqGetAccountMap.ApplicationRegistration"},
                {"DevReqExtGetAccountMap.DeviceInformation","ReqGetAccountMap.DeviceInformation"},
                {"DevReqExtGetAccountMap.User","ReqGetAccountMap.User"},
                {"DevReqExtGetAccountMap.AccountMapType","ReqGetAccountMap.AccountMapType"},
                {"DevReqExtGetAccountMap.FaxMapRequest","ReqGetAccountMap.FaxMapRequest"}
            };
           IF.ReqGetAccountMapNS.ReqGetAccountMap output = new IF.ReqGetAccountMapNS.ReqGetAccountMap();
            // The flag is false, as in the other converters whose left column names the input
            // type.
            new CopyValue().CopyTo(false, changeTags, input, output);
            return output;
        }
        /// <summary>
        /// アカウントマップ取得のメッセージクラスに変換
        /// </summary>
        /// <param name="input">アカウントマップ取得のIFのResクラス</param>
        /// <returns>アカウントマップ取得のメッセージクラス</returns>
        public static DevResExtGetAccountMap ToResMessage(IF.ResGetAccountMapNS.ResGetAccountMap input)
        {
            // Three rows, with the output type on the left: Result, AccountMapType and AccountMap.
            // AccountMapType appears in both the request table and this response table.
            string[,] changeTags = {
                {"DevResExtGetAccountMap.Result","ResGetAccountMap.Result"},
                {"DevResExtGetAccountMap.AccountMapType","ResGetAccountMap.AccountMapType"},
                {"DevResExtGetAccountMap.AccountMap","ResGetAccountMap.AccountMap"}
            };
            DevResExtGetAccountMap output = new DevResExtGetAccountMap();
            // True goes with the reversed column order that the response converters use.
            new CopyValue().CopyTo(true, changeTags, input, output);
            return output;
        }
    }
}
