/*
 * Converts the logout-notify exchange in both directions. ToReqSdkIF maps the message-library
 * request to the SDK's ReqNotifyLogout through a three-row path table. ToResMessage maps the SDK's
 * ResNotifyLogout back to the message-library response through a one-row table. Each method builds
 * its table, creates an empty target and lets CopyValue.CopyTo fill it.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_9.Convert
{
    /// <summary>
    /// EventNotifyLogout引数設定クラス
    /// </summary>
    class EventNotifyLogoutParameter
    {
        #region Constructor

        /// <summary>
        /// デフォルトのコンストラクタ
        /// </summary>
        private EventNotifyLogoutParameter()
        {

        }
        #endregion

        #region ToReqSdkIF

        /// <summary>
        /// 要求メッセージからリクエスト情報へ変換
        /// </summary>
        /// <param name="input">要求メッセージ</param>
        /// <returns>要求情報I/F</returns>
        public static IF.ReqNotifyLogoutNS.ReqNotifyLogout ToReqSdkIF(
            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.DevReqExtNotifyLogoutNS.DevReqExtNotifyLogout input)
        {
            // Only ApplicationRegistration, DeviceInformation and User are mapped, so no other
            // request field passes through this converter.
            String[,] param = new String[,]
            {
                  { "DevReqExtNotifyLogout.ApplicationRegistration", "ReqNotifyLogout.ApplicationRegistration" }
                , { "DevReqExtNotifyLogout.DeviceInformation",       "ReqNotifyLogout.DeviceInformation"       }
                , { "DevReqExtNotifyLogout.User",                    "ReqNotifyLogout.User"                    }
            }; // パラメーター定義

            IF.ReqNotifyLogoutNS.ReqNotifyLogout tempIfInfo = new IF.ReqNotifyLogoutNS.ReqNotifyLogout();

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
        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.DevResExtNotifyLogoutNS.DevResExtNotifyLogout ToResMessage(
                                DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyLogoutNS.ResNotifyLogout input)
        {
            // The response carries only Result; any other member of the SDK result is not named in
            // this table.
            String[,] param = new String[,]
            {
                  { "DevResExtNotifyLogout.Result", "ResNotifyLogout.Result" }
            }; // パラメーター定義

            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.DevResExtNotifyLogoutNS.DevResExtNotifyLogout tempResMessage = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.DevResExtNotifyLogoutNS.DevResExtNotifyLogout();

            CopyValue deviceCopy = new CopyValue();
            // The flag is true because the copy runs from the SDK result to the message-library
            // response.
            deviceCopy.CopyTo(true, param, input, tempResMessage);

            return tempResMessage;
        }
        #endregion
    }
}
