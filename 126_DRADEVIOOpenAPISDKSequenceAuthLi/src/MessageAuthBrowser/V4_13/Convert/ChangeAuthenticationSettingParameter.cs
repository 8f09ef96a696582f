/*
 * Static helpers map a change-authentication-setting request between the SDK
 * ReqChangeAuthenticationSetting and the MessageAuthBrowser4_13Library
 * AppReqExtChangeAuthenticationSetting, in both directions. Each direction builds the same one-row
 * relation table, pairing the message-side member path with the SDK-side path, and hands it to
 * CopyValue.CopyTo with a new result object. The flag passed to CopyTo is the only thing that
 * differs between the two directions. The private constructor keeps the class from being
 * instantiated.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeAuthenticationSettingNS;
using AppReqExtChangeAuthenticationSettingNS = DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppReqExtChangeAuthenticationSettingNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert
{
    /// <summary>
    /// 認証情報の変更情報をAppReqExtChangeAuthenticationSettingに置き換えるクラス
    /// </summary>
    internal class ChangeAuthenticationSettingParameter
    {
        /// <summary>
        /// プライベートコンストラクタ
        /// </summary>
        private ChangeAuthenticationSettingParameter() {
        }
        /// <summary>
        /// 認証情報の変更情報をReqChangeAuthenticationSettingに置き換えます。
        /// </summary>
        /// <param name="input">AppReqExtChangeAuthenticationSetting</param>
        /// <returns>ReqChangeAuthenticationSetting</returns>
        public static ReqChangeAuthenticationSetting ToReqSdkIF(AppReqExtChangeAuthenticationSettingNS.AppReqExtChangeAuthenticationSetting input) {
            //文字列を置き換え
            string[,] relation = new string[1, 2] { 
                {"AppReqExtChangeAuthenticationSetting.AuthenticationInformation", "ReqChangeAuthenticationSetting.AuthenticationInformation" }
            };
            //値置き換え
            ReqChangeAuthenticationSetting result = new ReqChangeAuthenticationSetting();
            // The relation rows keep the message path first even in this direction, and false is
            // passed where ToReqMessage passes true.
            new CopyValue().CopyTo(false, relation, input, result);
            return result;
        }
        /// <summary>
        /// 認証情報の変更情報をAppReqExtChangeAuthenticationSettingに置き換えます。
        /// </summary>
        /// <param name="input">ReqChangeAuthenticationSetting</param>
        /// <returns>AppReqExtChangeAuthenticationSetting</returns>
        public static AppReqExtChangeAuthenticationSettingNS.AppReqExtChangeAuthenticationSetting ToReqMessage(ReqChangeAuthenticationSetting input) {
            //文字列を置き換え
            string[,] relation = new string[1, 2] { 
                {"AppReqExtChangeAuthenticationSetting.AuthenticationInformation", "ReqChangeAuthenticationSetting.AuthenticationInformation" }
            };
            //値置き換え
            AppReqExtChangeAuthenticationSettingNS.AppReqExtChangeAuthenticationSetting result = new AppReqExtChangeAuthenticationSettingNS.AppReqExtChangeAuthenticationSetting();
            // Only AuthenticationInformation is mapped, so every other member of the result, such
            // as FunctionVersion or OperatorInfo, is left for the caller to set.
            new CopyValue().CopyTo(true, relation, input, result);
            return result;
        }
    }
}
