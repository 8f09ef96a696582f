/*
 * Converts the authenticate exchange in both directions. ToReqSdkIF turns the device's
 * DevReqExtAuthenticate request into the SDK ReqAuthenticate, and ToResMessage turns the SDK
 * ResAuthenticate answer back into a DevResExtAuthenticate message. Both follow the same steps:
 * build a table of paired member paths, create an empty output, pass flag, table, input and output
 * to CopyValue.CopyTo, and return the output. In both tables the left column names the device
 * message type and the right names the SDK type, whichever side is the input. The boolean flag is
 * what differs between the two directions.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.DevResExtAuthenticateNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.DevReqExtAuthenticateNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqAuthenticateNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResAuthenticateNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_10.Convert
{
    /// <summary>
    /// DevReqExtAuthenticate/DevResExtAuthenticateの各パラメーターをSDKセクションシーケンスIF用クラスに変換する
    /// </summary>
    internal class EventAuthenticateParameter
    {

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        private EventAuthenticateParameter() { }

        /// <summary>
        /// DevReqExtAuthenticateを元にReqAuthenticateをSDKセクションシーケンスIFを元に生成して返却する。
        /// </summary>
        /// <param name="input">DevReqExtAuthenticate</param>
        /// <returns>SDKセクションシーケンスIF ReqAuthenticate</returns>
        public static ReqAuthenticate ToReqSdkIF(DevReqExtAuthenticate input)
        {
            // Fifteen rows, for example DevReqExtAuthenticate.User paired with
            // ReqAuthenticate.User. Member names match on both sides in every row.
            string[,] extvalue = new string[,]{
                { "DevReqExtAuthenticate.Session", "ReqAuthenticate.Session" },
                { "DevReqExtAuthenticate.ApplicationRegistration", "ReqAuthenticate.ApplicationRegistration"},
                { "DevReqExtAuthenticate.DeviceInformation", "ReqAuthenticate.DeviceInformation"},
                { "DevReqExtAuthenticate.User", "ReqAuthenticate.User"},
                { "DevReqExtAuthenticate.Langcode", "ReqAuthenticate.Langcode"},
                { "DevReqExtAuthenticate.CustomAuthValue", "ReqAuthenticate.CustomAuthValue"},
                { "DevReqExtAuthenticate.CustomValue","ReqAuthenticate.CustomValue"},
                { "DevReqExtAuthenticate.AuthenticationDevice", "ReqAuthenticate.AuthenticationDevice"},
                { "DevReqExtAuthenticate.FileName", "ReqAuthenticate.FileName"},
                { "DevReqExtAuthenticate.theSignedForm", "ReqAuthenticate.theSignedForm"},
                { "DevReqExtAuthenticate.AnyParameterList", "ReqAuthenticate.AnyParameterList"},
                { "DevReqExtAuthenticate.Screen", "ReqAuthenticate.Screen"},
                { "DevReqExtAuthenticate.ExtUserAttributeInfo", "ReqAuthenticate.ExtUserAttributeInfo"},
                { "DevReqExtAuthenticate.AuthParameterList", "ReqAuthenticate.AuthParameterList"},
                { "DevReqExtAuthenticate.UserAuthority", "ReqAuthenticate.UserAuthority"},
            };
            ReqAuthenticate output = new ReqAuthenticate();
            // False because the left column, the DevReqExtAuthenticate side, is the input here.
            new CopyValue().CopyTo(false, extvalue, input, output);
            return output;
        }

        /// <summary>
        /// ResAuthenticateを元にDevResExtAuthenticateを生成して返却する。
        /// </summary>
        /// <param name="input">ResAuthenticate</param>
        /// <returns>DevResExtAuthenticate</returns>
        public static DevResExtAuthenticate ToResMessage(ResAuthenticate input)
        {
            // Ten rows with the message type DevResExtAuthenticate on the left and the input
            // ResAuthenticate on the right. This is the reverse of the roles in the request table
            // above, though the column order stays message first, SDK second.
            string[,] extvalue = new string[,]{
                { "DevResExtAuthenticate.Result", "ResAuthenticate.Result" },
                { "DevResExtAuthenticate.ParameterReset", "ResAuthenticate.ParameterReset"},
                { "DevResExtAuthenticate.AuthenticationState", "ResAuthenticate.AuthenticationState"},
                { "DevResExtAuthenticate.User", "ResAuthenticate.User"},
                { "DevResExtAuthenticate.Track", "ResAuthenticate.Track"},
                { "DevResExtAuthenticate.Message", "ResAuthenticate.Message"},
                { "DevResExtAuthenticate.UserInformation","ResAuthenticate.UserInformation"},
                { "DevResExtAuthenticate.AnyParameterList", "ResAuthenticate.AnyParameterList"},
                { "DevResExtAuthenticate.AuthParameterList", "ResAuthenticate.AuthParameterList"},
                { "DevResExtAuthenticate.UserDataInfo", "ResAuthenticate.UserDataInfo"}
            };
            DevResExtAuthenticate output = new DevResExtAuthenticate();
            // True, matching the other ToResMessage methods, where the left column names the
            // object being built.
            new CopyValue().CopyTo(true, extvalue, input, output);
            // The freshly created DevResExtAuthenticate is returned, so each call hands back a new
            // object rather than a shared one.
            return output;
        }

    }

}
