/*
 * Converts a get-user-configuration exchange between device message types and SDK interface types.
 * ToReqSdkIF turns an incoming device request into an SDK request, and ToResMessage turns the SDK
 * response into an outgoing device response. Each method creates an empty target and has CopyValue
 * fill it from a two-column table of dotted member names.
 */
using DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevReqExtGetUserConfigurationNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevResExtGetUserConfigurationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserConfigurationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserConfigurationNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_6.Convert
{
    internal class EventGetUserConfigurationParameter
    {
        private EventGetUserConfigurationParameter()
        {
        }

        public static ReqGetUserConfiguration ToReqSdkIF(DevReqExtGetUserConfiguration input)
        {
            // Each row pairs a device-request member with the SDK-request member of the same name,
            // and the first column names the input type.
            string[,] copyNames = new string[4, 2] {
                {"DevReqExtGetUserConfiguration.ApplicationRegistration", "ReqGetUserConfiguration.ApplicationRegistration"},
                {"DevReqExtGetUserConfiguration.DeviceInformation", "ReqGetUserConfiguration.DeviceInformation"},
                {"DevReqExtGetUserConfiguration.User", "ReqGetUserConfiguration.User"},
                {"DevReqExtGetUserConfiguration.Track", "ReqGetUserConfiguration.Track"}
            };

            ReqGetUserConfiguration rc = new ReqGetUserConfiguration();
            // The flag is false here, where the input is named in the first column; ToResMessage
            // passes true with its input in the second column.
            new CopyValue().CopyTo(false, copyNames, input, rc);
            return rc;
        }

        public static DevResExtGetUserConfiguration ToResMessage(ResGetUserConfiguration input)
        {
            // The columns are reversed from ToReqSdkIF's table: the first names the output type
            // and the second names the input.
            string[,] copyNames = new string[3, 2] {
                {"DevResExtGetUserConfiguration.Result", "ResGetUserConfiguration.Result"},
                {"DevResExtGetUserConfiguration.DefaultApplicationInfo", "ResGetUserConfiguration.DefaultApplicationInfo"},
                {"DevResExtGetUserConfiguration.MyPanelInfo", "ResGetUserConfiguration.MyPanelInfo"}
            };

            DevResExtGetUserConfiguration rc = new DevResExtGetUserConfiguration();
            new CopyValue().CopyTo(true, copyNames, input, rc);
            return rc;
        }
    }
}
