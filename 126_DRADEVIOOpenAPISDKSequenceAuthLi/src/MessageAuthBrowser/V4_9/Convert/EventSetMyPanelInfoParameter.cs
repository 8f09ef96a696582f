/*
 * Converts the set-my-panel-info exchange in both directions. ToReqSdkIF copies five members,
 * ending with MyPanelInfo, from the message-library request into the SDK's ReqSetMyPanelInfo.
 * ToResMessage copies only Result from the SDK's ResSetMyPanelInfo into the message-library
 * response. Each method pairs a path table with a new target and a new CopyValue.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_9.Convert
{
    /// <summary>
    /// EventSetMyPanelInfo引数設定クラス
    /// </summary>
    class EventSetMyPanelInfoParameter
    {
        #region Constructor

        /// <summary>
        /// デフォルトのコンストラクタ
        /// </summary>
        private EventSetMyPanelInfoParameter()
        {

        }
        #endregion

        #region ToReqSdkIF

        /// <summary>
        /// 要求メッセージからリクエスト情報へ変換
        /// </summary>
        /// <param name="input">要求メッセージ</param>
        /// <returns>要求情報I/F</returns>
        public static IF.ReqSetMyPanelInfoNS.ReqSetMyPanelInfo ToReqSdkIF(
            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.DevReqExtSetMyPanelInfoNS.DevReqExtSetMyPanelInfo input)
        {
            // The blank line after the last row sits inside the initializer and adds no row, so
            // the table has five rows and GetLength(0) is 5.
            String[,] param = new String[,]
            {
                  { "DevReqExtSetMyPanelInfo.ApplicationRegistration", "ReqSetMyPanelInfo.ApplicationRegistration" }
                , { "DevReqExtSetMyPanelInfo.DeviceInformation",       "ReqSetMyPanelInfo.DeviceInformation"       }
                , { "DevReqExtSetMyPanelInfo.User",                    "ReqSetMyPanelInfo.User"                    }
                , { "DevReqExtSetMyPanelInfo.Langcode",                "ReqSetMyPanelInfo.Langcode"                }
                , { "DevReqExtSetMyPanelInfo.MyPanelInfo",             "ReqSetMyPanelInfo.MyPanelInfo"             }

            }; // パラメーター定義

            IF.ReqSetMyPanelInfoNS.ReqSetMyPanelInfo tempIfInfo = new IF.ReqSetMyPanelInfoNS.ReqSetMyPanelInfo();

            CopyValue deviceCopy = new CopyValue();
            // The flag is false because the copy runs from the message-library request to the SDK
            // request.
            deviceCopy.CopyTo(false, param, input, tempIfInfo);

            return tempIfInfo;
        }
        #endregion

        #region ToResMessage

        /// <summary>
        /// 戻り値主メッセージクラスへ戻り値設定
        /// </summary>
        /// <param name="input">SDKS戻り値</param>
        /// <returns>戻り値主メッセージクラス</returns>
        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.DevResExtSetMyPanelInfoNS.DevResExtSetMyPanelInfo ToResMessage(
                                DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResSetMyPanelInfoNS.ResSetMyPanelInfo input)
        {
            // Only Result is mapped back; the request's panel data does not appear in the reply.
            String[,] param = new String[,]
            {
                  { "DevResExtSetMyPanelInfo.Result", "ResSetMyPanelInfo.Result" }
            }; // パラメーター定義

            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.DevResExtSetMyPanelInfoNS.DevResExtSetMyPanelInfo tempResMessage = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.DevResExtSetMyPanelInfoNS.DevResExtSetMyPanelInfo();

            CopyValue deviceCopy = new CopyValue();
            // The flag is true because the copy runs from the SDK result to the message-library
            // response.
            deviceCopy.CopyTo(true, param, input, tempResMessage);

            return tempResMessage;
        }
        #endregion
    }
}
