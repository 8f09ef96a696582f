/*
 * Converts the sequence library's ReqNotifyAuthenticate into the Message-aliased
 * AppReqExtNotifyAuthenticate. This runs in the opposite direction to the event converters, from
 * the library to the message type. The single static method builds a twelve-row path table and
 * creates an empty message. It passes both, with the input, to CopyValue.CopyTo with the flag
 * true, and returns the message.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using Message = DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.AppReqExtNotifyAuthenticateNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyAuthenticateNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Value;
using DRADEVIO.OpenAPISDK.Util.Util;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_13.Convert
{
    /// <summary>
    /// NotifyAuthenticate変換クラス。
    /// </summary>
    /// <remarks>
    /// 現行と最新の.xlsm(DevX)からデバイス共通(CheX)の形式に変換を行う。
    /// </remarks>
    class NotifyAuthenticateParameter
    {
        /// <summary>
        /// Private so that no instance can be created; the conversion is static.
        /// </summary>
        private NotifyAuthenticateParameter()
        {
        }

        #region コンバートメソッド
        /// <summary>
        /// ReqNotifyAuthenticateからAppReqExtNotifyAuthenticateへの変換
        /// </summary>
        /// <param name="input">ReqNotifyAuthenticate</param>
        /// <returns>変換したAppReqExtNotifyAuthenticateを返します。</returns>
        public static Message.AppReqExtNotifyAuthenticate ToReqMessage(ReqNotifyAuthenticate input)
        {
            // The output AppReqExtNotifyAuthenticate paths are in the first column and the input
            // ReqNotifyAuthenticate paths in the second. All twelve properties keep the same name
            // on both sides.
            string[,] namelist = new string[,]{
					{ "AppReqExtNotifyAuthenticate.ApplicationRegistration" , "ReqNotifyAuthenticate.ApplicationRegistration" },
					{ "AppReqExtNotifyAuthenticate.AuthenticationDevice" , "ReqNotifyAuthenticate.AuthenticationDevice" },
					{ "AppReqExtNotifyAuthenticate.ConfirmConnectType" , "ReqNotifyAuthenticate.ConfirmConnectType" },
					{ "AppReqExtNotifyAuthenticate.AuthenticationState" , "ReqNotifyAuthenticate.AuthenticationState" },
					{ "AppReqExtNotifyAuthenticate.User" , "ReqNotifyAuthenticate.User" },
					{ "AppReqExtNotifyAuthenticate.Track" , "ReqNotifyAuthenticate.Track" },
					{ "AppReqExtNotifyAuthenticate.Message" , "ReqNotifyAuthenticate.Message" },
					{ "AppReqExtNotifyAuthenticate.UserInformation" , "ReqNotifyAuthenticate.UserInformation" },
					{ "AppReqExtNotifyAuthenticate.AnyParameterList" , "ReqNotifyAuthenticate.AnyParameterList" },
					{ "AppReqExtNotifyAuthenticate.AuthParameterList" , "ReqNotifyAuthenticate.AuthParameterList" },
					{ "AppReqExtNotifyAuthenticate.UserDataInfo" , "ReqNotifyAuthenticate.UserDataInfo" },
					{ "AppReqExtNotifyAuthenticate.UserAuthority" , "ReqNotifyAuthenticate.UserAuthority" },
			};
            Message.AppReqExtNotifyAuthenticate ret = new Message.AppReqExtNotifyAuthenticate();
            // true goes with the output-first column order, as in the ToResMessage methods.
            new CopyValue().CopyTo(true, namelist, input, ret);
            return ret;
        }
        #endregion
    }
}
