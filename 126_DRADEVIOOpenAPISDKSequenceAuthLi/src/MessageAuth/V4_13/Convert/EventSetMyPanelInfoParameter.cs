/*
 * Converts SetMyPanelInfo messages both ways. ToReqSdkIF maps the Device-aliased request onto
 * ReqSetMyPanelInfo. ToResMessage maps ResSetMyPanelInfo onto the DevResult-aliased response. Each
 * method creates an empty target and passes it to CopyValue.CopyTo with the input and a path-pair
 * table, then returns the target.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using Device = DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevReqExtSetMyPanelInfoNS;
using DevResult = DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevResExtSetMyPanelInfoNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetMyPanelInfoNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResSetMyPanelInfoNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Value;
using DRADEVIO.OpenAPISDK.Util.Util;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_13.Convert
{
    /// <summary>
    /// SetMyPanelInfo変換クラス。
    /// </summary>
    /// <remarks>
    /// 機能別の-開発者.xlsm(DevX)からデバイス共通(CheX)の形式に変換を行う。
    /// </remarks>
    class EventSetMyPanelInfoParameter
    {
        /// <summary>
        /// Private so that no instance can be created; both conversions are static.
        /// </summary>
        private EventSetMyPanelInfoParameter()
        {
        }

        #region コンバートメソッド
        /// <summary>
        /// DevReqExtSetMyPanelInfoからReqSetMyPanelInfoへの変換
        /// </summary>
        /// <param name="input">DevReqExtSetMyPanelInfo</param>
        /// <returns>変換したReqSetMyPanelInfoを返します。</returns>
        public static ReqSetMyPanelInfo ToReqSdkIF(Device.DevReqExtSetMyPanelInfo input)
        {
            // Five input-first rows. Langcode and MyPanelInfo follow the application, device and
            // user rows.
            string[,] namelist = new string[,]{
					{ "DevReqExtSetMyPanelInfo.ApplicationRegistration" , "ReqSetMyPanelInfo.ApplicationRegistration" },
					{ "DevReqExtSetMyPanelInfo.DeviceInformation" , "ReqSetMyPanelInfo.DeviceInformation" },
					{ "DevReqExtSetMyPanelInfo.User" , "ReqSetMyPanelInfo.User" },
					{ "DevReqExtSetMyPanelInfo.Langcode" , "ReqSetMyPanelInfo.Langcode" },
					{ "DevReqExtSetMyPanelInfo.MyPanelInfo" , "ReqSetMyPanelInfo.MyPanelInfo" },
			};
            ReqSetMyPanelInfo ret = new ReqSetMyPanelInfo();
            // false matches the input-first column order.
            new CopyValue().CopyTo(false, namelist, input, ret);
            return ret;
        }
        #endregion
        #region コンバートメソッド
        /// <summary>
        /// ResSetMyPanelInfoからDevResExtSetMyPanelInfoへの変換
        /// </summary>
        /// <param name="input">ResSetMyPanelInfo</param>
        /// <returns>変換したDevResExtSetMyPanelInfoを返します。</returns>
        public static DevResult.DevResExtSetMyPanelInfo ToResMessage(ResSetMyPanelInfo input)
        {
            // A single row carries Result, with the output type's path in the first column.
            string[,] namelist = new string[,]{
					{ "DevResExtSetMyPanelInfo.Result" , "ResSetMyPanelInfo.Result" },
			};
            DevResult.DevResExtSetMyPanelInfo ret = new DevResult.DevResExtSetMyPanelInfo();
            // true goes with the output-first order of this table.
            new CopyValue().CopyTo(true, namelist,input, ret);
            return ret;
        }
        #endregion
    }
}
