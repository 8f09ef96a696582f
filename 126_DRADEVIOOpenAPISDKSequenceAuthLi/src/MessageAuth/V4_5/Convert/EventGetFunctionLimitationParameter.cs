/*
 * Converts the function-limitation exchange. ToResMessage turns the SDK response
 * ResGetFunctionLimitation into DevResExtGetFunctionLimitation, and ToReqSdkIF turns
 * DevReqExtGetFunctionLimitation into the SDK request ReqGetFunctionLimitation. Both methods build
 * a local pair table, create an empty target and make one CopyValue.CopyTo call. They keep no
 * shared state.
 */
using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtGetFunctionLimitationNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtGetFunctionLimitationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Utility;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_5.Convert
{
    /// <summary>
    /// ファンクション制限情報取得の動詞用のメッセージクラス
    /// </summary>
    class EventGetFunctionLimitationParameter
    {
		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
        private EventGetFunctionLimitationParameter()
        {
        }

        /// <summary>
        /// ファンクション制限情報取得のレスポンスメッセージに変換
        /// </summary>
        /// <param name="input">ファンクション制限情報取得のIFのResクラス</param>
        /// <returns>ファンクション制限情報取得のレスポンスメッセージ</returns>
        public static DevResExtGetFunctionLimitation ToResMessage(IF.ResGetFunctionLimitationNS.ResGetFunctionLimitation input)
        {
            // Three rows with the output type on the left: Result, User and FunctionLimitation.
            string[,] changeTags = {
               { "DevResExtGetFunctionLimitation.Result", "ResGetFunctionLimitation.Result"},
               { "DevResExtGetFunctionLimitation.User", "ResGetFunctionLimitation.User"},
               { "DevResExtGetFunctionLimitation.FunctionLimitation", "ResGetFunctionLimitation.FunctionLimitation"}
            };
            DevResExtGetFunctionLimitation output = new DevResExtGetFunctionLimitation();
            // True goes with the table whose left column names the output type.
            new CopyValue().CopyTo(true, changeTags, input, output);
            return output;
        }
        /// <summary>
        /// ファンクション制限情報取得のIF呼出クラスに変換
        /// </summary>
        /// <param name="input">ファンクション制限情報取得のメッセージ</param>
        /// <returns>ファンクション制限情報取得のIFのReqクラス</returns>
        public static IF.ReqGetFunctionLimitationNS.ReqGetFunctionLimitation ToReqSdkIF
            (DevReqExtGetFunctionLimitation input)
        {
            // Three rows with the input type on the left: ApplicationRegistration,
            // DeviceInformation and User. User also appears in the response table.
            string[,] changeTags = {
                 {"DevReqExtGetFunctionLimitation.ApplicationRegistration","ReqGetFunctionLimitation.ApplicationRegistration"},
                 {"DevReqExtGetFunctionLimitation.DeviceInformation","ReqGetFunctionLimitation.DeviceInformation"},
                 {"DevReqExtGetFunctionLimitation.User","ReqGetFunctionLimitation.User"}
             };
            IF.ReqGetFunctionLimitationNS.ReqGetFunctionLimitation output = new IF.ReqGetFunctionLimitationNS.ReqGetFunctionLimitation();
            // False goes with the input type named on the left.
            new CopyValue().CopyTo(false, changeTags, input, output);
            return output;
        }
    }
}
