/*
 * Converts a 4.13 device report about clearing user properties into the sequence 1.0 report type,
 * copying DeviceInformation and ProcessResultInfo. Only this inbound direction exists: the method
 * creates the target, fills it through CopyValue.CopyTo with the false flag, and returns it.
 */
using System;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert
{
    /// <summary>
    /// 初期化処理完了通知パラメータクラスに関する変換クラス
    /// </summary>
    class EventClearUserPropertiesResultParameter
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        EventClearUserPropertiesResultParameter() { }

        /// <summary>
        /// IF変換クラス：コマンド 4.13 -> シーケンス 1.0 Request方向
        /// </summary>
        /// <param name="input">IFの型</param>
        /// <returns>shiftの型</returns>
        public static SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.RptClearUserPropertiesResult ToReqSdkIF(MessageAuthBrowser4_13Library.IF.DevRptExtClearUserPropertiesResultNS.DevRptExtClearUserPropertiesResult input)
        {
            // The method's summary says Request direction, yet the 4.13 type is the input, as in
            // the response converters. CopyTo also gets false, just as they pass it.
            string[,] copy;
            SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.RptClearUserPropertiesResult output;

            // コピー対象を設定
            copy = new string[,]
            {
                //   out先                               in先                              
                { "DevRptExtClearUserPropertiesResult.DeviceInformation", "RptClearUserPropertiesResult.DeviceInformation" },
                { "DevRptExtClearUserPropertiesResult.ProcessResultInfo", "RptClearUserPropertiesResult.ProcessResultInfo" },
            };

            // インスタンス生成
            output = new SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.RptClearUserPropertiesResult();

            // インスタンスコピー
            new CopyValue().CopyTo(false, copy, input, output);

            return output;

        }


    }
}
