/*
 * Converts a close-screen notification report from DevRptExtNotifyCloseScreen into the SDK type
 * RptNotifyCloseScreen. It runs in one direction only: one static method builds a table of
 * matching member names, creates the target and lets CopyValue.CopyTo fill it.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevRptExtNotifyCloseScreenNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.Configuration;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifyCloseScreenNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Configuration;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Convert;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_1.Convert
{
    /// <summary>
    /// 画面クローズ通知機能のイベント情報セット格納クラスのコンバート処理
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
        /// メッセージ変換（メッセージ→SDK I/F）
        /// </summary>
        /// <param name="input">[入力]メッセージ</param>
        /// <returns>[出力]SDK I/F</returns>
        public static RptNotifyCloseScreen ToReqSdkIF(DevRptExtNotifyCloseScreen input)
        {
            // Four rows, each pairing a message member with the same-named SDK member; CloseInfo
            // is the only one beyond the registration, device and user members these reports
            // share. The strings are not compiler-checked.
            string[,] items = {
                            { "DevRptExtNotifyCloseScreen.ApplicationRegistration", "RptNotifyCloseScreen.ApplicationRegistration" },
                            { "DevRptExtNotifyCloseScreen.DeviceInformation", "RptNotifyCloseScreen.DeviceInformation" },
                            { "DevRptExtNotifyCloseScreen.User", "RptNotifyCloseScreen.User" },
                            { "DevRptExtNotifyCloseScreen.CloseInfo", "RptNotifyCloseScreen.CloseInfo" }
            };

            var output = new RptNotifyCloseScreen();

            //受け取ったデータをIFにコピーする
            new CopyValue().CopyTo(false, items, input, output);

            return output;
        }
    }
}
