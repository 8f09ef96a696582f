/*
 * Converts the account-map exchange between the message library and the SDK in both directions.
 * ToReqSdkIF maps a DevReqExtGetAccountMap into the SDK's ReqGetAccountMap. ToResMessage maps the
 * SDK's ResGetAccountMap back into a DevResExtGetAccountMap. Each method pairs a local table of
 * "Type.Member" strings with a freshly created result and makes one CopyValue.CopyTo call. Only
 * the table and the boolean flag differ between the two methods.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevResExtGetAccountMapNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetAccountMapNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevReqExtGetAccountMapNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetAccountMapNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_1.Convert
{
    /// <summary>
    /// パラメータを変換する。
    /// </summary>
    class EventGetAccountMapParameter
    {
        /// <summary>
        /// 隠蔽
        /// </summary>
        private EventGetAccountMapParameter()
        {
        }

        /// <summary>
        /// ApplicationInterface-明細.fileから入力された情報.
        /// </summary>
        /// <param name="input">入力データ</param>
        /// <returns>出力データ</returns>
        public static DevResExtGetAccountMap ToResMessage
             (ResGetAccountMap input)
        {
            // 変換テーブルの定義
            string[,] copy = {
                {"DevResExtGetAccountMap.Result",
                    "ResGetAccountMap.Result"},
                {"DevResExtGetAccountMap.AccountMapType",
                    "ResGetAccountMap.AccountMapType"},
                {"DevResExtGetAccountMap.AccountMap",
                    "ResGetAccountMap.AccountMap"}
            };
            // A fresh message-side response object is created per call.
            DevResExtGetAccountMap result = new DevResExtGetAccountMap();
            // Passes true, following the pattern of every ToResMessage in these files. The three
            // rows pair Result, AccountMapType and AccountMap by identical name. AccountMapType
            // appears in both this table and the request table below.
            new CopyValue().CopyTo(true, copy, input, result);

            // Returns the same object CopyTo was handed.
            return result;
        }

        /// <summary>
        /// ApplicationInterface-明細.fileから入力された情報.
        /// </summary>
        /// <param name="input">入力データ</param>
        /// <returns>出力データ</returns>
        public static ReqGetAccountMap ToReqSdkIF
             (DevReqExtGetAccountMap input)
        {
            // 変換テーブルの定義
            string[,] copy = {
                {"DevReqExtGetAccountMap.ApplicationRegistration",
                    "ReqGetAccountMap.ApplicationRegistration"},
                {"DevReqExtGetAccountMap.DeviceInformation",
                    "ReqGetAccountMap.DeviceInformation"},
                {"DevReqExtGetAccountMap.User",
                    "ReqGetAccountMap.User"},
                {"DevReqExtGetAccountMap.AccountMapType",
                    "ReqGetAccountMap.AccountMapType"},
                {"DevReqExtGetAccountMap.FaxMapRequest",
                    "ReqGetAccountMap.FaxMapRequest"}
            };
            // A new SDK request object is created on every call.
            ReqGetAccountMap result = new ReqGetAccountMap();
            // Passes false, with the input type in the first column. The five rows pair
            // identically named members; for example, FaxMapRequest on the device request maps to
            // FaxMapRequest on the SDK request. The names are not compile-time checked.
            new CopyValue().CopyTo(false, copy, input, result);

            // Returns the instance that CopyTo received.
            return result;
        }
    }

}
