/*
 * Builds a version 5.0 user logout request from the framework request. It uses the same
 * table-driven CopyValue.CopyTo conversion as the notify-authenticate converter, with a single
 * mapped member.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.Common;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_0.Convert
{
    /// <summary>
    /// ユーザーログアウト要求メソッドの、リクエストメッセージ変換クラス
    /// </summary>
    class UserLogoutParameter
    {
        private UserLogoutParameter()
        {
        }
        /// <summary>
        /// フレームワークのリクエストメッセージから、対応バージョン毎のリクエストメッセージへ変換します。
        /// </summary>
        /// <param name="input">変換元クラス(フレームワークのリクエストメッセージ)</param>
        /// <returns>変換後クラス(対応バージョン毎のリクエストメッセージ)</returns>
        public static MessageAuth5_0Library.IF.AppReqExtUserLogoutNS.AppReqExtUserLogout ToReqMessage(SequenceAuthLibrary.IF.ReqUserLogoutNS.ReqUserLogout input)
        {
            // ApplicationRegistration is the only pair listed, so it is the one member this method
            // asks CopyTo to carry over.
            string[,] CopyScheme =
            {
                {"AppReqExtUserLogout.ApplicationRegistration", "ReqUserLogout.ApplicationRegistration"}, 
            };

            // A new output is created on every call, so separate conversions never share a result
            // instance.
            MessageAuth5_0Library.IF.AppReqExtUserLogoutNS.AppReqExtUserLogout output = new MessageAuth5_0Library.IF.AppReqExtUserLogoutNS.AppReqExtUserLogout();

            new CopyValue().CopyTo(true, CopyScheme, input, output);

            return output;
        }
    }
}
