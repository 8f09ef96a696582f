/*
 * Converts NotifyLogout messages both ways. ToReqSdkIF maps the Device-aliased request onto
 * ReqNotifyLogout. ToResMessage maps ResNotifyLogout onto the DevResult-aliased response. Each
 * method builds a property-path table, creates an empty target, lets CopyValue.CopyTo fill it from
 * the input, and returns it. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using Device = DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevReqExtNotifyLogoutNS;
using DevResult = DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevResExtNotifyLogoutNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyLogoutNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyLogoutNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Value;
using DRADEVIO.OpenAPISDK.Util.Util;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_13.Convert
{
    /// <summary>
    /// NotifyLogout変換クラス。
    /// </summary>
    /// <remarks>
    /// 機能別の-開発者.xlsm(DevX)からデバイス共通(CheX)の形式に変換を行う。
    /// </remarks>
    class EventNotifyLogoutParameter
    {
        /// <summary>
        /// Private so that no instance can be created; both conversions are static.
        /// </summary>
        private EventNotifyLogoutParameter()
        {
        }

        #region コンバートメソッド
        /// <summary>
        /// DevReqExtNotifyLogoutからReqNotifyLogoutへの変換
        /// </summary>
        /// <param name="input">DevReqExtNotifyLogout</param>
        /// <returns>変換したReqNotifyLogoutを返します。</returns>
        public static ReqNotifyLogout ToReqSdkIF(Device.DevReqExtNotifyLogout input)
        {
            // Three rows, input paths first: ApplicationRegistration, DeviceInformation and User.
            string[,] namelist = new string[,]{
					{ "DevReqExtNotifyLogout.ApplicationRegistration" , "ReqNotifyLogout.ApplicationRegistration" },
					{ "DevReqExtNotifyLogout.DeviceInformation" , "ReqNotifyLogout.DeviceInformation" },
					{ "DevReqExtNotifyLogout.User" , "ReqNotifyLogout.User" },
			};
            ReqNotifyLogout ret = new ReqNotifyLogout();
            // false goes with the input-first order of this table.
            new CopyValue().CopyTo(false, namelist, input, ret);
            return ret;
        }
        #endregion
        #region コンバートメソッド
        /// <summary>
        /// ResNotifyLogoutからDevResExtNotifyLogoutへの変換
        /// </summary>
        /// <param name="input">ResNotifyLogout</param>
        /// <returns>変換したDevResExtNotifyLogoutを返します。</returns>
        public static DevResult.DevResExtNotifyLogout ToResMessage(ResNotifyLogout input)
        {
            // A single row carries Result; the first column names the output type.
            string[,] namelist = new string[,]{
					{ "DevResExtNotifyLogout.Result" , "ResNotifyLogout.Result" },
			};
            DevResult.DevResExtNotifyLogout ret = new DevResult.DevResExtNotifyLogout();
            // true goes with the output-first column order of the response table.
            new CopyValue().CopyTo(true, namelist,input, ret);
            return ret;
        }
        #endregion
    }
}
