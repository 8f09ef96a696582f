/*
 * Converts both halves of the authenticate exchange. ToReqSdkIF turns the incoming
 * DevReqExtAuthenticate message into the SDK ReqAuthenticate. ToResMessage turns the SDK's
 * ReqAuthenticate answer, a ResAuthenticate, into the outgoing DevResExtAuthenticate message. Each
 * method declares a table of property-name pairs, creates an empty target, and passes the table, a
 * direction flag, the input and the target to a fresh CopyValue. No state is kept between calls,
 * so the two methods may be called in either order.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqAuthenticateNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResAuthenticateNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtAuthenticateNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtAuthenticateNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_11.Convert
{
    // AuthEvent_EventAuthenticationRequestパラメーター変換
    internal class EventAuthenticateParameter
    {
        /// <summary>
        /// Private Constructor
        /// </summary>
        private EventAuthenticateParameter()
        {
        }
        // メッセージ→SDK
        /// <summary>
        /// 下位I/F(メッセージS/MT)→SDK共通I/F
        /// imp3.2認証リクエストメッセージをSDK共通I/Fに変換する
        /// </summary>
        /// <param name="input">DevReqExtAuthenticate</param>
        /// <returns>変換結果</returns>
        public static ReqAuthenticate ToReqSdkIF(DevReqExtAuthenticate input)
        {
            // Thirteen request properties are paired by identical names on both sides, such as
            // Session to Session and theSignedForm to theSignedForm. The declared 13 must match
            // the row count exactly or the code will not compile. Only the properties named here
            // are passed to CopyTo.
            string[,] mapping = new string[13, 2]
            {
                {"DevReqExtAuthenticate.Session","ReqAuthenticate.Session"},
                {"DevReqExtAuthenticate.ApplicationRegistration","ReqAuthenticate.ApplicationRegistration"},
                {"DevReqExtAuthenticate.DeviceInformation","ReqAuthenticate.DeviceInformation"},
                {"DevReqExtAuthenticate.Langcode","ReqAuthenticate.Langcode"},
                {"DevReqExtAuthenticate.CustomAuthValue","ReqAuthenticate.CustomAuthValue"},
                {"DevReqExtAuthenticate.CustomValue","ReqAuthenticate.CustomValue"},
                {"DevReqExtAuthenticate.AuthenticationDevice","ReqAuthenticate.AuthenticationDevice"},
                {"DevReqExtAuthenticate.FileName","ReqAuthenticate.FileName"},
                {"DevReqExtAuthenticate.theSignedForm","ReqAuthenticate.theSignedForm"},
                {"DevReqExtAuthenticate.AnyParameterList","ReqAuthenticate.AnyParameterList"},
                {"DevReqExtAuthenticate.ExtUserAttributeInfo","ReqAuthenticate.ExtUserAttributeInfo"},
                {"DevReqExtAuthenticate.AuthParameterList","ReqAuthenticate.AuthParameterList"},
                {"DevReqExtAuthenticate.SimpleAuthenticationRequest","ReqAuthenticate.SimpleAuthenticationRequest"}
            };
            ReqAuthenticate returnValue = new ReqAuthenticate();
            CopyValue copyvalue = new CopyValue();
            // The flag is false for this message-to-SDK direction. Here the first column names the
            // input type and the second names the returned type.
            copyvalue.CopyTo(false, mapping, input, returnValue);
            return returnValue;
        }

        // SDK→メッセージ
        /// <summary>
        /// SDK共通I/F→下位I/F(メッセージS/MT)
        /// ResAuthenticateをimp3.2認証ログインレスポンスメッセージに変換する
        /// </summary>
        /// <param name="input">ResAuthenticate</param>
        /// <returns>imp3.2認証ログインレスポンスメッセージ</returns>
        public static DevResExtAuthenticate ToResMessage(ResAuthenticate input)
        {
            // In this table the first column names the returned DevResExtAuthenticate and the
            // second names the ResAuthenticate input. The column order therefore stays device-side
            // then SDK-side, whichever way the copy runs. Ten response properties are listed, from
            // Result to CostCenter.
            string[,] mapping = new string[10, 2]
            {
                {"DevResExtAuthenticate.Result","ResAuthenticate.Result"},
                {"DevResExtAuthenticate.AuthenticationState","ResAuthenticate.AuthenticationState"},
                {"DevResExtAuthenticate.User","ResAuthenticate.User"},
                {"DevResExtAuthenticate.Track","ResAuthenticate.Track"},
                {"DevResExtAuthenticate.UserInformation","ResAuthenticate.UserInformation"},
                {"DevResExtAuthenticate.AnyParameterList","ResAuthenticate.AnyParameterList"},
                {"DevResExtAuthenticate.AuthParameterList","ResAuthenticate.AuthParameterList"},
                {"DevResExtAuthenticate.UserDataInfo","ResAuthenticate.UserDataInfo"},
                {"DevResExtAuthenticate.UserAuthority","ResAuthenticate.UserAuthority"},
                {"DevResExtAuthenticate.CostCenter","ResAuthenticate.CostCenter"}
            };
            DevResExtAuthenticate returnValue = new DevResExtAuthenticate();
            CopyValue copyvalue = new CopyValue();
            // The flag is true here, the value every SDK-to-message method in this folder passes
            // alongside a table whose first column names the returned type.
            copyvalue.CopyTo(true, mapping, input, returnValue);
            return returnValue;
        }
    }
}
