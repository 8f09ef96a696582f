/*
 * Converts the logout-notification request and its reply. ToReqSdkIF copies a
 * DevReqExtNotifyLogout message into a new ReqNotifyLogout, and ToResMessage copies a
 * ResNotifyLogout back into a new DevResExtNotifyLogout. Both methods pair member names as strings
 * and let CopyValue.CopyTo move the values; the request direction passes false and the reply
 * direction true. This differs from EventLogoutNotificationParameter, which handles a report with
 * no reply.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevReqExtNotifyLogoutNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtNotifyLogoutNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.Configuration;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyLogoutNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyLogoutNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Configuration;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Convert;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_1.Convert
{
    /// <summary>
    /// ログアウト通知機能のイベント情報セット格納クラスのコンバート処理
    /// </summary>
    internal class EventNotifyLogoutParameter
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private EventNotifyLogoutParameter()
        {
        }

        /// <summary>
        /// メッセージ変換（メッセージ→SDK I/F）
        /// </summary>
        /// <param name="input">[入力]メッセージ</param>
        /// <returns>[出力]SDK I/F</returns>
        public static ReqNotifyLogout ToReqSdkIF(DevReqExtNotifyLogout input)
        {
            // Three rows: only the registration, device and user members are named for this
            // request, each mapped to the same-named member on ReqNotifyLogout.
            string[,] items = {
                            { "DevReqExtNotifyLogout.ApplicationRegistration", "ReqNotifyLogout.ApplicationRegistration" },
                            { "DevReqExtNotifyLogout.DeviceInformation", "ReqNotifyLogout.DeviceInformation" },
                            { "DevReqExtNotifyLogout.User", "ReqNotifyLogout.User" }
            };

            var output = new ReqNotifyLogout();

            //受け取ったデータをIFにコピーする
            new CopyValue().CopyTo(false, items, input, output);

            return output;
        }

        /// <summary>
        /// SDK I/F変換（SDK I/F→メッセージ）
        /// </summary>
        /// <param name="input">[入力]SDK I/F</param>
        /// <returns>[出力]メッセージ</returns>
        public static DevResExtNotifyLogout ToResMessage(ResNotifyLogout input)
        {
            //コピーする変数を文字列で格納する
            string[,] items = {
                            { "DevResExtNotifyLogout.Result", "ResNotifyLogout.Result" }
            };

            // The reply table has a single row, so Result is the only member named to CopyTo. A
            // 1-by-2 array is still used so the call has the same shape as in the other
            // converters.
            var output = new DevResExtNotifyLogout();

            //受け取ったデータをIFにコピーする
            new CopyValue().CopyTo(true, items, input, output);

            return output;
        }
    }
}
