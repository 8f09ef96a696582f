/*
 * Converts the NotifySMBFBInfo report from its message-library form into the SDK's
 * RptNotifySMBFBInfo. It lists five member paths and lets CopyValue.CopyTo copy them into a new
 * object. This class offers only that one direction.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_9.Convert
{
    /// <summary>
    /// EventNotifySMBFBInfo引数設定クラス
    /// </summary>
    class EventNotifySMBFBInfoParameter
    {
        #region Constructor

        /// <summary>
        /// デフォルトのコンストラクタ
        /// </summary>
        private EventNotifySMBFBInfoParameter()
        {

        }
        #endregion

        #region ToReqSdkIF

        /// <summary>
        /// 要求メッセージからリクエスト情報へ変換
        /// </summary>
        /// <param name="input">要求メッセージ</param>
        /// <returns>要求情報I/F</returns>
        public static IF.RptNotifySMBFBInfoNS.RptNotifySMBFBInfo ToReqSdkIF(
            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.DevRptExtNotifySMBFBInfoNS.DevRptExtNotifySMBFBInfo input)
        {
            // Besides the ApplicationRegistration, DeviceInformation and User rows, this report
            // adds CustomAuthValue and HomeDirectories. Left paths belong to the input type and
            // right paths to the result.
            String[,] param = new String[,]
            {
                  { "DevRptExtNotifySMBFBInfo.ApplicationRegistration", "RptNotifySMBFBInfo.ApplicationRegistration" }
                , { "DevRptExtNotifySMBFBInfo.DeviceInformation",       "RptNotifySMBFBInfo.DeviceInformation"       }
                , { "DevRptExtNotifySMBFBInfo.User",                    "RptNotifySMBFBInfo.User"                    }
                , { "DevRptExtNotifySMBFBInfo.CustomAuthValue",           "RptNotifySMBFBInfo.CustomAuthValue"             }
                , { "DevRptExtNotifySMBFBInfo.HomeDirectories",           "RptNotifySMBFBInfo.HomeDirectories"             }
            }; // パラメーター定義

            IF.RptNotifySMBFBInfoNS.RptNotifySMBFBInfo tempIfInfo = new IF.RptNotifySMBFBInfoNS.RptNotifySMBFBInfo();

            CopyValue deviceCopy = new CopyValue();
            // The flag is false, as in every conversion here whose input is the message-library
            // type.
            deviceCopy.CopyTo(false, param, input, tempIfInfo);

            return tempIfInfo;
        }
        #endregion
    }
}
