/*
 * Converts the control-data exchange between the message library and the SDK. ToReqSdkIF copies a
 * DevReqExtGetControlData into a new ReqGetControlData. ToResMessage copies the SDK's
 * ResGetControlData into a new DevResExtGetControlData. Each method fills a small table of
 * same-named property paths and calls CopyValue.CopyTo with it.
 */
using System;
using System.Collections.Generic;

using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_7.Convert;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Convert;


using SdkIF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetControlDataNS;
using SdkResIF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetControlDataNS;
using RsdkIF = DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtGetControlDataNS;
using RmIF = DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevResExtGetControlDataNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_7.Convert
{
    internal class EventGetControlDataParameter
    {
        /// <summary>
        /// Private, so the class is used only through its static methods.
        /// </summary>
        private EventGetControlDataParameter()
        {
        }

        /// <summary>
        /// Four rows: ApplicationRegistration, DeviceInformation, ObtainCondition and Langcode,
        /// with the incoming message type's path in the first column.
        /// </summary>
        public static SdkIF.ReqGetControlData ToReqSdkIF(
            RsdkIF.DevReqExtGetControlData input)
        {
            // 対応データを新規作成する
            string[,] conv = new string[,]
            {
                {"DevReqExtGetControlData.ApplicationRegistration", "ReqGetControlData.ApplicationRegistration"},
                {"DevReqExtGetControlData.DeviceInformation", "ReqGetControlData.DeviceInformation"},
                {"DevReqExtGetControlData.ObtainCondition", "ReqGetControlData.ObtainCondition"},
                {"DevReqExtGetControlData.Langcode", "ReqGetControlData.Langcode"},
            };
            // 実施
            SdkIF.ReqGetControlData output = new SdkIF.ReqGetControlData();
            // False because the first column names the input type.
            new CopyValue().CopyTo(false, conv, input, output);
            return output;
        }

        // イベント要求共通型と応答メッセージとの対応テーブルを作成してCopyToメソッドを実行する。

        public static RmIF.DevResExtGetControlData ToResMessage(
            SdkResIF.ResGetControlData input)
        {
            // 対応データを新規作成する
            string[,] conv = new string[,]
            {
                {"DevResExtGetControlData.Result", "ResGetControlData.Result"},
                {"DevResExtGetControlData.SelectionData", "ResGetControlData.SelectionData"},
            };
            // 実施
            RmIF.DevResExtGetControlData output = new RmIF.DevResExtGetControlData();
            // True because in this table the first column names the output type and the second
            // names ResGetControlData. The two rows carry Result and SelectionData.
            new CopyValue().CopyTo(true, conv, input, output);
            return output;
        }
    }
}
