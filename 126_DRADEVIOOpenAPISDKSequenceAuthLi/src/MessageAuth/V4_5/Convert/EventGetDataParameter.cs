/*
 * Converts the GetData exchange in both directions. ToReqSdkIF maps DevReqExtGetData onto the SDK
 * request ReqGetData, and ToResMessage maps the SDK response ResGetData onto DevResExtGetData.
 * Each method builds a local table of member-path pairs and lets CopyValue.CopyTo fill a freshly
 * created output. The class holds no state and cannot be instantiated.
 */
using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtGetDataNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtGetDataNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Utility;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_5.Convert
{
    /// <summary>
    /// 　共通画面取得の動詞用の呼出クラス
    /// </summary>
    class EventGetDataParameter
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private EventGetDataParameter()
        {
        }
        /// <summary>
        /// 共通画面取得のIF呼出クラスに変換
        /// </summary>
        /// <param name="input">共通画面取得のメッセージ</param>
        /// <returns>共通画面取得のIFのReqクラス</returns>
        public static IF.ReqGetDataNS.ReqGetData ToReqSdkIF(DevReqExtGetData input)
        {
            // Six rows pair request members on the left with same-named SDK members on the right,
            // for example Screen to Screen and ControlValueList to ControlValueList.
            string[,] changeTags = {
                {"DevReqExtGetData.ApplicationRegistration","ReqGetData.ApplicationRegistration"},
                {"DevReqExtGetData.DeviceInformation","ReqGetData.DeviceInformation"},
                {"DevReqExtGetData.Screen","ReqGetData.Screen"},
                {"DevReqExtGetData.ControlValueList","ReqGetData.ControlValueList"},
                {"DevReqExtGetData.ObtainCondition","ReqGetData.ObtainCondition"},
                {"DevReqExtGetData.Langcode","ReqGetData.Langcode"}
            };
            IF.ReqGetDataNS.ReqGetData output = new IF.ReqGetDataNS.ReqGetData();
            // False is passed because this table names the input type in the left column, as the
            // other request converters do.
            new CopyValue().CopyTo(false, changeTags, input, output);
            return output;
        }
        /// <summary>
        /// 共通画面取得のメッセージクラスに変換
        /// </summary>
        /// <param name="input">共通画面取得のIFのResクラス</param>
        /// <returns>共通画面取得のメッセージクラス</returns>
        public static DevResExtGetData ToResMessage(IF.ResGetDataNS.ResGetData input)
        {
            // Seven rows with the output type on the left, the reverse of the request table. The
            // rows include Type, ControlList, DisplayControl and ReturnScreen.
            string[,] changeTags = {
               {"DevResExtGetData.Result","ResGetData.Result"},
               {"DevResExtGetData.Type","ResGetData.Type"},
               {"DevResExtGetData.Message","ResGetData.Message"},
               {"DevResExtGetData.ControlList","ResGetData.ControlList"},
               {"DevResExtGetData.OptionalMessageData","ResGetData.OptionalMessageData"},
               {"DevResExtGetData.DisplayControl","ResGetData.DisplayControl"},
               {"DevResExtGetData.ReturnScreen","ResGetData.ReturnScreen"}
            };
            DevResExtGetData output = new DevResExtGetData();
            // True goes with the reversed order, matching the other response converters.
            new CopyValue().CopyTo(true, changeTags, input, output);
            return output;
        }
    }
}
