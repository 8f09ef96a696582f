/*
 * Converts the SequenceAuthLibrary user-authentication notification request into the
 * AppReqExtNotifyAuthenticate message type. The single method lists eleven member pairs, creates
 * an empty message and lets CopyValue.CopyTo fill it from the input. Nothing is stored on the
 * class, and its private constructor prevents instances.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_7Library.IF.AppReqExtNotifyAuthenticateNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyAuthenticateNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_7.Convert
{
    /// <summary>
    /// ユーザー認証通知パラメータ変換 V3.5
    /// ユーザー認証通知パラメータ変換 V3.6
    /// ユーザー認証通知パラメータ変換 V3.7
    /// ユーザー認証通知パラメータ変換 V4.0
    /// ユーザー認証通知パラメータ変換 V4.1
    /// ユーザー認証通知パラメータ変換 V4.2
    /// ユーザー認証通知パラメータ変換 V5.0 
    /// ユーザー認証通知パラメータ変換 V5.1
    /// </summary>
    internal class NotifyAuthenticateParameter
    {
        /// <summary>
        /// 隠しコンストラクタ
        /// </summary>
        private NotifyAuthenticateParameter() { }

        /// <summary>
        /// ReqNotifyAuthenticateからAppReqExtNotifyAuthenticateへの変換
        /// </summary>
        /// <param name="input">ReqNotifyAuthenticate</param>
        /// <returns>AppReqExtNotifyAuthenticate</returns>
        public static AppReqExtNotifyAuthenticate ToReqMessage(ReqNotifyAuthenticate input)
        {
            // The first column names the AppReqExtNotifyAuthenticate member and the second the
            // ReqNotifyAuthenticate member. The table covers both AnyParameterList and
            // AuthParameterList, along with UserInformation and UserDataInfo. The names are plain
            // strings, so renaming a member on either type does not update this table.
            string[,] CopyTarget = new string[, ]{
                {"AppReqExtNotifyAuthenticate.ApplicationRegistration","ReqNotifyAuthenticate.ApplicationRegistration"}, 
                {"AppReqExtNotifyAuthenticate.AuthenticationDevice","ReqNotifyAuthenticate.AuthenticationDevice"}, 
                {"AppReqExtNotifyAuthenticate.ConfirmConnectType","ReqNotifyAuthenticate.ConfirmConnectType"}, 
                {"AppReqExtNotifyAuthenticate.AuthenticationState","ReqNotifyAuthenticate.AuthenticationState"}, 
                {"AppReqExtNotifyAuthenticate.User","ReqNotifyAuthenticate.User"},
                {"AppReqExtNotifyAuthenticate.Track","ReqNotifyAuthenticate.Track" },
                {"AppReqExtNotifyAuthenticate.Message","ReqNotifyAuthenticate.Message" },
                {"AppReqExtNotifyAuthenticate.UserInformation","ReqNotifyAuthenticate.UserInformation" },
                {"AppReqExtNotifyAuthenticate.AnyParameterList","ReqNotifyAuthenticate.AnyParameterList" },
                {"AppReqExtNotifyAuthenticate.AuthParameterList","ReqNotifyAuthenticate.AuthParameterList" },
                {"AppReqExtNotifyAuthenticate.UserDataInfo","ReqNotifyAuthenticate.UserDataInfo" }
            };
            AppReqExtNotifyAuthenticate i = new AppReqExtNotifyAuthenticate();
            CopyValue Convert = new CopyValue();
            // Passes true: the SequenceAuthLibrary request is the input and the message is the
            // output, the same direction as the ToResMessage conversions.
            Convert.CopyTo(true, CopyTarget, input, i);
            return i;
        }
    }
}
