/*
 * Converts the connection-confirmation exchange between the message library and the SDK.
 * ToReqSdkIF maps the device request, DevReqExtConfirmConnect, into the SDK's ReqConfirmConnect.
 * ToResMessage maps the SDK's ResConfirmConnect back into a DevResExtConfirmConnect. Each method
 * builds a local table of "Type.Member" name pairs, creates a fresh result object, and makes one
 * CopyValue.CopyTo call. The class cannot be instantiated.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevResExtConfirmConnectNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResConfirmConnectNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqConfirmConnectNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevReqExtConfirmConnectNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_1.Convert
{
    /// <summary>
    /// パラメータを変換する。
    /// </summary>
    class EventConfirmConnectParameter
    {
        /// <summary>
        /// 隠蔽
        /// </summary>
        private EventConfirmConnectParameter()
        {
        }

        /// <summary>
        /// Message_ファイル設計書から入力された情報.
        /// </summary>
        /// <param name="input">入力データ</param>
        /// <returns>出力データ</returns>
        public static DevResExtConfirmConnect ToResMessage
             (ResConfirmConnect input)
        {
            // 変換テーブルの定義
            string[,] copy = {
                {"DevResExtConfirmConnect.Result",
                    "ResConfirmConnect.Result"}
            };
            // A new response object is created each time and returned to the caller.
            DevResExtConfirmConnect result = new DevResExtConfirmConnect();
            // Passes true, as every ToResMessage in these files does. The table has a single row,
            // so Result is the only member this call names.
            new CopyValue().CopyTo(true, copy, input, result);

            // Returns the instance CopyTo was given.
            return result;
        }

        /// <summary>
        /// Message_ファイル設計書から入力された情報.
        /// </summary>
        /// <param name="input">入力データ</param>
        /// <returns>出力データ</returns>
        public static ReqConfirmConnect ToReqSdkIF
             (DevReqExtConfirmConnect input)
        {
            // 変換テーブルの定義
            string[,] copy = {
                {"DevReqExtConfirmConnect.ApplicationRegistration",
                    "ReqConfirmConnect.ApplicationRegistration"},
                {"DevReqExtConfirmConnect.DeviceInformation",
                    "ReqConfirmConnect.DeviceInformation"}
            };
            // A new SDK request object is created per call.
            ReqConfirmConnect result = new ReqConfirmConnect();
            // Passes false, with the input type in the first column. The two rows name
            // ApplicationRegistration and DeviceInformation, the pair that also opens most of the
            // other request tables in these files.
            new CopyValue().CopyTo(false, copy, input, result);

            // Returns the object passed to CopyTo.
            return result;
        }
    }

}
