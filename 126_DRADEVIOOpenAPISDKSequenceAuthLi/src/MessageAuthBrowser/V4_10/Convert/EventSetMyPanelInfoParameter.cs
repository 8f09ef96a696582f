/*
 * Converts the my-panel save exchange in both directions. ToReqSdkIF copies the header fields,
 * Langcode and MyPanelInfo from the device-library request into a new ReqSetMyPanelInfo, passing
 * false. ToResMessage copies only Result from ResSetMyPanelInfo into a new device-library
 * response, passing true. As elsewhere in this namespace, the first column of each table names the
 * device-library type.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevReqExtSetMyPanelInfoNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevResExtSetMyPanelInfoNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetMyPanelInfoNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResSetMyPanelInfoNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_10.Convert
{    
    /// <summary>
    /// Applicationからのマイパネル設定保存連携 要求 アプリ → SDK
    /// </summary>
    internal class EventSetMyPanelInfoParameter
    {
        /// <summary>
        /// Private because only the static converters are meant to be called.
        /// </summary>
        private EventSetMyPanelInfoParameter()
        {

        }

        /// <summary>
        /// AppExt.SetMyPanelInfoからSeq.ReqSetMyPanelInfoに変換
        /// </summary>
        /// <param name="input">DevReqExtSetMyPanelInfo</param>
        /// <returns></returns>
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetMyPanelInfoNS.ReqSetMyPanelInfo ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevReqExtSetMyPanelInfoNS.DevReqExtSetMyPanelInfo input)
        {

            // MyPanelInfo is the only row specific to this message; the other four rows also
            // appear in the default-application request table.
            string[,] map =
            {
                {"DevReqExtSetMyPanelInfo.ApplicationRegistration", "ReqSetMyPanelInfo.ApplicationRegistration"},
                {"DevReqExtSetMyPanelInfo.DeviceInformation", "ReqSetMyPanelInfo.DeviceInformation"},
                {"DevReqExtSetMyPanelInfo.User","ReqSetMyPanelInfo.User"},
                {"DevReqExtSetMyPanelInfo.Langcode","ReqSetMyPanelInfo.Langcode"},
                {"DevReqExtSetMyPanelInfo.MyPanelInfo","ReqSetMyPanelInfo.MyPanelInfo"}
            };
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetMyPanelInfoNS.ReqSetMyPanelInfo output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetMyPanelInfoNS.ReqSetMyPanelInfo();
            CopyValue cv = new CopyValue();
            // This passes false because the input is the first-column type.
            cv.CopyTo(false, map, input, output);

            return output;
        }

        public static DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevResExtSetMyPanelInfoNS.DevResExtSetMyPanelInfo ToResMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResSetMyPanelInfoNS.ResSetMyPanelInfo input)
        {
            // Result is the single property returned to the device-library response.
            string[,] map =
            {
                {"DevResExtSetMyPanelInfo.Result", "ResSetMyPanelInfo.Result"}
            };
            DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevResExtSetMyPanelInfoNS.DevResExtSetMyPanelInfo output = new DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevResExtSetMyPanelInfoNS.DevResExtSetMyPanelInfo();
            CopyValue cv = new CopyValue();
            // This passes true because the input is the second-column type, matching the other
            // response converters.
            cv.CopyTo(true, map, input, output);
            
            return output;
        }        
    }
}
