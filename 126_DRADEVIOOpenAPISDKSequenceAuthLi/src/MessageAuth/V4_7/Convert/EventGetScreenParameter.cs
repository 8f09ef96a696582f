/*
 * Converts the get-screen exchange between the message library and the SDK. ToReqSdkIF copies a
 * DevReqExtGetScreen into a new ReqGetScreen. ToResMessage copies the SDK's ResGetScreen into a
 * new DevResExtGetScreen. Both build a table of same-named property paths and call
 * CopyValue.CopyTo with it.
 */
using System;
using System.Collections.Generic;

using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_7.Convert;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Convert;


using SdkIF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetScreenNS;
using SdkResIF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetScreenNS;
using RsdkIF = DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtGetScreenNS;
using RmIF = DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevResExtGetScreenNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_7.Convert
{
    internal class EventGetScreenParameter
    {
        /// <summary>
        /// Private, so the class is used only through its static methods.
        /// </summary>
        private EventGetScreenParameter()
        {
        }

        /// <summary>
        /// Four rows: ApplicationRegistration, DeviceInformation, EventInfo and Langcode, with the
        /// input type's path in the first column.
        /// </summary>
        public static SdkIF.ReqGetScreen ToReqSdkIF(
            RsdkIF.DevReqExtGetScreen input)
        {
            // 対応データを新規作成する
            string[,] conv = new string[,]
            {
                {"DevReqExtGetScreen.ApplicationRegistration", "ReqGetScreen.ApplicationRegistration"},
                {"DevReqExtGetScreen.DeviceInformation", "ReqGetScreen.DeviceInformation"},
                {"DevReqExtGetScreen.EventInfo", "ReqGetScreen.EventInfo"},
                {"DevReqExtGetScreen.Langcode", "ReqGetScreen.Langcode"},
            };
            // 実施
            SdkIF.ReqGetScreen output = new SdkIF.ReqGetScreen();
            // False because the first column names the input type.
            new CopyValue().CopyTo(false, conv, input, output);
            return output;
        }

        // イベント要求共通型と応答メッセージとの対応テーブルを作成してCopyToメソッドを実行する。

        public static RmIF.DevResExtGetScreen ToResMessage(
            SdkResIF.ResGetScreen input)
        {
            // 対応データを新規作成する
            string[,] conv = new string[,]
            {
                {"DevResExtGetScreen.Result", "ResGetScreen.Result"},
                {"DevResExtGetScreen.Screen", "ResGetScreen.Screen"},
                {"DevResExtGetScreen.PreCheck", "ResGetScreen.PreCheck"},
            };
            // 実施
            RmIF.DevResExtGetScreen output = new RmIF.DevResExtGetScreen();
            // True because in this table the first column names the output type,
            // DevResExtGetScreen. Its three rows carry Result, Screen and PreCheck from
            // ResGetScreen.
            new CopyValue().CopyTo(true, conv, input, output);
            return output;
        }
    }
}
