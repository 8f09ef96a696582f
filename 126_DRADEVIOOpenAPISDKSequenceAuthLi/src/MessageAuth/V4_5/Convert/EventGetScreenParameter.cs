/*
 * Converts the screen-retrieval exchange. ToReqSdkIF maps DevReqExtGetScreen onto the SDK request
 * ReqGetScreen, and ToResMessage maps the SDK response ResGetScreen onto DevResExtGetScreen. Each
 * method fills a local table of member-path pairs, allocates a fresh output and calls
 * CopyValue.CopyTo once. The class cannot be instantiated and shares nothing between calls.
 */
using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtGetScreenNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtGetScreenNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Utility;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_5.Convert
{
	/// <summary>
	/// 任意画面の取得の動詞用のメッセージクラス
	/// </summary>
    class EventGetScreenParameter
    {
		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
        private EventGetScreenParameter()
        {
        }
        /// <summary>
        /// 任意画面の取得のIF呼出クラスに変換
        /// </summary>
        /// <param name="input">任意画面の取得のメッセージクラス</param>
        /// <returns>任意画面の取得のIFのReqクラス</returns>
        public static IF.ReqGetScreenNS.ReqGetScreen ToReqSdkIF(DevReqExtGetScreen input)
        {
            // Four rows map request members on the left to same-named SDK members on the right,
            // including EventInfo and Langcode.
            string[,] changeTags = {
                {"DevReqExtGetScreen.ApplicationRegistration","ReqGetScreen.ApplicationRegistration"},
                {"DevReqExtGetScreen.DeviceInformation","ReqGetScreen.DeviceInformation"},
                {"DevReqExtGetScreen.EventInfo","ReqGetScreen.EventInfo"},
                {"DevReqExtGetScreen.Langcode","ReqGetScreen.Langcode"}
            };
            IF.ReqGetScreenNS.ReqGetScreen output = new IF.ReqGetScreenNS.ReqGetScreen();
            // False is the flag used when the left column names the input type.
            new CopyValue().CopyTo(false, changeTags, input, output);

            return output;
        }
        /// <summary>
        /// 任意画面の取得のメッセージクラスに変換
        /// </summary>
        /// <param name="input">任意画面の取得のIFのResクラス</param>
        /// <returns>任意画面の取得のメッセージクラス</returns>
        public static DevResExtGetScreen ToResMessage(IF.ResGetScreenNS.ResGetScreen input)
        {
            // Three rows, Result, Screen and PreCheck, with the output type on the left.
            string[,] changeTags = {
               { "DevResExtGetScreen.Result", "ResGetScreen.Result"},
               {"DevResExtGetScreen.Screen","ResGetScreen.Screen"},
                { "DevResExtGetScreen.PreCheck", "ResGetScreen.PreCheck"}
            };
            DevResExtGetScreen output = new DevResExtGetScreen();
            // True goes with the reversed column order, as in the other response converters.
            new CopyValue().CopyTo(true, changeTags, input, output);
            return output;
        }
    }
}
