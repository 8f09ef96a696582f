/*
 * Converts the authentication exchange in both directions between the message library and the SDK.
 * ToReqSdkIF turns an incoming DevReqExtAuthenticate into an SDK ReqAuthenticate. ToResMessage
 * turns the SDK's ResAuthenticate back into a DevResExtAuthenticate for the message side. Both
 * methods follow the same three steps: a local table of "Type.Member" name pairs, a freshly
 * created result object, and one CopyValue.CopyTo call. They differ only in the table contents and
 * the boolean flag. The class cannot be instantiated, and nothing is kept between calls.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqAuthenticateNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevReqExtAuthenticateNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevResExtAuthenticateNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResAuthenticateNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_1.Convert
{
    /// <summary>
    /// パラメータを変換する。
    /// </summary>
    class EventAuthenticateParameter
    {
        /// <summary>
        /// 隠蔽
        /// </summary>
        private EventAuthenticateParameter()
        {
        }

        /// <summary>
        /// ApplicationInterface-明細.fileから入力された情報.
        /// </summary>
        /// <param name="input">入力データ</param>
        /// <returns>出力データ</returns>
        public static ReqAuthenticate ToReqSdkIF
             (DevReqExtAuthenticate input)
        {
            // 変換テーブルの定義
            string[,] copy = {
                {"DevReqExtAuthenticate.Session",
                    "ReqAuthenticate.Session"},
                {"DevReqExtAuthenticate.ApplicationRegistration",
                    "ReqAuthenticate.ApplicationRegistration"},
                {"DevReqExtAuthenticate.DeviceInformation",
                    "ReqAuthenticate.DeviceInformation"},
                {"DevReqExtAuthenticate.User",
                    "ReqAuthenticate.User"},
                {"DevReqExtAuthenticate.Langcode",
                    "ReqAuthenticate.Langcode"},
                {"DevReqExtAuthenticate.CustomAuthValue",
                    "ReqAuthenticate.CustomAuthValue"},
                {"DevReqExtAuthenticate.CustomValue",
                    "ReqAuthenticate.CustomValue"},
                {"DevReqExtAuthenticate.AuthenticationDevice",
                    "ReqAuthenticate.AuthenticationDevice"},
                {"DevReqExtAuthenticate.FileName",
                    "ReqAuthenticate.FileName"},
                {"DevReqExtAuthenticate.theSignedForm",
                    "ReqAuthenticate.theSignedForm"},
                {"DevReqExtAuthenticate.AnyParameterList",
                    "ReqAuthenticate.AnyParameterList"},
                {"DevReqExtAuthenticate.Screen",
                    "ReqAuthenticate.Screen"},
                {"DevReqExtAuthenticate.ExtUserAttributeInfo",
                    "ReqAuthenticate.ExtUserAttributeInfo"},
                {"DevReqExtAuthenticate.AuthParameterList",
                    "ReqAuthenticate.AuthParameterList"}
            };
            // A fresh SDK request object is created per call and returned, rather than anything
            // derived from the input instance.
            ReqAuthenticate result = new ReqAuthenticate();
            // Passes false, as every SdkIF-direction method in these files does; here the first
            // column names the input type. The 14 rows pair identically named members; for
            // example, row 10 pairs DevReqExtAuthenticate.theSignedForm with
            // ReqAuthenticate.theSignedForm. Because the names are strings, a renamed member is
            // not caught at compile time.
            new CopyValue().CopyTo(false, copy, input, result);

            // Returns the object that CopyTo received as its target.
            return result;
        }

        /// <summary>
        /// Message_ファイル設計書から入力された情報.
        /// </summary>
        /// <param name="input">入力データ</param>
        /// <returns>出力データ</returns>
        public static DevResExtAuthenticate ToResMessage
             (ResAuthenticate input)
        {
            // 変換テーブルの定義
            string[,] copy = {
                {"DevResExtAuthenticate.Result",
                    "ResAuthenticate.Result"},
                {"DevResExtAuthenticate.ParameterReset",
                    "ResAuthenticate.ParameterReset"},
                {"DevResExtAuthenticate.AuthenticationState",
                    "ResAuthenticate.AuthenticationState"},
                {"DevResExtAuthenticate.User",
                    "ResAuthenticate.User"},
                {"DevResExtAuthenticate.Track",
                    "ResAuthenticate.Track"},
                {"DevResExtAuthenticate.Message",
                    "ResAuthenticate.Message"},
                {"DevResExtAuthenticate.UserInformation",
                    "ResAuthenticate.UserInformation"},
                {"DevResExtAuthenticate.AnyParameterList",
                    "ResAuthenticate.AnyParameterList"},
                {"DevResExtAuthenticate.AuthParameterList",
                    "ResAuthenticate.AuthParameterList"},
                {"DevResExtAuthenticate.UserDataInfo",
                    "ResAuthenticate.UserDataInfo"}
            };
            // The message-side response starts as a new, empty DevResExtAuthenticate.
            DevResExtAuthenticate result = new DevResExtAuthenticate();
            // Passes true, as every ToResMessage in these files does. The first column still names
            // the message type, but in this direction that type is the result rather than the
            // input. The 10 rows begin with Result and pair members by identical name; for
            // example, ResAuthenticate.UserDataInfo pairs with DevResExtAuthenticate.UserDataInfo.
            new CopyValue().CopyTo(true, copy, input, result);

            // Returns the same instance that was passed to CopyTo.
            return result;
        }
    }

}
