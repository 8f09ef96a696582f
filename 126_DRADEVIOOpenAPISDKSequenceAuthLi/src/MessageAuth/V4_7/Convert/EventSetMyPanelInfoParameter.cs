/*
 * Converts the set-my-panel-info exchange. ToReqSdkIF turns a DevReqExtSetMyPanelInfo into a
 * ReqSetMyPanelInfo, and ToResMessage turns a ResSetMyPanelInfo into a DevResExtSetMyPanelInfo.
 * Both pass a property-name table and an empty output object to CopyValue.CopyTo.
 */
using System;
using DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtSetMyPanelInfoNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevResExtSetMyPanelInfoNS;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetMyPanelInfoNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResSetMyPanelInfoNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_7.Convert
{
    internal class EventSetMyPanelInfoParameter
    {
        private EventSetMyPanelInfoParameter()
        {

        }

        /// <summary>
        /// 引数のチェックを行いません
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static ReqSetMyPanelInfo ToReqSdkIF(DevReqExtSetMyPanelInfo input)
        {
            // MyPanelInfo carries the panel data to store; Langcode appears here as it does in the
            // screen-data and default-application requests.
            string[,] name = new string[,] {
                {"DevReqExtSetMyPanelInfo.ApplicationRegistration", "ReqSetMyPanelInfo.ApplicationRegistration"},
                {"DevReqExtSetMyPanelInfo.DeviceInformation", "ReqSetMyPanelInfo.DeviceInformation"},
                {"DevReqExtSetMyPanelInfo.User", "ReqSetMyPanelInfo.User"},
                {"DevReqExtSetMyPanelInfo.Langcode", "ReqSetMyPanelInfo.Langcode"},
                {"DevReqExtSetMyPanelInfo.MyPanelInfo", "ReqSetMyPanelInfo.MyPanelInfo"},
            };
            ReqSetMyPanelInfo output = new ReqSetMyPanelInfo();
            // false because the device message is the source.
            new MessageAuth.V4_7.Convert.CopyValue().CopyTo(false, name, input, output);

            return output;
        }

        /// <summary>
        /// 引数のチェックを行いません
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static DevResExtSetMyPanelInfo ToResMessage(ResSetMyPanelInfo input)
        {
            // Result is the only row, so only it is named for the response.
            string[,] name = new string[,] {
                {"DevResExtSetMyPanelInfo.Result", "ResSetMyPanelInfo.Result"},
            };
            DevResExtSetMyPanelInfo output = new DevResExtSetMyPanelInfo();
            // true for the interface-to-message direction.
            new MessageAuth.V4_7.Convert.CopyValue().CopyTo(true, name, input, output);

            return output;
        }
    }
}
