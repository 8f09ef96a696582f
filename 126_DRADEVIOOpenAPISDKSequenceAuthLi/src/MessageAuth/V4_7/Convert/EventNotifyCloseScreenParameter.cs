/*
 * Converts a DevRptExtNotifyCloseScreen report from the device into an RptNotifyCloseScreen
 * interface object. It does this by passing a table of property-name pairs, with a fresh output
 * object, to CopyValue.CopyTo; only this one direction is converted.
 */
using DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevRptExtNotifyCloseScreenNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifyCloseScreenNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_7.Convert
{
    internal class EventNotifyCloseScreenParameter
    {
        private EventNotifyCloseScreenParameter()
        {

        }

        /// <summary>
        /// 引数のチェックを行いません
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static RptNotifyCloseScreen ToReqSdkIF(DevRptExtNotifyCloseScreen input)
        {
            // The left column names the device report and the right column the interface type. Of
            // the four rows, only CloseInfo is particular to this report.
            string[,] name = new string[,] {
                {"DevRptExtNotifyCloseScreen.ApplicationRegistration", "RptNotifyCloseScreen.ApplicationRegistration"},
                {"DevRptExtNotifyCloseScreen.DeviceInformation", "RptNotifyCloseScreen.DeviceInformation"},
                {"DevRptExtNotifyCloseScreen.User", "RptNotifyCloseScreen.User"},
                {"DevRptExtNotifyCloseScreen.CloseInfo", "RptNotifyCloseScreen.CloseInfo"},
            };
            RptNotifyCloseScreen output = new RptNotifyCloseScreen();
            // false matches every other message-to-interface ToReqSdkIF conversion in this folder.
            new MessageAuth.V4_7.Convert.CopyValue().CopyTo(false, name, input, output);

            return output;
        }
    }
}
