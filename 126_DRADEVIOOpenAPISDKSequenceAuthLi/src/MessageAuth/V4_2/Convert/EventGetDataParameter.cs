/*
 * Converts both directions of the data-retrieval event between device messages and SDK interface
 * types. ToReqSdkIF copies six properties from a DevReqExtGetData into a new ReqGetData, including
 * Screen, ControlValueList and ObtainCondition. ToResMessage copies seven properties, from Result
 * through ReturnScreen, from a ResGetData into a new DevResExtGetData. Both pass a string table,
 * the input and the target to CopyValue.CopyTo. The flag is false for the request, whose table
 * lists the input type first, and true for the response, whose table lists the returned type
 * first.
 */
using System;
using DRADEVIO.OpenAPISDK.MessageAuth4_2Library;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetDataNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.DevReqExtGetDataNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.DevResExtGetDataNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_2.Convert
{
    /// <summary>
    /// パラメータ変換(EventGetData用)
    /// </summary>
    internal class EventGetDataParameter {

        /// <summary>
        /// Private so that no instance can be made from outside; both conversions are static.
        /// </summary>
        private EventGetDataParameter() {
        }

        /// <summary>
        /// EventGetDataの要求電文から要求IFへ値をコピーする
        /// </summary>
        ///
        /// <param name="input">印刷可能枚数情報取得要求</param>
        ///
        /// <returns>EventGetDataの要求IF</returns>
        public static ReqGetData ToReqSdkIF(DevReqExtGetData input)
        {

            // 値コピールール列挙
            string[,] copyTable = new string[,]{
                {"DevReqExtGetData.ApplicationRegistration", "ReqGetData.ApplicationRegistration"},
                {"DevReqExtGetData.DeviceInformation", "ReqGetData.DeviceInformation"},
                {"DevReqExtGetData.Screen", "ReqGetData.Screen"},
                {"DevReqExtGetData.ControlValueList", "ReqGetData.ControlValueList"},
                {"DevReqExtGetData.ObtainCondition", "ReqGetData.ObtainCondition"},
                {"DevReqExtGetData.Langcode", "ReqGetData.Langcode"},
            };
            // A new ReqGetData is made per call; the six rows above are the only properties named
            // to CopyTo.
            ReqGetData newSdkIF = new ReqGetData();

            // 値コピー実施
            new CopyValue().CopyTo(false, copyTable,input,newSdkIF);
            // The input is not checked here, so what null yields depends on CopyValue.
            return newSdkIF;

        }

        /// <summary>
        /// EventGetDataの応答IFから応答電文へ値をコピーする
        /// </summary>
        ///
        /// <param name="input">印刷可能枚数情報取得結果</param>
        ///
        /// <returns>EventGetDataの応答電文</returns>
        public static DevResExtGetData ToResMessage(ResGetData input)
        {

            // 値コピールール列挙
            string[,] copyTable = new string[,]{
                {"DevResExtGetData.Result", "ResGetData.Result"},
                {"DevResExtGetData.Type", "ResGetData.Type"},
                {"DevResExtGetData.Message", "ResGetData.Message"},
                {"DevResExtGetData.ControlList", "ResGetData.ControlList"},
                {"DevResExtGetData.OptionalMessageData", "ResGetData.OptionalMessageData"},
                {"DevResExtGetData.DisplayControl", "ResGetData.DisplayControl"},
                {"DevResExtGetData.ReturnScreen", "ResGetData.ReturnScreen"},
            };
            // This device-side reply is the type in the table's first column, the reverse of the
            // request table, matching the true flag below.
            DevResExtGetData newSdkIF = new DevResExtGetData();

            // 値コピー実施
            new CopyValue().CopyTo(true, copyTable,input,newSdkIF);
            // The reply carries Result, Type, Message, ControlList, OptionalMessageData,
            // DisplayControl and ReturnScreen, as listed in the table.
            return newSdkIF;

        }

    }

}
