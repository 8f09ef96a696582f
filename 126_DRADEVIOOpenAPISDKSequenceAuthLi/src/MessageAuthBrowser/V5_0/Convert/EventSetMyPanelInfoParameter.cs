/*
 * Converts the set-my-panel-info exchange. ToReqSdkIF maps a DevReqExtSetMyPanelInfo request onto
 * a ReqSetMyPanelInfo, and ToResMessage maps a ResSetMyPanelInfo result onto a
 * DevResExtSetMyPanelInfo reply. Both hand a member-path table, the input and a new target to
 * CopyValue.CopyTo.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_0.Convert
{
    #region DevReqExtSetMyPanelInfo

    internal class EventSetMyPanelInfoParameter
    {
        /// <summary>
        /// private的なデフォルトコンストラクタ
        /// </summary>
        private EventSetMyPanelInfoParameter() { }

        public static IF.ReqSetMyPanelInfoNS.ReqSetMyPanelInfo ToReqSdkIF(MessageAuthBrowser5_0Library.IF.DevReqExtSetMyPanelInfoNS.DevReqExtSetMyPanelInfo input)
        {
            // Five pairs, with MyPanelInfo and Langcode beside the common registration, device and
            // user entries.
            string[,] names = new string[,]{
                {"DevReqExtSetMyPanelInfo.ApplicationRegistration", "ReqSetMyPanelInfo.ApplicationRegistration"}
                ,{"DevReqExtSetMyPanelInfo.DeviceInformation", "ReqSetMyPanelInfo.DeviceInformation"}
                ,{"DevReqExtSetMyPanelInfo.User", "ReqSetMyPanelInfo.User"}
                ,{"DevReqExtSetMyPanelInfo.Langcode", "ReqSetMyPanelInfo.Langcode"}
                ,{"DevReqExtSetMyPanelInfo.MyPanelInfo", "ReqSetMyPanelInfo.MyPanelInfo"}
            };
            // 処理記述
            IF.ReqSetMyPanelInfoNS.ReqSetMyPanelInfo output = new IF.ReqSetMyPanelInfoNS.ReqSetMyPanelInfo();
            // False is passed because the target is the SDK request type.
            new CopyValue().CopyTo(false, names, input, output);
            return output;
        }

        public static MessageAuthBrowser5_0Library.IF.DevResExtSetMyPanelInfoNS.DevResExtSetMyPanelInfo ToResMessage(IF.ResSetMyPanelInfoNS.ResSetMyPanelInfo input)
        {
            // Only Result is returned to the message side.
            string[,] names = new string[,]{
                {"DevResExtSetMyPanelInfo.Result", "ResSetMyPanelInfo.Result"}
            };
            // 処理記述
            MessageAuthBrowser5_0Library.IF.DevResExtSetMyPanelInfoNS.DevResExtSetMyPanelInfo output
                = new MessageAuthBrowser5_0Library.IF.DevResExtSetMyPanelInfoNS.DevResExtSetMyPanelInfo();
            // True is passed because the target is the message type.
            new CopyValue().CopyTo(true, names, input, output);
            return output;
        }
    }
    #endregion
}
