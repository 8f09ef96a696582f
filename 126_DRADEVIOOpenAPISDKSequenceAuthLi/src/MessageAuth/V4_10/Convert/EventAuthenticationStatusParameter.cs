/*
 * Maps a DevRptExtAuthenticationStatus report from the device into the SDK RptAuthenticationStatus
 * through one static call. It builds a seven-row table of paired member paths and creates an empty
 * output. It then passes both objects with the table to CopyValue.CopyTo and returns that output.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.DevRptExtAuthenticationStatusNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptAuthenticationStatusNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_10.Convert
{
    /// <summary>
    /// DevRptExtAuthenticationStatusの各パラメーターをSDKセクションシーケンスIF用クラスに変換する
    /// </summary>
    internal class EventAuthenticationStatusParameter
    {

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        private EventAuthenticationStatusParameter() { }

        /// <summary>
        /// DevRptExtAuthenticationStatusを元にRptAuthenticationStatusを生成して返却する。
        /// </summary>
        /// <param name="input">DevRptExtAuthenticationStatus</param>
        /// <returns>SDKセクションシーケンスIF RptAuthenticationStatus</returns>
        public static RptAuthenticationStatus ToReqSdkIF(DevRptExtAuthenticationStatus input)
        {
            // Seven rows, among them NotifyTypeResult and CardType, each paired with the member of
            // the same name on RptAuthenticationStatus. The input type is in the left column.
            string[,] extvalue = new string[,]{
                { "DevRptExtAuthenticationStatus.ApplicationRegistration", "RptAuthenticationStatus.ApplicationRegistration" },
                { "DevRptExtAuthenticationStatus.DeviceInformation", "RptAuthenticationStatus.DeviceInformation"},
                { "DevRptExtAuthenticationStatus.NotifyTypeResult", "RptAuthenticationStatus.NotifyTypeResult"},
                { "DevRptExtAuthenticationStatus.Result", "RptAuthenticationStatus.Result"},
                { "DevRptExtAuthenticationStatus.CardType", "RptAuthenticationStatus.CardType"},
                { "DevRptExtAuthenticationStatus.FileName", "RptAuthenticationStatus.FileName"},
                { "DevRptExtAuthenticationStatus.theSignedForm", "RptAuthenticationStatus.theSignedForm"}
            };
            RptAuthenticationStatus output = new RptAuthenticationStatus();
            // False, as in every converter here whose table has the input on the left. Only this
            // one direction is provided for the report.
            new CopyValue().CopyTo(false, extvalue, input, output);
            return output;
        }

    }

}
