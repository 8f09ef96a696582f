/*
 * Converts a received logout notification from a DevRptExtLogoutNotification into the SequenceAuth
 * RptLogoutNotification. It creates an empty target and passes CopyValue.CopyTo a four-row table
 * of property names, with the input type first and the flag false. There is no reverse method, and
 * the private constructor leaves the static method as the only entry point.
 */
using System;
using DRADEVIO.OpenAPISDK.Common;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert
{
    /// <summary>
    /// ログアウト通知受信イベントのパラメータ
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
        /// MessageAPIパラメータ型からReqパラメータ型に変換
        /// </summary>
        /// <param name="input">MessageAPIパラメータ型</param>
        /// <returns>Reqパラメータ型</returns>
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptLogoutNotificationNS.RptLogoutNotification ToReqSdkIF(
               DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevRptExtLogoutNotificationNS.DevRptExtLogoutNotification input)
        {
            // 出力
            var output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptLogoutNotificationNS.RptLogoutNotification();
            // 変換テーブル
            var convertList = new string[,]
            {
                // input                                              output
                {"DevRptExtLogoutNotification.ApplicationRegistration", "RptLogoutNotification.ApplicationRegistration"},
                {"DevRptExtLogoutNotification.DeviceInformation", "RptLogoutNotification.DeviceInformation"},
                {"DevRptExtLogoutNotification.User", "RptLogoutNotification.User"},
                {"DevRptExtLogoutNotification.LogoutMethod", "RptLogoutNotification.LogoutMethod"},
            };

            // 各パラメータ変換
            new CopyValue().CopyTo(false, convertList, input, output);

            // A new RptLogoutNotification is built on every call, and that object is returned, not
            // the input. LogoutMethod is the only row beyond the registration, device and user
            // properties shared by the other request tables.
            return output;
        }
    }
}
