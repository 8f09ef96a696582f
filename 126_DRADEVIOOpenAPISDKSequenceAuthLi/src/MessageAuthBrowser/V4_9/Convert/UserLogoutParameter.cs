/*
 * Builds the message-library AppReqExtUserLogout request from the SDK's ReqUserLogout, copying
 * only ApplicationRegistration through CopyValue.CopyTo into a new request object.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_9.Convert
{
    /// <summary>
    /// UserLogout引数設定クラス
    /// </summary>
    class UserLogoutParameter
    {
        #region Constructor

        /// <summary>
        /// デフォルトのコンストラクタ
        /// </summary>
        private UserLogoutParameter()
        {

        }
        #endregion

        #region ToReqMessage

        /// <summary>
        /// リクエスト情報へ変換
        /// </summary>
        /// <param name="input">要求情報I/F</param>
        /// <returns>要求メッセージ</returns>
        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.AppReqExtUserLogoutNS.AppReqExtUserLogout ToReqMessage(
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqUserLogoutNS.ReqUserLogout input
        )
        {
            // There is a single row, so no user or device field passes through this converter.
            String[,] param = new String[,]
            {
                { "AppReqExtUserLogout.ApplicationRegistration", "ReqUserLogout.ApplicationRegistration" }
            }; // パラメーター定義

            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.AppReqExtUserLogoutNS.AppReqExtUserLogout temp = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.AppReqExtUserLogoutNS.AppReqExtUserLogout();

            CopyValue appCopy = new CopyValue();
            // The flag is true, as in every conversion here whose input is an SDK type.
            appCopy.CopyTo(true, param, input, temp);

            return temp;
        }
        #endregion
    }
}
