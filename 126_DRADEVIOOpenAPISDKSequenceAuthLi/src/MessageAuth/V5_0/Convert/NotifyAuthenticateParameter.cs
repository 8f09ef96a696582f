/*
 * Builds a version 5.0 notify-authenticate request from the framework request. It creates a fresh
 * output object and hands it to CopyValue.CopyTo with a two-column table that lists which member
 * of the input feeds which member of the output. The class holds no state, and the only entry
 * point is the static ToReqMessage.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.Common;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_0.Convert
{
    /// <summary>
    /// 認証情報通知要求メソッドの、リクエストメッセージ変換クラス
    /// </summary>
    class NotifyAuthenticateParameter
    {
        /// <summary>
        /// The private constructor stops callers from creating instances, so the class is used only
        /// through its static method.
        /// </summary>
        private NotifyAuthenticateParameter()
        {
        }
        /// <summary>
        /// フレームワークのリクエストメッセージから、対応バージョン毎のリクエストメッセージへ変換します。
        /// </summary>
        /// <param name="input">変換元クラス(フレームワークのリクエストメッセージ)</param>
        /// <returns>変換後クラス(対応バージョン毎のリクエストメッセージ)</returns>
        public static MessageAuth5_0Library.IF.AppReqExtNotifyAuthenticateNS.AppReqExtNotifyAuthenticate ToReqMessage(SequenceAuthLibrary.IF.ReqNotifyAuthenticateNS.ReqNotifyAuthenticate input)
        {
            // Each row pairs a member path on the version 5.0 request (left) with the same-named
            // member path on the framework request (right). These twelve rows are the whole
            // mapping this method supplies, so a member added to either type needs its own row
            // here.
            string[,] CopyScheme =
            {
                {"AppReqExtNotifyAuthenticate.ApplicationRegistration", "ReqNotifyAuthenticate.ApplicationRegistration"},
                {"AppReqExtNotifyAuthenticate.AuthenticationDevice", "ReqNotifyAuthenticate.AuthenticationDevice"},
                {"AppReqExtNotifyAuthenticate.ConfirmConnectType", "ReqNotifyAuthenticate.ConfirmConnectType"},
                {"AppReqExtNotifyAuthenticate.AuthenticationState", "ReqNotifyAuthenticate.AuthenticationState"},
                {"AppReqExtNotifyAuthenticate.User", "ReqNotifyAuthenticate.User"},
                {"AppReqExtNotifyAuthenticate.Track", "ReqNotifyAuthenticate.Track"},
                {"AppReqExtNotifyAuthenticate.Message", "ReqNotifyAuthenticate.Message"},
                {"AppReqExtNotifyAuthenticate.UserInformation", "ReqNotifyAuthenticate.UserInformation"},
                {"AppReqExtNotifyAuthenticate.AnyParameterList", "ReqNotifyAuthenticate.AnyParameterList"},
                {"AppReqExtNotifyAuthenticate.AuthParameterList", "ReqNotifyAuthenticate.AuthParameterList"},
                {"AppReqExtNotifyAuthenticate.UserDataInfo", "ReqNotifyAuthenticate.UserDataInfo"},
                {"AppReqExtNotifyAuthenticate.UserAuthority", "ReqNotifyAuthenticate.UserAuthority"}, 
            };

            // A new output is created on every call, so separate conversions never share a result
            // instance.
            MessageAuth5_0Library.IF.AppReqExtNotifyAuthenticateNS.AppReqExtNotifyAuthenticate output = new MessageAuth5_0Library.IF.AppReqExtNotifyAuthenticateNS.AppReqExtNotifyAuthenticate();

            new CopyValue().CopyTo(true, CopyScheme, input, output);

            return output;
        }
    }
}
