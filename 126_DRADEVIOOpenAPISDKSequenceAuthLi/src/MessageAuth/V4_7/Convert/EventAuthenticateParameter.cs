/*
 * Converts the authenticate exchange in both directions between the message library's
 * device-facing types and the SDK's types. ToReqSdkIF copies an incoming DevReqExtAuthenticate
 * into a new ReqAuthenticate for the SDK side. ToResMessage copies the SDK's ResAuthenticate into
 * a new DevResExtAuthenticate for the reply. Both methods only build a table of same-named
 * property paths and pass it to CopyValue.CopyTo. The tables therefore decide which named members
 * are handed over in each direction.
 */
using System;
using System.Collections.Generic;

using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_7.Convert;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Convert;


using SdkIF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqAuthenticateNS;
using SdkResIF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResAuthenticateNS;
using RsdkIF = DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtAuthenticateNS;
using RmIF = DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevResExtAuthenticateNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_7.Convert
{
    internal class EventAuthenticateParameter
    {
        /// <summary>
        /// Private, so the class is used only through its static methods.
        /// </summary>
        private EventAuthenticateParameter()
        {
        }

        /// <summary>
        /// The table has fourteen rows, from Session to AuthParameterList. Each maps a
        /// DevReqExtAuthenticate member to the ReqAuthenticate member of the same name, such as
        /// DevReqExtAuthenticate.User to ReqAuthenticate.User. The input type always sits in the
        /// first column.
        /// </summary>
        public static SdkIF.ReqAuthenticate ToReqSdkIF(
            RsdkIF.DevReqExtAuthenticate input)
        {
            // 対応データを新規作成する
            string[,] conv = new string[,]
            {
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
                {"DevReqExtAuthenticate.AnyParameterList", "ReqAuthenticate.AnyParameterList"},
                {"DevReqExtAuthenticate.Screen", "ReqAuthenticate.Screen"},
                {"DevReqExtAuthenticate.ExtUserAttributeInfo", "ReqAuthenticate.ExtUserAttributeInfo"},
                {"DevReqExtAuthenticate.AuthParameterList", "ReqAuthenticate.AuthParameterList"},
            };
            // 実施
            SdkIF.ReqAuthenticate output = new SdkIF.ReqAuthenticate();
            // False because this table's first column names the input type.
            new CopyValue().CopyTo(false, conv, input, output);
            return output;
        }

        // イベント要求共通型と応答メッセージとの対応テーブルを作成してCopyToメソッドを実行する。

        public static RmIF.DevResExtAuthenticate ToResMessage(
            SdkResIF.ResAuthenticate input)
        {
            // 対応データを新規作成する
            string[,] conv = new string[,]
            {
                {"DevResExtAuthenticate.Result", "ResAuthenticate.Result"},
                {"DevResExtAuthenticate.ParameterReset", "ResAuthenticate.ParameterReset"},
                {"DevResExtAuthenticate.AuthenticationState", "ResAuthenticate.AuthenticationState"},
                {"DevResExtAuthenticate.User", "ResAuthenticate.User"},
                {"DevResExtAuthenticate.Track", "ResAuthenticate.Track"},
                {"DevResExtAuthenticate.Message", "ResAuthenticate.Message"},
                {"DevResExtAuthenticate.UserInformation", "ResAuthenticate.UserInformation"},
                {"DevResExtAuthenticate.AnyParameterList", "ResAuthenticate.AnyParameterList"},
                {"DevResExtAuthenticate.AuthParameterList", "ResAuthenticate.AuthParameterList"},
                {"DevResExtAuthenticate.UserDataInfo", "ResAuthenticate.UserDataInfo"},
            };
            // 実施
            RmIF.DevResExtAuthenticate output = new RmIF.DevResExtAuthenticate();
            // True here because the columns are the other way round from ToReqSdkIF: the first
            // names the output type, DevResExtAuthenticate, and the second names the input,
            // ResAuthenticate. Among the ten rows are Result, User and UserDataInfo. Swapping the
            // flag without swapping the columns would break the pairing the other converters keep.
            new CopyValue().CopyTo(true, conv, input, output);
            return output;
        }
    }
}
