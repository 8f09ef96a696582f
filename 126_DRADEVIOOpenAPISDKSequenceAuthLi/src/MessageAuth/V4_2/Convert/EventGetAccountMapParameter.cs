/*
 * Converts both directions of the account-map event between device messages and SDK interface
 * types. ToReqSdkIF copies five request properties from a DevReqExtGetAccountMap into a new
 * ReqGetAccountMap. ToResMessage copies Result, AccountMapType and AccountMap from the SDK's
 * ResGetAccountMap into a new DevResExtGetAccountMap. Each method passes its string table, the
 * input and the fresh target to CopyValue.CopyTo. The request passes false with the input type in
 * the first column, and the response passes true with the returned type first.
 */
using System;
using DRADEVIO.OpenAPISDK.MessageAuth4_2Library;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetAccountMapNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.DevReqExtGetAccountMapNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.DevResExtGetAccountMapNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetAccountMapNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_2.Convert
{
    /// <summary>
    /// パラメータ変換(EventGetAccountMap用)
    /// </summary>
    internal class EventGetAccountMapParameter {

        /// <summary>
        /// Private so that no instance can be made from outside; both conversions are static.
        /// </summary>
        private EventGetAccountMapParameter() {
        }

        /// <summary>
        /// EventGetAccountMapの要求電文から要求IFへ値をコピーする
        /// </summary>
        ///
        /// <param name="input">Account情報取得要求</param>
        ///
        /// <returns>EventGetAccountMapの要求IF</returns>
        public static ReqGetAccountMap ToReqSdkIF(DevReqExtGetAccountMap input)
        {

            // 値コピールール列挙
            string[,] copyTable = new string[,]{
                {"DevReqExtGetAccountMap.ApplicationRegistration", "ReqGetAccountMap.ApplicationRegistration"},
                {"DevReqExtGetAccountMap.DeviceInformation", "ReqGetAccountMap.DeviceInformation"},
                {"DevReqExtGetAccountMap.User", "ReqGetAccountMap.User"},
                // FW2.4 で追加
                {"DevReqExtGetAccountMap.AccountMapType", "ReqGetAccountMap.AccountMapType"},
                // 代行 Fax 送信拡張
                {"DevReqExtGetAccountMap.FaxMapRequest", "ReqGetAccountMap.FaxMapRequest"},
            };
            // The five request rows are ApplicationRegistration, DeviceInformation, User,
            // AccountMapType and FaxMapRequest. Each path is a plain string that the compiler does
            // not check against either type.
            ReqGetAccountMap newSdkIF = new ReqGetAccountMap();

            // 値コピー実施
            new CopyValue().CopyTo(false, copyTable,input,newSdkIF);
            // No check is made on the input here; what null produces depends on CopyValue.CopyTo.
            return newSdkIF;

        }

        /// <summary>
        /// EventGetAccountMapの応答IFから応答電文へ値をコピーする
        /// </summary>
        ///
        /// <param name="input">Account情報取得結果</param>
        ///
        /// <returns>EventGetAccountMapの応答電文</returns>
        public static DevResExtGetAccountMap ToResMessage(ResGetAccountMap input)
        {

            // 値コピールール列挙
            string[,] copyTable = new string[,]{
                {"DevResExtGetAccountMap.Result", "ResGetAccountMap.Result"},
                // FW2.4 で追加
                {"DevResExtGetAccountMap.AccountMapType", "ResGetAccountMap.AccountMapType"},
                {"DevResExtGetAccountMap.AccountMap", "ResGetAccountMap.AccountMap"},
            };
            // The response table puts this device-side type in the first column and
            // ResGetAccountMap in the second, the reverse of the request table.
            DevResExtGetAccountMap newSdkIF = new DevResExtGetAccountMap();

            // 値コピー実施
            new CopyValue().CopyTo(true, copyTable,input,newSdkIF);
            // AccountMapType appears in both directions, so it is carried in on the request and
            // back out on the response.
            return newSdkIF;

        }
    }

}
