/*
 * Converts the get-data exchange between the message library and the SDK in both directions.
 * ToReqSdkIF turns a DevReqExtGetData into a new ReqGetData. ToResMessage turns the SDK's
 * ResGetData into a new DevResExtGetData. Both work only by filling a table of same-named property
 * paths and handing it to CopyValue.CopyTo. The response table, at seven rows, is the larger of
 * the two.
 */
using System;
using System.Collections.Generic;

using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_7.Convert;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Convert;


using SdkIF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetDataNS;
using SdkResIF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS;
using RsdkIF = DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtGetDataNS;
using RmIF = DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevResExtGetDataNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_7.Convert
{
    internal class EventGetDataParameter
    {
        /// <summary>
        /// Private, so the class is used only through its static methods.
        /// </summary>
        private EventGetDataParameter()
        {
        }

        /// <summary>
        /// Six rows, from ApplicationRegistration to Langcode, including Screen and
        /// ControlValueList. The first column holds the DevReqExtGetData path and the second the
        /// ReqGetData path.
        /// </summary>
        public static SdkIF.ReqGetData ToReqSdkIF(
            RsdkIF.DevReqExtGetData input)
        {
            // 対応データを新規作成する
            string[,] conv = new string[,]
            {
                {"DevReqExtGetData.ApplicationRegistration", "ReqGetData.ApplicationRegistration"},
                {"DevReqExtGetData.DeviceInformation", "ReqGetData.DeviceInformation"},
                {"DevReqExtGetData.Screen", "ReqGetData.Screen"},
                {"DevReqExtGetData.ControlValueList", "ReqGetData.ControlValueList"},
                {"DevReqExtGetData.ObtainCondition", "ReqGetData.ObtainCondition"},
                {"DevReqExtGetData.Langcode", "ReqGetData.Langcode"},
            };
            // 実施
            SdkIF.ReqGetData output = new SdkIF.ReqGetData();
            // False because the first column names the input type.
            new CopyValue().CopyTo(false, conv, input, output);
            return output;
        }

        // イベント要求共通型と応答メッセージとの対応テーブルを作成してCopyToメソッドを実行する。

        public static RmIF.DevResExtGetData ToResMessage(
            SdkResIF.ResGetData input)
        {
            // 対応データを新規作成する
            string[,] conv = new string[,]
            {
                {"DevResExtGetData.Result", "ResGetData.Result"},
                {"DevResExtGetData.Type", "ResGetData.Type"},
                {"DevResExtGetData.Message", "ResGetData.Message"},
                {"DevResExtGetData.ControlList", "ResGetData.ControlList"},
                {"DevResExtGetData.OptionalMessageData", "ResGetData.OptionalMessageData"},
                {"DevResExtGetData.DisplayControl", "ResGetData.DisplayControl"},
                {"DevResExtGetData.ReturnScreen", "ResGetData.ReturnScreen"},
            };
            // 実施
            RmIF.DevResExtGetData output = new RmIF.DevResExtGetData();
            // True because in this table the first column names the output type, DevResExtGetData.
            // Its seven rows run from Result to ReturnScreen, taken from ResGetData.
            new CopyValue().CopyTo(true, conv, input, output);
            return output;
        }
    }
}
