/*
 * Converts set-my-panel-info messages between device and SDK types. The request side copies
 * registration, device, user, language and panel info members, and the response side copies only
 * Result. CopyValue performs each copy from the given table.
 */
using DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevReqExtSetMyPanelInfoNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevResExtSetMyPanelInfoNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetMyPanelInfoNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResSetMyPanelInfoNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_6.Convert
{
    internal class EventSetMyPanelInfoParameter
    {
        private EventSetMyPanelInfoParameter()
        {
        }

        public static ReqSetMyPanelInfo ToReqSdkIF(DevReqExtSetMyPanelInfo input)
        {
            // Here the input is named in the first column, which goes with the false flag passed
            // below.
            string[,] copyNames = new string[5, 2] { 
                {"DevReqExtSetMyPanelInfo.ApplicationRegistration", "ReqSetMyPanelInfo.ApplicationRegistration"},
                {"DevReqExtSetMyPanelInfo.DeviceInformation", "ReqSetMyPanelInfo.DeviceInformation"},
                {"DevReqExtSetMyPanelInfo.User", "ReqSetMyPanelInfo.User"},
                {"DevReqExtSetMyPanelInfo.Langcode", "ReqSetMyPanelInfo.Langcode"},
                {"DevReqExtSetMyPanelInfo.MyPanelInfo", "ReqSetMyPanelInfo.MyPanelInfo"} 
            };

            ReqSetMyPanelInfo rc = new ReqSetMyPanelInfo();
            new CopyValue().CopyTo(false, copyNames, input, rc);
            return rc;
        }

        public static DevResExtSetMyPanelInfo ToResMessage(ResSetMyPanelInfo input)
        {
            // Result is the only member returned to the device.
            string[,] copyNames = new string[1,2] { { "DevResExtSetMyPanelInfo.Result", "ResSetMyPanelInfo.Result" } };

            DevResExtSetMyPanelInfo rc = new DevResExtSetMyPanelInfo();
            new CopyValue().CopyTo(true, copyNames, input, rc);
            return rc;
        }
    }
}
