/*
 * Converts an SMB folder-browse information notification from a DevRptExtNotifySMBFBInfo into the
 * SequenceAuth RptNotifySMBFBInfo. It creates a new target, passes CopyValue.CopyTo a five-row
 * table with the input type first and the flag false, and returns the target. The class has no
 * reverse method and, with its private constructor, holds no instances or state.
 */
using System;
using DRADEVIO.OpenAPISDK.Common;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert
{
    /// <summary>
    /// SMBFB情報通知発生イベントのパラメータ
    /// </summary>
    internal class EventNotifySMBFBInfoParameter
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private EventNotifySMBFBInfoParameter()
        {
        }

        /// <summary>
        /// MessageAPIパラメータ型からReqパラメータ型に変換
        /// </summary>
        /// <param name="input">MessageAPIパラメータ型</param>
        /// <returns>Reqパラメータ型</returns>
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifySMBFBInfoNS.RptNotifySMBFBInfo ToReqSdkIF(
               DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevRptExtNotifySMBFBInfoNS.DevRptExtNotifySMBFBInfo input)
        {
            // 出力
            var output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifySMBFBInfoNS.RptNotifySMBFBInfo();
            // 変換テーブル
            var convertList = new string[,]
            {
                // input                                              output
                {"DevRptExtNotifySMBFBInfo.ApplicationRegistration", "RptNotifySMBFBInfo.ApplicationRegistration"},
                {"DevRptExtNotifySMBFBInfo.DeviceInformation", "RptNotifySMBFBInfo.DeviceInformation"},
                {"DevRptExtNotifySMBFBInfo.User", "RptNotifySMBFBInfo.User"},
                {"DevRptExtNotifySMBFBInfo.CustomAuthValue", "RptNotifySMBFBInfo.CustomAuthValue"},
                {"DevRptExtNotifySMBFBInfo.HomeDirectories", "RptNotifySMBFBInfo.HomeDirectories"},
            };

            // 各パラメータ変換
            new CopyValue().CopyTo(false, convertList, input, output);

            // Returns the object created in this call. CustomAuthValue and HomeDirectories are the
            // rows specific to this notification, alongside the registration, device and user
            // rows.
            return output;
        }
    }
}
