/*
 * Converts a logout-notification report from its message-library form into the SDK's
 * RptLogoutNotification. It lists four member paths in a table and hands the table, the input and
 * a new result object to CopyValue.CopyTo. The class has only a static method and a private
 * constructor, so it is never instantiated.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_9.Convert
{
    /// <summary>
    /// EventLogoutNotification引数設定クラス
    /// </summary>
    class EventLogoutNotificationParameter
    {
        #region Constructor

        /// <summary>
        /// デフォルトのコンストラクタ
        /// </summary>
        private EventLogoutNotificationParameter()
        {

        }
        #endregion

        #region ToReqSdkIF

        /// <summary>
        /// 要求メッセージからリクエスト情報へ変換
        /// </summary>
        /// <param name="input">要求メッセージ</param>
        /// <returns>要求情報I/F</returns>
        public static IF.RptLogoutNotificationNS.RptLogoutNotification ToReqSdkIF(
            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.DevRptExtLogoutNotificationNS.DevRptExtLogoutNotification input)
        {
            // Each row pairs a path on the message-library input type (left) with the same-named
            // member on the SDK type (right). A member left out of this table is not named to
            // CopyTo.
            String[,] param = new String[,]
            {
                  { "DevRptExtLogoutNotification.ApplicationRegistration", "RptLogoutNotification.ApplicationRegistration" }
                , { "DevRptExtLogoutNotification.DeviceInformation",       "RptLogoutNotification.DeviceInformation"       }
                , { "DevRptExtLogoutNotification.User",                    "RptLogoutNotification.User"                    }
                , { "DevRptExtLogoutNotification.LogoutMethod",           "RptLogoutNotification.LogoutMethod"             }
            }; // パラメーター定義

            IF.RptLogoutNotificationNS.RptLogoutNotification tempIfInfo = new IF.RptLogoutNotificationNS.RptLogoutNotification();

            CopyValue deviceCopy = new CopyValue();
            // The flag is false because the input is the message-library type. In every converter
            // here, false goes with that direction and true with the reverse, while the column
            // order stays the same.
            deviceCopy.CopyTo(false, param, input, tempIfInfo);

            return tempIfInfo;
        }
        #endregion
    }
}
