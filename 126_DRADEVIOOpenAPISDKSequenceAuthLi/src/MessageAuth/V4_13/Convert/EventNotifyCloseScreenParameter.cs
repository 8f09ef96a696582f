/*
 * Converts a close-screen notification report from the Device-aliased message type into the
 * sequence library's RptNotifyCloseScreen. One static method builds a four-row table of matching
 * property paths and creates an empty report. It passes both, with the input, to CopyValue.CopyTo
 * with the flag false, and returns the report.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using Device = DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevRptExtNotifyCloseScreenNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifyCloseScreenNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Value;
using DRADEVIO.OpenAPISDK.Util.Util;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_13.Convert
{
    /// <summary>
    /// NotifyCloseScreen変換クラス。
    /// </summary>
    /// <remarks>
    /// 機能別の-開発者.xlsm(DevX)からデバイス共通(CheX)の形式に変換を行う。
    /// </remarks>
    class EventNotifyCloseScreenParameter
    {
        /// <summary>
        /// Private so that no instance can be created; the conversion is static.
        /// </summary>
        private EventNotifyCloseScreenParameter()
        {
        }

        #region コンバートメソッド
        /// <summary>
        /// DevRptExtNotifyCloseScreenからRptNotifyCloseScreenへの変換
        /// </summary>
        /// <param name="input">DevRptExtNotifyCloseScreen</param>
        /// <returns>変換したRptNotifyCloseScreenを返します。</returns>
        public static RptNotifyCloseScreen ToReqSdkIF(Device.DevRptExtNotifyCloseScreen input)
        {
            // Input paths are on the left and output paths on the right; CloseInfo is the row
            // specific to this report, next to the application, device and user rows.
            string[,] namelist = new string[,]{
					{ "DevRptExtNotifyCloseScreen.ApplicationRegistration" , "RptNotifyCloseScreen.ApplicationRegistration" },
					{ "DevRptExtNotifyCloseScreen.DeviceInformation" , "RptNotifyCloseScreen.DeviceInformation" },
					{ "DevRptExtNotifyCloseScreen.User" , "RptNotifyCloseScreen.User" },
					{ "DevRptExtNotifyCloseScreen.CloseInfo" , "RptNotifyCloseScreen.CloseInfo" },
			};
            RptNotifyCloseScreen ret = new RptNotifyCloseScreen();
            // false matches the input-first column order of the table above.
            new CopyValue().CopyTo(false,namelist, input, ret);
            return ret;
        }
        #endregion
    }
}
