/*
 * Converts the set-my-panel-info exchange between the MessageAuth 4.5 device types and the
 * SequenceAuth interface types. ToReqSdkIF maps the device request into ReqSetMyPanelInfo, and
 * ToResMessage maps ResSetMyPanelInfo back into DevResExtSetMyPanelInfo. Both create a new result
 * and fill it through CopyValue.CopyTo with a member-name table.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_5.Convert
{
    using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtSetMyPanelInfoNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetMyPanelInfoNS;
    using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtSetMyPanelInfoNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResSetMyPanelInfoNS;
    internal class EventSetMyPanelInfoParameter
    {
        /// <summary>
        /// プライベートコンストラクタ<BR/>
        /// </summary>
        private EventSetMyPanelInfoParameter()
        {
        }

        /// <summary>
        /// 要求［V3.5:ToReqSdkIF］
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static ReqSetMyPanelInfo ToReqSdkIF(DevReqExtSetMyPanelInfo input)
        {
            // MyPanelInfo and Langcode join the shared registration, device and user entries. The
            // first column names the input.
            string[,] copyList =
            {
                { "DevReqExtSetMyPanelInfo.ApplicationRegistration", "ReqSetMyPanelInfo.ApplicationRegistration" },
                { "DevReqExtSetMyPanelInfo.DeviceInformation", "ReqSetMyPanelInfo.DeviceInformation" },
                { "DevReqExtSetMyPanelInfo.User", "ReqSetMyPanelInfo.User" },
                { "DevReqExtSetMyPanelInfo.Langcode", "ReqSetMyPanelInfo.Langcode" },
                { "DevReqExtSetMyPanelInfo.MyPanelInfo", "ReqSetMyPanelInfo.MyPanelInfo" },
            };

            ReqSetMyPanelInfo res = new ReqSetMyPanelInfo();
            // False, because the input is the MessageAuth type.
            new CopyValue().CopyTo(false, copyList, input, res);

            return (res);
        }
        /// <summary>
        /// 応答［V3.5:ToResMessage］
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static DevResExtSetMyPanelInfo ToResMessage(ResSetMyPanelInfo input)
        {
            // Result is the only name passed for this response.
            string[,] copyList =
            {
                { "DevResExtSetMyPanelInfo.Result", "ResSetMyPanelInfo.Result" },
            };

            DevResExtSetMyPanelInfo res = new DevResExtSetMyPanelInfo();
            // True, because the result is the MessageAuth type.
            new CopyValue().CopyTo(true, copyList, input, res);

            return (res);

        }
    }
}
