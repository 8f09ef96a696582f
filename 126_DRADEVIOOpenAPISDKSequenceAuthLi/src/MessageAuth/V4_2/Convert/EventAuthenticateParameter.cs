/*
 * Converts the authentication event's messages in both directions between the device-side message
 * types and the SDK interface types. ToReqSdkIF turns an incoming DevReqExtAuthenticate into a
 * ReqAuthenticate. ToResMessage turns the application's ResAuthenticate into the
 * DevResExtAuthenticate that is returned. Each method lists property pairs in a string table,
 * creates an empty target and calls CopyValue.CopyTo with the input and the target. The request
 * table puts the input's type in its first column and passes false. The response table puts the
 * returned type first and passes true, so the flag goes with which column names the input.
 */
using System;
using DRADEVIO.OpenAPISDK.MessageAuth4_2Library;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqAuthenticateNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.DevReqExtAuthenticateNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.DevResExtAuthenticateNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResAuthenticateNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_2.Convert
{
    /// <summary>
    /// パラメータ変換(EventAuthenticate用)
    /// </summary>
    internal class EventAuthenticateParameter {

        /// <summary>
        /// Private so that no instance can be made from outside; both conversions are static.
        /// </summary>
        private EventAuthenticateParameter() {
        }

        /// <summary>
        /// EventAuthenticateの要求電文から要求IFへ値をコピーする
        /// </summary>
        ///
        /// <param name="input">認証要求</param>
        ///
        /// <returns>EventAuthenticateの要求IF</returns>
        public static ReqAuthenticate ToReqSdkIF(DevReqExtAuthenticate input)
        {

            // 値コピールール列挙
            string[,] copyTable = new string[,]{
                {"DevReqExtAuthenticate.Session", "ReqAuthenticate.Session"},
                {"DevReqExtAuthenticate.ApplicationRegistration", "ReqAuthenticate.ApplicationRegistration"},
                {"DevReqExtAuthenticate.DeviceInformation", "ReqAuthenticate.DeviceInformation"},
                {"DevReqExtAuthenticate.User", "ReqAuthenticate.User"},
                {"DevReqExtAuthenticate.Langcode", "ReqAuthenticate.Langcode"},
                {"DevReqExtAuthenticate.CustomAuthValue", "ReqAuthenticate.CustomAuthValue"},
                {"DevReqExtAuthenticate.CustomValue", "ReqAuthenticate.CustomValue"},
                {"DevReqExtAuthenticate.AuthenticationDevice", "ReqAuthenticate.AuthenticationDevice"},
                {"DevReqExtAuthenticate.FileName", "ReqAuthenticate.FileName"},
                {"DevReqExtAuthenticate.theSignedForm", "ReqAuthenticate.theSignedForm"},
                // 自由形式パラメータ拡張
                {"DevReqExtAuthenticate.AnyParameterList", "ReqAuthenticate.AnyParameterList"},
                {"DevReqExtAuthenticate.Screen", "ReqAuthenticate.Screen"},
                // 外部ライブラリ認証ユーザ情報拡張
                {"DevReqExtAuthenticate.ExtUserAttributeInfo", "ReqAuthenticate.ExtUserAttributeInfo"},
                // 認証設定情報拡張
                {"DevReqExtAuthenticate.AuthParameterList", "ReqAuthenticate.AuthParameterList"},
            };
            // The table above has fourteen rows, from Session through AuthParameterList, and every
            // path keeps the exact spelling and case of the property, such as theSignedForm. A
            // fresh ReqAuthenticate is created per call.
            ReqAuthenticate newSdkIF = new ReqAuthenticate();

            // 値コピー実施
            new CopyValue().CopyTo(false, copyTable,input,newSdkIF);
            // No validation happens here; what a null input or unset members produce depends on
            // CopyValue.CopyTo.
            return newSdkIF;

        }


        /// <summary>
        /// EventAuthenticateの応答IFから応答電文へ値をコピーする
        /// </summary>
        ///
        /// <param name="input">認証応答</param>
        ///
        /// <returns>EventAuthenticateの応答電文</returns>
        public static DevResExtAuthenticate ToResMessage(ResAuthenticate input)
        {

            // 値コピールール列挙
            string[,] copyTable = new string[,]{
                {"DevResExtAuthenticate.Result", "ResAuthenticate.Result"},
                {"DevResExtAuthenticate.ParameterReset", "ResAuthenticate.ParameterReset"},
                {"DevResExtAuthenticate.AuthenticationState", "ResAuthenticate.AuthenticationState"},
                {"DevResExtAuthenticate.User", "ResAuthenticate.User"},
                {"DevResExtAuthenticate.Track", "ResAuthenticate.Track"},
                {"DevResExtAuthenticate.Message", "ResAuthenticate.Message"},
                {"DevResExtAuthenticate.UserInformation", "ResAuthenticate.UserInformation"},
                // 自由形式パラメータ拡張
                {"DevResExtAuthenticate.AnyParameterList", "ResAuthenticate.AnyParameterList"},
                // 認証設定情報拡張
                {"DevResExtAuthenticate.AuthParameterList", "ResAuthenticate.AuthParameterList"},
                // ユーザデータ取得拡張
                {"DevResExtAuthenticate.UserDataInfo", "ResAuthenticate.UserDataInfo"},
            };
            // Despite the variable name, this is the device-side reply. The table above names this
            // type in its first column and ResAuthenticate in its second, the reverse of
            // ToReqSdkIF. The call below passes true where ToReqSdkIF passes false.
            DevResExtAuthenticate newSdkIF = new DevResExtAuthenticate();

            // 値コピー実施
            new CopyValue().CopyTo(true, copyTable,input,newSdkIF);
            // The response table names ten properties, from Result through UserDataInfo.
            // Request-only members such as Session or Langcode are not among them.
            return newSdkIF;

        }

    }

}
