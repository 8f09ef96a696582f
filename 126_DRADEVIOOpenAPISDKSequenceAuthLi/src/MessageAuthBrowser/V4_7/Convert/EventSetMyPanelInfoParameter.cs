/*
 * Converts my-panel information setting data. ToReqSdkIF maps the message-library request into the
 * SequenceAuthLibrary request, and ToResMessage maps the library response back into the
 * message-library response. Each method creates a new target and describes the members to transfer
 * as a two-column table of dotted names. It then passes the flag, the table, the input and the
 * target to CopyValue.CopyTo.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_7Library.IF.DevResExtSetMyPanelInfoNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResSetMyPanelInfoNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_7Library.IF.DevReqExtSetMyPanelInfoNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetMyPanelInfoNS;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_7.Convert
{
    /// <summary>
    /// マイパネル情報設定 1.11
    /// マイパネル情報設定 3.5
    /// </summary>
    internal class EventSetMyPanelInfoParameter
    {
        /// <summary>
        /// 隠しコンストラクタ
        /// </summary>
        private EventSetMyPanelInfoParameter() { }

        /// <summary>
        /// DevReqExtSetMyPanelInfoからReqSetMyPanelInfoへの変換
        /// </summary>
        /// <param name="input">DevReqExtSetMyPanelInfo</param>
        /// <returns>ReqSetMyPanelInfo</returns>
        public static ReqSetMyPanelInfo ToReqSdkIF(DevReqExtSetMyPanelInfo input)
        {
            // Five pairs, the last being MyPanelInfo. The names are string literals, so renaming a
            // member on either type does not update this table and the compiler cannot flag the
            // mismatch.
            string[,] CopyTarget = new string[, ]{
                {"DevReqExtSetMyPanelInfo.ApplicationRegistration","ReqSetMyPanelInfo.ApplicationRegistration"}, 
                {"DevReqExtSetMyPanelInfo.DeviceInformation","ReqSetMyPanelInfo.DeviceInformation"}, 
                {"DevReqExtSetMyPanelInfo.User","ReqSetMyPanelInfo.User"}, 
                {"DevReqExtSetMyPanelInfo.Langcode","ReqSetMyPanelInfo.Langcode"}, 
                {"DevReqExtSetMyPanelInfo.MyPanelInfo","ReqSetMyPanelInfo.MyPanelInfo"}
            };
            ReqSetMyPanelInfo i = new ReqSetMyPanelInfo();
            CopyValue Convert = new CopyValue();
            // Passes false, matching the other conversions whose input is the message-library
            // type.
            Convert.CopyTo(false, CopyTarget, input, i);
            return i;
        }

        /// <summary>
        /// ResSetMyPanelInfoからDevResExtSetMyPanelInfoへの変換
        /// </summary>
        /// <param name="input">ResSetMyPanelInfo</param>
        /// <returns>DevResExtSetMyPanelInfo</returns>
        public static DevResExtSetMyPanelInfo ToResMessage(ResSetMyPanelInfo input)
        {
            // Only Result is named for this response.
            string[,] CopyTarget = new string[, ]{
                {"DevResExtSetMyPanelInfo.Result","ResSetMyPanelInfo.Result"}
            };
            DevResExtSetMyPanelInfo o = new DevResExtSetMyPanelInfo();
            CopyValue Convert = new CopyValue();
            // Passes true, matching the other conversions whose output is the message-library
            // type.
            Convert.CopyTo(true, CopyTarget, input, o);
            return o;
        }
    }
}
