/*
 * Converts SetDefaultApplication messages both ways. The Device-aliased request becomes
 * ReqSetDefaultApplication, and ResSetDefaultApplication becomes the DevResult-aliased response.
 * Each static method fills a fresh target through CopyValue.CopyTo, guided by a table of
 * property-path pairs, and returns it. No state is shared between the two methods.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using Device = DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevReqExtSetDefaultApplicationNS;
using DevResult = DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevResExtSetDefaultApplicationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetDefaultApplicationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResSetDefaultApplicationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Value;
using DRADEVIO.OpenAPISDK.Util.Util;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_13.Convert
{
    /// <summary>
    /// SetDefaultApplication変換クラス。
    /// </summary>
    /// <remarks>
    /// 機能別の-開発者.xlsm(DevX)からデバイス共通(CheX)の形式に変換を行う。
    /// </remarks>
    class EventSetDefaultApplicationParameter
    {
        /// <summary>
        /// Private so that no instance can be created; both conversions are static.
        /// </summary>
        private EventSetDefaultApplicationParameter()
        {
        }

        #region コンバートメソッド
        /// <summary>
        /// DevReqExtSetDefaultApplicationからReqSetDefaultApplicationへの変換
        /// </summary>
        /// <param name="input">DevReqExtSetDefaultApplication</param>
        /// <returns>変換したReqSetDefaultApplicationを返します。</returns>
        public static ReqSetDefaultApplication ToReqSdkIF(Device.DevReqExtSetDefaultApplication input)
        {
            // Six input-first rows. DefaultApplicationInfo, Track and Langcode follow the
            // application, device and user rows.
            string[,] namelist = new string[,]{
					{ "DevReqExtSetDefaultApplication.ApplicationRegistration" , "ReqSetDefaultApplication.ApplicationRegistration" },
					{ "DevReqExtSetDefaultApplication.DeviceInformation" , "ReqSetDefaultApplication.DeviceInformation" },
					{ "DevReqExtSetDefaultApplication.User" , "ReqSetDefaultApplication.User" },
					{ "DevReqExtSetDefaultApplication.DefaultApplicationInfo" , "ReqSetDefaultApplication.DefaultApplicationInfo" },
					{ "DevReqExtSetDefaultApplication.Track" , "ReqSetDefaultApplication.Track" },
					{ "DevReqExtSetDefaultApplication.Langcode" , "ReqSetDefaultApplication.Langcode" },
			};
            ReqSetDefaultApplication ret = new ReqSetDefaultApplication();
            // false because the first column names the input type.
            new CopyValue().CopyTo(false, namelist, input, ret);
            return ret;
        }
        #endregion
        #region コンバートメソッド
        /// <summary>
        /// ResSetDefaultApplicationからDevResExtSetDefaultApplicationへの変換
        /// </summary>
        /// <param name="input">ResSetDefaultApplication</param>
        /// <returns>変換したDevResExtSetDefaultApplicationを返します。</returns>
        public static DevResult.DevResExtSetDefaultApplication ToResMessage(ResSetDefaultApplication input)
        {
            // The output type is in the first column. Result and Message are the only properties
            // named, so a new response field needs a row here.
            string[,] namelist = new string[,]{
					{ "DevResExtSetDefaultApplication.Result" , "ResSetDefaultApplication.Result" },
					{ "DevResExtSetDefaultApplication.Message" , "ResSetDefaultApplication.Message" },
			};
            DevResult.DevResExtSetDefaultApplication ret = new DevResult.DevResExtSetDefaultApplication();
            // true goes with the output-first order of this table.
            new CopyValue().CopyTo(true, namelist,input, ret);
            return ret;
        }
        #endregion
    }
}
