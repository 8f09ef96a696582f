/*
 * Converts the account-map exchange between the message library and the SDK in both directions.
 * ToReqSdkIF turns a DevReqExtGetAccountMap into a new ReqGetAccountMap. ToResMessage turns the
 * SDK's ResGetAccountMap into a new DevResExtGetAccountMap. Both build a table of same-named
 * property paths and let CopyValue.CopyTo do the copying. AccountMapType appears in both tables,
 * once on the way in and once on the way out.
 */
using System;
using System.Collections.Generic;

using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_7.Convert;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Convert;


using SdkIF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetAccountMapNS;
using SdkResIF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetAccountMapNS;
using RsdkIF = DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtGetAccountMapNS;
using RmIF = DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevResExtGetAccountMapNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_7.Convert
{
    internal class EventGetAccountMapParameter
    {
        /// <summary>
        /// Private, so the class is used only through its static methods.
        /// </summary>
        private EventGetAccountMapParameter()
        {
        }

        /// <summary>
        /// Five rows: ApplicationRegistration, DeviceInformation, User, AccountMapType and
        /// FaxMapRequest. Each has DevReqExtGetAccountMap's path first and ReqGetAccountMap's
        /// second.
        /// </summary>
        public static SdkIF.ReqGetAccountMap ToReqSdkIF(
            RsdkIF.DevReqExtGetAccountMap input)
        {
            // 対応データを新規作成する
            string[,] conv = new string[,]
            {
                {"DevReqExtGetAccountMap.ApplicationRegistration", "ReqGetAccountMap.ApplicationRegistration"},
                {"DevReqExtGetAccountMap.DeviceInformation", "ReqGetAccountMap.DeviceInformation"},
                {"DevReqExtGetAccountMap.User", "ReqGetAccountMap.User"},
                {"DevReqExtGetAccountMap.AccountMapType", "ReqGetAccountMap.AccountMapType"},
                {"DevReqExtGetAccountMap.FaxMapRequest", "ReqGetAccountMap.FaxMapRequest"},
            };
            // 実施
            SdkIF.ReqGetAccountMap output = new SdkIF.ReqGetAccountMap();
            // False because the first column names the input type.
            new CopyValue().CopyTo(false, conv, input, output);
            return output;
        }

        // イベント要求共通型と応答メッセージとの対応テーブルを作成してCopyToメソッドを実行する。

        public static RmIF.DevResExtGetAccountMap ToResMessage(
            SdkResIF.ResGetAccountMap input)
        {
            // 対応データを新規作成する
            string[,] conv = new string[,]
            {
                {"DevResExtGetAccountMap.Result", "ResGetAccountMap.Result"},
                {"DevResExtGetAccountMap.AccountMapType", "ResGetAccountMap.AccountMapType"},
                {"DevResExtGetAccountMap.AccountMap", "ResGetAccountMap.AccountMap"},
            };
            // 実施
            RmIF.DevResExtGetAccountMap output = new RmIF.DevResExtGetAccountMap();
            // True because in this table the first column names the output type,
            // DevResExtGetAccountMap. Its three rows are Result, AccountMapType and AccountMap,
            // taken from ResGetAccountMap.
            new CopyValue().CopyTo(true, conv, input, output);
            return output;
        }
    }
}
