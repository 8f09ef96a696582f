/*
 * Converts a logout notification report from the Device-aliased message type into the sequence
 * library's RptLogoutNotification. The single static method lists four matching property paths and
 * creates an empty report. It passes the table, the input and the report to CopyValue.CopyTo with
 * the flag false, then returns the report.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using Device = DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevRptExtLogoutNotificationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptLogoutNotificationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Value;
using DRADEVIO.OpenAPISDK.Util.Util;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_13.Convert
{
    /// <summary>
    /// LogoutNotification変換クラス。
    /// </summary>
    /// <remarks>
    /// 機能別の-開発者.xlsm(DevX)からデバイス共通(CheX)の形式に変換を行う。
    /// </remarks>
    class EventLogoutNotificationParameter
    {
        /// <summary>
        /// Private so that no instance can be created; the conversion is static.
        /// </summary>
        private EventLogoutNotificationParameter()
        {
        }

        #region コンバートメソッド
        /// <summary>
        /// DevRptExtLogoutNotificationからRptLogoutNotificationへの変換
        /// </summary>
        /// <param name="input">DevRptExtLogoutNotification</param>
        /// <returns>変換したRptLogoutNotificationを返します。</returns>
        public static RptLogoutNotification ToReqSdkIF(Device.DevRptExtLogoutNotification input)
        {
            // The first column names the input type and the second names the output; LogoutMethod
            // is the only row beyond the application, device and user rows.
            string[,] namelist = new string[,]{
					{ "DevRptExtLogoutNotification.ApplicationRegistration" , "RptLogoutNotification.ApplicationRegistration" },
					{ "DevRptExtLogoutNotification.DeviceInformation" , "RptLogoutNotification.DeviceInformation" },
					{ "DevRptExtLogoutNotification.User" , "RptLogoutNotification.User" },
					{ "DevRptExtLogoutNotification.LogoutMethod" , "RptLogoutNotification.LogoutMethod" },
			};
            RptLogoutNotification ret = new RptLogoutNotification();
            // false is passed because the first column of the table names the input type.
            new CopyValue().CopyTo(false,namelist, input, ret);
            return ret;
        }
        #endregion
    }
}
