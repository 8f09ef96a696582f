/*
 * Converts a close-screen notification report from its message-library form into the SDK's
 * RptNotifyCloseScreen. It copies the four members named in a path table through CopyValue.CopyTo
 * into a new result object.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_9.Convert
{
    /// <summary>
    /// EventNotifyCloseScreen引数設定クラス
    /// </summary>
    class EventNotifyCloseScreenParameter
    {
        #region Constructor

        /// <summary>
        /// デフォルトのコンストラクタ
        /// </summary>
        private EventNotifyCloseScreenParameter()
        {

        }
        #endregion

        #region ToReqSdkIF

        /// <summary>
        /// 要求メッセージからリクエスト情報へ変換
        /// </summary>
        /// <param name="input">要求メッセージ</param>
        /// <returns>要求情報I/F</returns>
        public static IF.RptNotifyCloseScreenNS.RptNotifyCloseScreen ToReqSdkIF(
            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.DevRptExtNotifyCloseScreenNS.DevRptExtNotifyCloseScreen input)
        {
            // The usual ApplicationRegistration, DeviceInformation and User rows come first, then
            // CloseInfo, which is specific to this report. The member name after the dot is
            // identical on both sides.
            String[,] param = new String[,]
            {
                  { "DevRptExtNotifyCloseScreen.ApplicationRegistration", "RptNotifyCloseScreen.ApplicationRegistration" }
                , { "DevRptExtNotifyCloseScreen.DeviceInformation",       "RptNotifyCloseScreen.DeviceInformation"       }
                , { "DevRptExtNotifyCloseScreen.User",                    "RptNotifyCloseScreen.User"                    }
                , { "DevRptExtNotifyCloseScreen.CloseInfo",           "RptNotifyCloseScreen.CloseInfo"             }
            }; // パラメーター定義

            IF.RptNotifyCloseScreenNS.RptNotifyCloseScreen tempIfInfo = new IF.RptNotifyCloseScreenNS.RptNotifyCloseScreen();

            CopyValue deviceCopy = new CopyValue();
            // The flag is false because the copy runs from the message-library report into the SDK
            // report.
            deviceCopy.CopyTo(false, param, input, tempIfInfo);

            return tempIfInfo;
        }
        #endregion
    }
}
