/*
 * Converts a logout-notification report from the message type DevRptExtLogoutNotification into the
 * SDK type RptLogoutNotification. There is only this one direction and no response conversion; the
 * single static method builds a name table, creates the target and hands both to CopyValue.CopyTo.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevRptExtLogoutNotificationNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.Configuration;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptLogoutNotificationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Configuration;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Convert;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_1.Convert
{
    /// <summary>
    /// ログアウト通知機能のイベント情報セット格納クラスのコンバート処理
    /// </summary>
    internal class EventLogoutNotificationParameter
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private EventLogoutNotificationParameter()
        {
        }

        /// <summary>
        /// メッセージ変換（メッセージ→SDK I/F）
        /// </summary>
        /// <param name="input">[入力]メッセージ</param>
        /// <returns>[出力]SDK I/F</returns>
        public static RptLogoutNotification ToReqSdkIF(DevRptExtLogoutNotification input)
        {
            // Four rows pair each message member with the SDK member of the same name, ending with
            // LogoutMethod. The first column names the source type, which goes with the false flag
            // used below.
            string[,] items = {
                            { "DevRptExtLogoutNotification.ApplicationRegistration", "RptLogoutNotification.ApplicationRegistration" },
                            { "DevRptExtLogoutNotification.DeviceInformation", "RptLogoutNotification.DeviceInformation" },
                            { "DevRptExtLogoutNotification.User", "RptLogoutNotification.User" },
                            { "DevRptExtLogoutNotification.LogoutMethod", "RptLogoutNotification.LogoutMethod" }
            };

            var output = new RptLogoutNotification();

            //受け取ったデータをIFにコピーする
            new CopyValue().CopyTo(false, items, input, output);

            return output;
        }
    }
}
