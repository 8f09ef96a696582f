/*
 * Converts NotifyScreenData messages both ways. The Device-aliased request becomes
 * ReqNotifyScreenData, and ResNotifyScreenData becomes the DevResult-aliased response. Both static
 * methods create an empty target and pass it to CopyValue.CopyTo with the input and a table of
 * property-path pairs. They then return the target. The class keeps no state.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using Device = DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevReqExtNotifyScreenDataNS;
using DevResult = DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevResExtNotifyScreenDataNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyScreenDataNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyScreenDataNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Value;
using DRADEVIO.OpenAPISDK.Util.Util;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_13.Convert
{
    /// <summary>
    /// NotifyScreenData変換クラス。
    /// </summary>
    /// <remarks>
    /// 機能別の-開発者.xlsm(DevX)からデバイス共通(CheX)の形式に変換を行う。
    /// </remarks>
    class EventNotifyScreenDataParameter
    {
        /// <summary>
        /// Private so that no instance can be created; both conversions are static.
        /// </summary>
        private EventNotifyScreenDataParameter()
        {
        }

        #region コンバートメソッド
        /// <summary>
        /// DevReqExtNotifyScreenDataからReqNotifyScreenDataへの変換
        /// </summary>
        /// <param name="input">DevReqExtNotifyScreenData</param>
        /// <returns>変換したReqNotifyScreenDataを返します。</returns>
        public static ReqNotifyScreenData ToReqSdkIF(Device.DevReqExtNotifyScreenData input)
        {
            // Five input-first rows. Unlike most request tables here, there is no User row;
            // Screen, ControlValueList and Langcode follow the application and device rows.
            string[,] namelist = new string[,]{
					{ "DevReqExtNotifyScreenData.ApplicationRegistration" , "ReqNotifyScreenData.ApplicationRegistration" },
					{ "DevReqExtNotifyScreenData.DeviceInformation" , "ReqNotifyScreenData.DeviceInformation" },
					{ "DevReqExtNotifyScreenData.Screen" , "ReqNotifyScreenData.Screen" },
					{ "DevReqExtNotifyScreenData.ControlValueList" , "ReqNotifyScreenData.ControlValueList" },
					{ "DevReqExtNotifyScreenData.Langcode" , "ReqNotifyScreenData.Langcode" },
			};
            ReqNotifyScreenData ret = new ReqNotifyScreenData();
            // false because the table's first column names the input type.
            new CopyValue().CopyTo(false, namelist, input, ret);
            return ret;
        }
        #endregion
        #region コンバートメソッド
        /// <summary>
        /// ResNotifyScreenDataからDevResExtNotifyScreenDataへの変換
        /// </summary>
        /// <param name="input">ResNotifyScreenData</param>
        /// <returns>変換したDevResExtNotifyScreenDataを返します。</returns>
        public static DevResult.DevResExtNotifyScreenData ToResMessage(ResNotifyScreenData input)
        {
            // A single row carries Result. Its first column names the output
            // DevResExtNotifyScreenData.
            string[,] namelist = new string[,]{
					{ "DevResExtNotifyScreenData.Result" , "ResNotifyScreenData.Result" },
			};
            DevResult.DevResExtNotifyScreenData ret = new DevResult.DevResExtNotifyScreenData();
            // true goes with this table's output-first order.
            new CopyValue().CopyTo(true, namelist,input, ret);
            return ret;
        }
        #endregion
    }
}
