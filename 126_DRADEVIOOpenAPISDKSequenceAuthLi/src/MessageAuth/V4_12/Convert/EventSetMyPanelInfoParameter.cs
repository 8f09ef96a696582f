/*
 * Converts the set-my-panel-info exchange between the version 4.12 device messages and the SDK
 * types. ToReqSdkIF maps the common members, Langcode and MyPanelInfo into a new SDK request.
 * ToResMessage maps only Result back into a new device response. Both methods copy through
 * CopyValue.CopyTo using string tables of member paths.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetMyPanelInfoNS;
using msgDevReq = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtSetMyPanelInfoNS;
using msgDevRes = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevResExtSetMyPanelInfoNS;
using sdkRes = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResSetMyPanelInfoNS;


namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_12.Convert
{
    class EventSetMyPanelInfoParameter
    {
        private EventSetMyPanelInfoParameter(
            )
        {
        }

        public static ReqSetMyPanelInfo ToReqSdkIF(msgDevReq::DevReqExtSetMyPanelInfo input)
        {
            ReqSetMyPanelInfo output = new ReqSetMyPanelInfo();
            // MyPanelInfo is the member specific to this request. The other four rows are shared
            // with the other request converters.
            var maps = new string[,]
            {
                { "DevReqExtSetMyPanelInfo.ApplicationRegistration"  , "ReqSetMyPanelInfo.ApplicationRegistration"},
            { "DevReqExtSetMyPanelInfo.DeviceInformation"  , "ReqSetMyPanelInfo.DeviceInformation"},
            { "DevReqExtSetMyPanelInfo.User"  , "ReqSetMyPanelInfo.User"},
            { "DevReqExtSetMyPanelInfo.Langcode"  , "ReqSetMyPanelInfo.Langcode"},
            { "DevReqExtSetMyPanelInfo.MyPanelInfo"  , "ReqSetMyPanelInfo.MyPanelInfo"},

            };
            new CopyValue().CopyTo(false, maps, input, output);
            return output;
        }

        /// <summary>
        /// Builds the device response from Result alone.
        /// </summary>
        public static msgDevRes::DevResExtSetMyPanelInfo ToResMessage(sdkRes::ResSetMyPanelInfo input)
        {
            msgDevRes::DevResExtSetMyPanelInfo output = new msgDevRes::DevResExtSetMyPanelInfo();
            var maps = new string[,]
            {
                  { "DevResExtSetMyPanelInfo.Result","ResSetMyPanelInfo.Result"},
            };
            new CopyValue().CopyTo(true, maps, input, output);
            return output;
        }
    }


}
