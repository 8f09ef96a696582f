/*
 * Converts both directions of the control-data event between device messages and SDK interface
 * types. ToReqSdkIF copies four properties from a DevReqExtGetControlData into a new
 * ReqGetControlData: ApplicationRegistration, DeviceInformation, ObtainCondition and Langcode.
 * ToResMessage copies Result and SelectionData from a ResGetControlData into a new
 * DevResExtGetControlData. Both call CopyValue.CopyTo with a string table, the input and the
 * target. The flag is false when the input type is in the table's first column and true when the
 * returned type is.
 */
using System;
using DRADEVIO.OpenAPISDK.MessageAuth4_2Library;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetControlDataNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.DevReqExtGetControlDataNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.DevResExtGetControlDataNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetControlDataNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_2.Convert
{
    /// <summary>
    /// パラメータ変換(EventGetControlData用)
    /// </summary>
    internal class EventGetControlDataParameter {

        /// <summary>
        /// Private so that no instance can be made from outside; both conversions are static.
        /// </summary>
        private EventGetControlDataParameter() {
        }

        /// <summary>
        /// EventGetControlDataの要求電文から要求IFへ値をコピーする
        /// </summary>
        ///
        /// <param name="input">表示制御情報取得要求</param>
        ///
        /// <returns>EventGetControlDataの要求IF</returns>
        public static ReqGetControlData ToReqSdkIF(DevReqExtGetControlData input)
        {

            // 値コピールール列挙
            string[,] copyTable = new string[,]{
                {"DevReqExtGetControlData.ApplicationRegistration", "ReqGetControlData.ApplicationRegistration"},
                {"DevReqExtGetControlData.DeviceInformation", "ReqGetControlData.DeviceInformation"},
                {"DevReqExtGetControlData.ObtainCondition", "ReqGetControlData.ObtainCondition"},
                {"DevReqExtGetControlData.Langcode", "ReqGetControlData.Langcode"},
            };
            // A new request object is made per call, so the result is never shared between
            // callers.
            ReqGetControlData newSdkIF = new ReqGetControlData();

            // 値コピー実施
            new CopyValue().CopyTo(false, copyTable,input,newSdkIF);
            // The input is not checked before CopyTo; a null request is left to CopyValue.
            return newSdkIF;

        }

        /// <summary>
        /// EventGetControlDataの応答IFから応答電文へ値をコピーする
        /// </summary>
        ///
        /// <param name="input">表示制御情報取得結果</param>
        ///
        /// <returns>EventGetControlDataの応答電文</returns>
        public static DevResExtGetControlData ToResMessage(ResGetControlData input)
        {

            // 値コピールール列挙
            string[,] copyTable = new string[,]{
                {"DevResExtGetControlData.Result", "ResGetControlData.Result"},
                {"DevResExtGetControlData.SelectionData", "ResGetControlData.SelectionData"},
            };
            // The table above lists this reply type first and ResGetControlData second, matching
            // the true flag passed below.
            DevResExtGetControlData newSdkIF = new DevResExtGetControlData();

            // 値コピー実施
            new CopyValue().CopyTo(true, copyTable,input,newSdkIF);
            // Only the two listed members, Result and SelectionData, are named to CopyTo for the
            // reply.
            return newSdkIF;

        }

    }

}
