/*
 * Converts the control-data retrieval exchange. ToReqSdkIF maps DevReqExtGetControlData onto the
 * SDK request ReqGetControlData, and ToResMessage maps the SDK response ResGetControlData onto
 * DevResExtGetControlData. Both methods build a local pair table, create a fresh output and make
 * one CopyValue.CopyTo call. No state is shared and the class cannot be instantiated.
 */
using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtGetControlDataNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtGetControlDataNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Utility;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_5.Convert
{
	/// <summary>
	/// マスターデータ取得の動詞用のメッセージクラス
	/// </summary>
    class EventGetControlDataParameter
    {
	    /// <summary>
	    /// デフォルトコンストラクタ
	    /// </summary>
        private EventGetControlDataParameter()
        {
        }
        /// <summary>
        /// マスターデータ取得のIF呼出クラスに変換
        /// </summary>
        /// <param name="input">マスターデータ取得のメッセージクラス</param>
        /// <returns>マスターデータ取得のIFのReqクラス</returns>
        public static IF.ReqGetControlDataNS.ReqGetControlData ToReqSdkIF(DevReqExtGetControlData input)
        {
            // Four rows pair request members on the left with same-named SDK members on the right:
            // ApplicationRegistration, DeviceInformation, ObtainCondition and Langcode.
            string[,] changeTags = {
                {"DevReqExtGetControlData.ApplicationRegistration","ReqGetControlData.ApplicationRegistration"},
                {"DevReqExtGetControlData.DeviceInformation","ReqGetControlData.DeviceInformation"},
                {"DevReqExtGetControlData.ObtainCondition","ReqGetControlData.ObtainCondition"},
                {"DevReqExtGetControlData.Langcode","ReqGetControlData.Langcode"}

            };
            IF.ReqGetControlDataNS.ReqGetControlData output = new IF.ReqGetControlDataNS.ReqGetControlData();
            // False is the flag used when the left column names the input type.
            new CopyValue().CopyTo(false, changeTags, input, output);
            return output;
        }
        /// <summary>
        /// マスターデータ取得のメッセージクラスに変換
        /// </summary>
        /// <param name="input">マスターデータ取得のIFのResクラス</param>
        /// <returns>マスターデータ取得のメッセージクラス</returns>
        public static DevResExtGetControlData ToResMessage(IF.ResGetControlDataNS.ResGetControlData input)
        {
            // Two rows, Result and SelectionData. The output type is in the left column, the
            // reverse of the request table.
            string[,] changeTags = {
                {"DevResExtGetControlData.Result","ResGetControlData.Result"},
                {"DevResExtGetControlData.SelectionData","ResGetControlData.SelectionData"}

            };
            DevResExtGetControlData output =
                new DevResExtGetControlData();
            // True accompanies the reversed column order, as in the other response converters.
            new CopyValue().CopyTo(true, changeTags, input, output);
            return output;
        }
    }
}
