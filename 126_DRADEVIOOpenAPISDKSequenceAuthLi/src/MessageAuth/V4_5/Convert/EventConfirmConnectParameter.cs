/*
 * Converts the connection-confirmation exchange. ToResMessage turns the SDK response
 * ResConfirmConnect into DevResExtConfirmConnect, and ToReqSdkIF turns DevReqExtConfirmConnect
 * into the SDK request ReqConfirmConnect. Each method builds its own table of member-path pairs
 * and calls CopyValue.CopyTo once on a new output object.
 */
using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtConfirmConnectNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtConfirmConnectNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Utility;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_5.Convert
{
    /// <summary>
	/// 認証状態確認の動詞用のメッセージクラス
	/// </summary>
    class EventConfirmConnectParameter
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        private EventConfirmConnectParameter()
        {
        }
        /// <summary>
        /// メッセージクラスに変換
        /// </summary>
        /// <param name="input">認証状態確認のIFのResクラス</param>
        /// <returns>認証状態確認のメッセージクラス</returns>
        public static DevResExtConfirmConnect ToResMessage(IF.ResConfirmConnectNS.ResConfirmConnect input)
        {
            // The table has a single row, and Result is its only pair; the output type is named in
            // the left column.
            string[,] changeTags = {
                 {"DevResExtConfirmConnect.Result","ResConfirmConnect.Result"}
             };
            DevResExtConfirmConnect output =
                            new DevResExtConfirmConnect();
            // True goes with the table whose left column names the output type.
            new CopyValue().CopyTo(true, changeTags, input, output);

            return output;
        }
        /// <summary>
        /// 認証状態確認のIFのReqクラスに変換
        /// </summary>
        /// <param name="input">認証状態確認のメッセージクラス</param>
        /// <returns>認証状態確認のIFのReqクラス</returns>
        public static IF.ReqConfirmConnectNS.ReqConfirmConnect ToReqSdkIF(DevReqExtConfirmConnect input)
        {
            // Two rows, ApplicationRegistration and DeviceInformation, with the input type on the
            // left.
            string[,] changeTags = {
                 {"DevReqExtConfirmConnect.ApplicationRegistration","ReqConfirmConnect.ApplicationRegistration"},
                 {"DevReqExtConfirmConnect.DeviceInformation","ReqConfirmConnect.DeviceInformation"}
             };
            IF.ReqConfirmConnectNS.ReqConfirmConnect output = new IF.ReqConfirmConnectNS.ReqConfirmConnect();
            // False goes with the input type named on the left.
            new CopyValue().CopyTo(false, changeTags, input, output);
            
            return output;
        }
    }
}
