/*
 * Converts a ReqSetLanguageData request into a new AppReqExtSetLanguageData message. ToReqMessage
 * builds a table that pairs each destination property path with its source path. It then hands
 * that table, the input and an empty message to CopyValue.CopyTo. Four fields are mapped one to
 * one under the same names: SpecifiedLanguage, ControlList, Screen and ScreenList.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.V4_6.Convert
{
    /// <summary>
    /// Cannot be instantiated because its constructor is private, so callers use only the static
    /// ToReqMessage.
    /// </summary>
    class SetLanguageDataParameter
    {
        /// <summary>
        /// プライベート コンストラクタ
        /// </summary>
        private SetLanguageDataParameter() { }

        /// <summary>
        /// パラメーター セットメソッド
        /// </summary>
        /// <param name="input">抽象クラスのリクエストデータクラス</param>
        /// <returns>変換後のパラメーター</returns>
        public static DRADEVIO.OpenAPISDK.MessageSetup4_6Library.IF.AppReqExtSetLanguageDataNS.AppReqExtSetLanguageData ToReqMessage(
                                    DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqSetLanguageDataNS.ReqSetLanguageData input)
        {

            // メッセージ変換対応情報
            // 二次元配列で設定し引数にセットする。
            // 設定値が1つの場合は、２つ目の引数に空文字「""」をセットすること。
            // 1つ目の引数:代入先のパラメーター 2つ目の引数:代入元のパラメーター
            string[,] stMsgConv = new string[,]
            {
                {"AppReqExtSetLanguageData.SpecifiedLanguage","ReqSetLanguageData.SpecifiedLanguage"},
                {"AppReqExtSetLanguageData.ControlList","ReqSetLanguageData.ControlList"},
                {"AppReqExtSetLanguageData.Screen","ReqSetLanguageData.Screen"},
                {"AppReqExtSetLanguageData.ScreenList","ReqSetLanguageData.ScreenList"}
            };

            // 戻り値
            DRADEVIO.OpenAPISDK.MessageSetup4_6Library.IF.AppReqExtSetLanguageDataNS.AppReqExtSetLanguageData ret = new DRADEVIO.OpenAPISDK.MessageSetup4_6Library.IF.AppReqExtSetLanguageDataNS.AppReqExtSetLanguageData();

            // メッセージへコピー
            new DRADEVIO.OpenAPISDK.SequenceSetupLibrary.V4_6.Convert.CopyValue().CopyTo(true, stMsgConv, input, ret);


            // Each call returns a freshly created message, filled in place by CopyTo, so callers
            // never share an instance.
            return ret;
        }

    }
}
