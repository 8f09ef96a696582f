/*
 * Converts set-my-panel-info messages between the browser-library and sequence-auth types.
 * ToReqSdkIF passes the identity properties, Langcode and MyPanelInfo of an incoming request into
 * the sequence-auth request. ToResMessage passes only Result back into the browser-library
 * response. Each call builds its own table, output and CopyValue.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtSetMyPanelInfoNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevResExtSetMyPanelInfoNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetMyPanelInfoNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResSetMyPanelInfoNS;


namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_2.Convert
{
    /// <summary>
    /// [@ ToReqSdkIF, ToResMessage を定義するクラス @]
    /// </summary>
	internal class EventSetMyPanelInfoParameter
    {
		
		/// <summary>
		/// Private, so the class serves only its static conversions.
		/// </summary>
		private EventSetMyPanelInfoParameter() 
        {
        }

        /// <summary>
        /// [@ DevReqExtSetMyPanelInfoからReqSetMyPanelInfoへ変換 @]
        /// </summary>
        /// <param name="input">入力値</param>
        /// <returns>出力値</returns>
        public static ReqSetMyPanelInfo ToReqSdkIF(DevReqExtSetMyPanelInfo input)
        {

            // Input type first, output type second. MyPanelInfo is the payload, and the other four
            // rows are context.
            string[,] array = new string[,]
                {
                    { "DevReqExtSetMyPanelInfo.ApplicationRegistration", "ReqSetMyPanelInfo.ApplicationRegistration" }
                    ,{ "DevReqExtSetMyPanelInfo.DeviceInformation", "ReqSetMyPanelInfo.DeviceInformation" }
                    ,{ "DevReqExtSetMyPanelInfo.User", "ReqSetMyPanelInfo.User" }
                    ,{ "DevReqExtSetMyPanelInfo.Langcode", "ReqSetMyPanelInfo.Langcode" }
                    ,{ "DevReqExtSetMyPanelInfo.MyPanelInfo", "ReqSetMyPanelInfo.MyPanelInfo" }
                };
            var output = new ReqSetMyPanelInfo();
            var copier = new CopyValue();
            copier.CopyTo(false, array, input, output);
            return output;
        }


        /// <summary>
        /// [@ ResSetMyPanelInfoからDevResExtSetMyPanelInfoへ変換 @]
        /// </summary>
        /// <param name="input">入力値</param>
        /// <returns>出力値</returns>
        public static DevResExtSetMyPanelInfo ToResMessage(ResSetMyPanelInfo input)
        {
            // Only Result is named, in output-first order matching the true flag below.
            string[,] array = new string[,]
                {
                    { "DevResExtSetMyPanelInfo.Result", "ResSetMyPanelInfo.Result" }
                };
            var output = new DevResExtSetMyPanelInfo();
            var copier = new CopyValue();
            copier.CopyTo(true, array, input, output);
            return output;
        }
    }
}
