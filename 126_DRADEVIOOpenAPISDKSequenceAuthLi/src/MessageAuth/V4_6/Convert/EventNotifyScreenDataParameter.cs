/*
 * Converts notify-screen-data messages between device and SDK types. The request side copies
 * screen, control-value and language members into an SDK request, and the response side copies
 * only Result back into a device response. CopyValue does the member-by-member work.
 */
using DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevReqExtNotifyScreenDataNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevResExtNotifyScreenDataNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyScreenDataNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyScreenDataNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_6.Convert
{
    internal class EventNotifyScreenDataParameter
    {
        private EventNotifyScreenDataParameter()
        {
        }

        public static ReqNotifyScreenData ToReqSdkIF(DevReqExtNotifyScreenData input)
        {
            // Unlike most request tables in these converters, this one has no User row.
            string[,] copyNames = new string[5, 2] {
                {"DevReqExtNotifyScreenData.ApplicationRegistration", "ReqNotifyScreenData.ApplicationRegistration"},
                {"DevReqExtNotifyScreenData.DeviceInformation", "ReqNotifyScreenData.DeviceInformation"},
                {"DevReqExtNotifyScreenData.Screen", "ReqNotifyScreenData.Screen"},
                {"DevReqExtNotifyScreenData.ControlValueList", "ReqNotifyScreenData.ControlValueList"},
                {"DevReqExtNotifyScreenData.Langcode", "ReqNotifyScreenData.Langcode"}
            };

            ReqNotifyScreenData rc = new ReqNotifyScreenData();
            new CopyValue().CopyTo(false, copyNames, input, rc);
            return rc;
        }

        public static DevResExtNotifyScreenData ToResMessage(ResNotifyScreenData input)
        {
            // This one-row table maps only Result.
            string[,] copyNames = new string[1, 2] { { "DevResExtNotifyScreenData.Result", "ResNotifyScreenData.Result" } };

            DevResExtNotifyScreenData rc = new DevResExtNotifyScreenData();
            new CopyValue().CopyTo(true, copyNames, input, rc);
            return rc;
        }
    }
}
