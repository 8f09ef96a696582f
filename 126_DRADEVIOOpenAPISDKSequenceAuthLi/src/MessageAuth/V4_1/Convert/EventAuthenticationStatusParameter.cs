/*
 * Converts a DevRptExtAuthenticationStatus report from the message library into the SDK's
 * RptAuthenticationStatus. The only static method builds a seven-row table of "Type.Member" name
 * pairs, creates an empty result object, and hands both objects and the table to CopyValue.CopyTo.
 * The private constructor prevents instances, so nothing is shared between calls.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevRptExtAuthenticationStatusNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptAuthenticationStatusNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_1.Convert
{
    /// <summary>
    /// パラメータを変換する。
    /// </summary>
    class EventAuthenticationStatusParameter
    {
        /// <summary>
        /// 隠蔽
        /// </summary>
        private EventAuthenticationStatusParameter()
        {
        }

        /// <summary>
        /// Message_ファイル設計書から入力された情報.
        /// </summary>
        /// <param name="input">入力データ</param>
        /// <returns>出力データ</returns>
        public static RptAuthenticationStatus ToReqSdkIF
             (DevRptExtAuthenticationStatus input)
        {
            // 変換テーブルの定義
            string[,] copy = {
                {"DevRptExtAuthenticationStatus.ApplicationRegistration",
                    "RptAuthenticationStatus.ApplicationRegistration"},
                {"DevRptExtAuthenticationStatus.DeviceInformation",
                    "RptAuthenticationStatus.DeviceInformation"},
                {"DevRptExtAuthenticationStatus.NotifyTypeResult",
                    "RptAuthenticationStatus.NotifyTypeResult"},
                {"DevRptExtAuthenticationStatus.Result",
                    "RptAuthenticationStatus.Result"},
                {"DevRptExtAuthenticationStatus.CardType",
                    "RptAuthenticationStatus.CardType"},
                {"DevRptExtAuthenticationStatus.FileName",
                    "RptAuthenticationStatus.FileName"},
                {"DevRptExtAuthenticationStatus.theSignedForm",
                    "RptAuthenticationStatus.theSignedForm"}
            };
            // The result is a report type, not a request type, even though the method is named
            // ToReqSdkIF.
            RptAuthenticationStatus result = new RptAuthenticationStatus();
            // Passes false, with the input's type in the first column. The seven rows pair
            // identically named members; for example, CardType on the report maps to CardType on
            // the SDK object. The names are strings the compiler does not check.
            new CopyValue().CopyTo(false, copy, input, result);

            // Returns the object CopyTo was given.
            return result;
        }
    }

}
