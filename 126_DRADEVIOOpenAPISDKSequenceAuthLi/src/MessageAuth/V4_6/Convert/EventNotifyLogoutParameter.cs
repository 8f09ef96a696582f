/*
 * Converts a logout notification between device and SDK types. The request maps its registration,
 * device and user members, and the response carries back only the Result member.
 */
using DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevReqExtNotifyLogoutNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevResExtNotifyLogoutNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyLogoutNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyLogoutNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_6.Convert
{
    internal class EventNotifyLogoutParameter
    {
        private EventNotifyLogoutParameter()
        {
        }

        public static ReqNotifyLogout ToReqSdkIF(DevReqExtNotifyLogout input)
        {
            string[,] copyNames = new string[3, 2] {
                {"DevReqExtNotifyLogout.ApplicationRegistration", "ReqNotifyLogout.ApplicationRegistration"},
                {"DevReqExtNotifyLogout.DeviceInformation", "ReqNotifyLogout.DeviceInformation"},
                {"DevReqExtNotifyLogout.User", "ReqNotifyLogout.User"}
            };

            ReqNotifyLogout rc = new ReqNotifyLogout();
            new CopyValue().CopyTo(false, copyNames, input, rc);
            return rc;
        }

        public static DevResExtNotifyLogout ToResMessage(ResNotifyLogout input)
        {
            // This single-row table means the device response gets only Result from the SDK
            // response.
            string[,] copyNames = new string[1, 2] { { "DevResExtNotifyLogout.Result", "ResNotifyLogout.Result" } };

            DevResExtNotifyLogout rc = new DevResExtNotifyLogout();
            // The flag is true because the input is named in the second column.
            new CopyValue().CopyTo(true, copyNames, input, rc);
            return rc;
        }
    }
}
