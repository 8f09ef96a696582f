/*
 * Converts the GetUserConfiguration request from the Device-aliased message type into the sequence
 * library's ReqGetUserConfiguration, and converts the sequence library's response back into the
 * DevResult-aliased response type. Both static methods follow the same steps. Each builds a table
 * of property-path pairs, creates an empty target object, and hands the table, the input and the
 * target to CopyValue.CopyTo. It then returns the target. The class keeps no state, so the two
 * methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using Device = DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevReqExtGetUserConfigurationNS;
using DevResult = DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevResExtGetUserConfigurationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserConfigurationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserConfigurationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Value;
using DRADEVIO.OpenAPISDK.Util.Util;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_13.Convert
{
    /// <summary>
    /// GetUserConfiguration変換クラス。
    /// </summary>
    /// <remarks>
    /// 機能別の-開発者.xlsm(DevX)からデバイス共通(CheX)の形式に変換を行う。
    /// </remarks>
    class EventGetUserConfigurationParameter
    {
        /// <summary>
        /// Private so that no instance can be created; both conversions are static and need none.
        /// </summary>
        private EventGetUserConfigurationParameter()
        {
        }

        #region コンバートメソッド
        /// <summary>
        /// DevReqExtGetUserConfigurationからReqGetUserConfigurationへの変換
        /// </summary>
        /// <param name="input">DevReqExtGetUserConfiguration</param>
        /// <returns>変換したReqGetUserConfigurationを返します。</returns>
        public static ReqGetUserConfiguration ToReqSdkIF(Device.DevReqExtGetUserConfiguration input)
        {
            // Each row pairs a path on the incoming DevReqExt type with the same-named path on
            // ReqGetUserConfiguration. Only ApplicationRegistration, DeviceInformation, User and
            // Track are named, so any new property needs its own row here.
            string[,] namelist = new string[,]{
					{ "DevReqExtGetUserConfiguration.ApplicationRegistration" , "ReqGetUserConfiguration.ApplicationRegistration" },
					{ "DevReqExtGetUserConfiguration.DeviceInformation" , "ReqGetUserConfiguration.DeviceInformation" },
					{ "DevReqExtGetUserConfiguration.User" , "ReqGetUserConfiguration.User" },
					{ "DevReqExtGetUserConfiguration.Track" , "ReqGetUserConfiguration.Track" },
			};
            ReqGetUserConfiguration ret = new ReqGetUserConfiguration();
            // The false flag goes with a table whose first column names the input type;
            // ToResMessage below passes true, and its first column names the output type.
            new CopyValue().CopyTo(false, namelist, input, ret);
            return ret;
        }
        #endregion
        #region コンバートメソッド
        /// <summary>
        /// ResGetUserConfigurationからDevResExtGetUserConfigurationへの変換
        /// </summary>
        /// <param name="input">ResGetUserConfiguration</param>
        /// <returns>変換したDevResExtGetUserConfigurationを返します。</returns>
        public static DevResult.DevResExtGetUserConfiguration ToResMessage(ResGetUserConfiguration input)
        {
            // The column order is reversed from the request table: the first column names the
            // output DevResExtGetUserConfiguration and the second names the input
            // ResGetUserConfiguration.
            string[,] namelist = new string[,]{
					{ "DevResExtGetUserConfiguration.Result" , "ResGetUserConfiguration.Result" },
					{ "DevResExtGetUserConfiguration.DefaultApplicationInfo" , "ResGetUserConfiguration.DefaultApplicationInfo" },
					{ "DevResExtGetUserConfiguration.MyPanelInfo" , "ResGetUserConfiguration.MyPanelInfo" },
			};
            DevResult.DevResExtGetUserConfiguration ret = new DevResult.DevResExtGetUserConfiguration();
            // true matches this table's column order, where the output type comes first.
            new CopyValue().CopyTo(true, namelist,input, ret);
            return ret;
        }
        #endregion
    }
}
