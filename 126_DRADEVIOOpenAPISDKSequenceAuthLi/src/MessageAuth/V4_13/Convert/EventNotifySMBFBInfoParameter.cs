/*
 * Converts the NotifySMBFBInfo report from the Device-aliased message type into the sequence
 * library's RptNotifySMBFBInfo. The single static method lists five matching property paths and
 * creates an empty report. It passes the table, the input and the report to CopyValue.CopyTo with
 * the flag false, and returns the report.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using Device = DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevRptExtNotifySMBFBInfoNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifySMBFBInfoNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Value;
using DRADEVIO.OpenAPISDK.Util.Util;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_13.Convert
{
    /// <summary>
    /// NotifySMBFBInfo変換クラス。
    /// </summary>
    /// <remarks>
    /// 機能別の-開発者.xlsm(DevX)からデバイス共通(CheX)の形式に変換を行う。
    /// </remarks>
    class EventNotifySMBFBInfoParameter
    {
        /// <summary>
        /// Private so that no instance can be created; the conversion is static.
        /// </summary>
        private EventNotifySMBFBInfoParameter()
        {
        }

        #region コンバートメソッド
        /// <summary>
        /// DevRptExtNotifySMBFBInfoからRptNotifySMBFBInfoへの変換
        /// </summary>
        /// <param name="input">DevRptExtNotifySMBFBInfo</param>
        /// <returns>変換したRptNotifySMBFBInfoを返します。</returns>
        public static RptNotifySMBFBInfo ToReqSdkIF(Device.DevRptExtNotifySMBFBInfo input)
        {
            // Input paths are on the left. CustomAuthValue and HomeDirectories are the rows beyond
            // the application, device and user rows.
            string[,] namelist = new string[,]{
					{ "DevRptExtNotifySMBFBInfo.ApplicationRegistration" , "RptNotifySMBFBInfo.ApplicationRegistration" },
					{ "DevRptExtNotifySMBFBInfo.DeviceInformation" , "RptNotifySMBFBInfo.DeviceInformation" },
					{ "DevRptExtNotifySMBFBInfo.User" , "RptNotifySMBFBInfo.User" },
					{ "DevRptExtNotifySMBFBInfo.CustomAuthValue" , "RptNotifySMBFBInfo.CustomAuthValue" },
					{ "DevRptExtNotifySMBFBInfo.HomeDirectories" , "RptNotifySMBFBInfo.HomeDirectories" },
			};
            RptNotifySMBFBInfo ret = new RptNotifySMBFBInfo();
            // false matches the input-first column order.
            new CopyValue().CopyTo(false, namelist, input, ret);
            return ret;
        }
        #endregion
    }
}
