/*
 * Turns a close-screen report from the device message types into the SDK report type by copying
 * the listed members into a new object with CopyValue.
 */
using DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevRptExtNotifyCloseScreenNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifyCloseScreenNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_6.Convert
{
    internal class EventNotifyCloseScreenParameter
    {
        private EventNotifyCloseScreenParameter()
        {
        }

        public static RptNotifyCloseScreen ToReqSdkIF(DevRptExtNotifyCloseScreen input)
        {
            // No reverse conversion exists here, because a report only has this one direction.
            string[,] copyNames = new string[4, 2] {
                {"DevRptExtNotifyCloseScreen.ApplicationRegistration", "RptNotifyCloseScreen.ApplicationRegistration"},
                {"DevRptExtNotifyCloseScreen.DeviceInformation", "RptNotifyCloseScreen.DeviceInformation"},
                {"DevRptExtNotifyCloseScreen.User", "RptNotifyCloseScreen.User"},
                {"DevRptExtNotifyCloseScreen.CloseInfo", "RptNotifyCloseScreen.CloseInfo"}
            };

            RptNotifyCloseScreen rc = new RptNotifyCloseScreen();
            new CopyValue().CopyTo(false, copyNames, input, rc);
            return rc;
        }
    }
}
