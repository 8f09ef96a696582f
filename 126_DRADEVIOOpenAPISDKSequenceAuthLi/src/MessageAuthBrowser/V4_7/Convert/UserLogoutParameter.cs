/*
 * Converts the SequenceAuthLibrary user-logout request into the AppReqExtUserLogout message,
 * naming only ApplicationRegistration in the member table given to CopyValue.CopyTo.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqUserLogoutNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_7Library.IF.AppReqExtUserLogoutNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_7.Convert
{
    /// <summary>
    /// ユーザーログアウト
    /// </summary>
    internal class UserLogoutParameter
    {
        /// <summary>
        /// 隠しコンストラクタ
        /// </summary>
        private UserLogoutParameter() { }

        /// <summary>
        /// ReqUserLogoutからAppReqExtUserLogoutへの変換
        /// </summary>
        /// <param name="input">ReqUserLogout</param>
        /// <returns>AppReqExtUserLogout</returns>
        public static AppReqExtUserLogout ToReqMessage(ReqUserLogout input)
        {
            // A one-row table: the 1-by-2 array pairs the message member with the library member,
            // so no other logout data is named for the copy.
            string[,] CopyTarget = new string[, ]{
                { "AppReqExtUserLogout.ApplicationRegistration", "ReqUserLogout.ApplicationRegistration"}};
            AppReqExtUserLogout i = new AppReqExtUserLogout();
            CopyValue Convert = new CopyValue();
            // true, as in the other conversions whose output is the message-library type.
            Convert.CopyTo(true, CopyTarget, input, i);
            return i;
        }
    }
}
