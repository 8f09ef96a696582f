/*
 * Converts an extension-app screen-close notification from a DevRptExtNotifyCloseScreen into the
 * SequenceAuth RptNotifyCloseScreen. It fills a fresh target through CopyValue.CopyTo, using a
 * four-row name table with the input type in the first column and the flag false. The private
 * constructor leaves the single static method as the only way to use the class.
 */
using System;
using DRADEVIO.OpenAPISDK.Common;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert
{
    /// <summary>
    /// 拡張アプリサービス画面終了通知発生イベントのパラメータ
    /// </summary>
    internal class EventNotifyCloseScreenParameter
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private EventNotifyCloseScreenParameter()
        {
        }

        /// <summary>
        /// MessageAPIパラメータ型からReqパラメータ型に変換
        /// </summary>
        /// <param name="input">MessageAPIパラメータ型</param>
        /// <returns>Reqパラメータ型</returns>
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifyCloseScreenNS.RptNotifyCloseScreen ToReqSdkIF(
               DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevRptExtNotifyCloseScreenNS.DevRptExtNotifyCloseScreen input)
        {
            // 出力
            var output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifyCloseScreenNS.RptNotifyCloseScreen();
            // 変換テーブル
            var convertList = new string[,]
            {
                // input                                             output
                {"DevRptExtNotifyCloseScreen.ApplicationRegistration", "RptNotifyCloseScreen.ApplicationRegistration"},
                {"DevRptExtNotifyCloseScreen.DeviceInformation", "RptNotifyCloseScreen.DeviceInformation"},
                {"DevRptExtNotifyCloseScreen.User", "RptNotifyCloseScreen.User"},
                {"DevRptExtNotifyCloseScreen.CloseInfo", "RptNotifyCloseScreen.CloseInfo"},
            };

            // 各パラメータ変換
            new CopyValue().CopyTo(false, convertList, input, output);

            // The result is the object created in this call, never the input. CloseInfo is the
            // only row specific to this notification, and any new property also needs a string row
            // in the table above.
            return output;
        }
    }
}
