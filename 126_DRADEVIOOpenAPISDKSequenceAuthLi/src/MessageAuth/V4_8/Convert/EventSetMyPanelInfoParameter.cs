/*
 * Converts the SetMyPanelInfo exchange. ToReqSdkIF maps the device request onto ReqSetMyPanelInfo,
 * and ToResMessage maps ResSetMyPanelInfo back to the device response. Both build a new target and
 * pass a table of property-name pairs to CopyValue.CopyTo.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevReqExtSetMyPanelInfoNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevResExtSetMyPanelInfoNS;
using ReqIF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetMyPanelInfoNS;
using ResIF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResSetMyPanelInfoNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_8.Convert
{
    class EventSetMyPanelInfoParameter
    {
        private EventSetMyPanelInfoParameter()
        {
        }

        public static ReqIF.ReqSetMyPanelInfo ToReqSdkIF( DevReqExtSetMyPanelInfo input )
        {
            // Five rows. MyPanelInfo is the data being set, together with registration, device
            // information, user and Langcode.
            string[,] svPropTable = new string[,]
            {
                {"DevReqExtSetMyPanelInfo.ApplicationRegistration", "ReqSetMyPanelInfo.ApplicationRegistration"},
                {"DevReqExtSetMyPanelInfo.DeviceInformation", "ReqSetMyPanelInfo.DeviceInformation"},
                {"DevReqExtSetMyPanelInfo.User", "ReqSetMyPanelInfo.User"},
                {"DevReqExtSetMyPanelInfo.Langcode", "ReqSetMyPanelInfo.Langcode"},
                {"DevReqExtSetMyPanelInfo.MyPanelInfo", "ReqSetMyPanelInfo.MyPanelInfo"},
            };

            ReqIF.ReqSetMyPanelInfo ret = new ReqIF.ReqSetMyPanelInfo();
            // The flag is false, with the device request as the input.
            new CopyValue().CopyTo( false, svPropTable, input, ret );
            return ret;
        }

        public static DevResExtSetMyPanelInfo ToResMessage( ResIF.ResSetMyPanelInfo input)
        {
            // Only Result is named for the device response.
            string[,] svPropTable = new string[,]
            {
                {"DevResExtSetMyPanelInfo.Result", "ResSetMyPanelInfo.Result"},
            };

            DevResExtSetMyPanelInfo ret = new DevResExtSetMyPanelInfo();
            // The flag is true, with the library response as the input.
            new CopyValue().CopyTo( true, svPropTable, input, ret );
            return ret;
        }
    }
}
