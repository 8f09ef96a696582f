/*
 * Maps DeviceInformation and ProcessResultInfo from a DevRptExtClearUserPropertiesResult onto a
 * new RptClearUserPropertiesResult by naming both pairs in a table passed to CopyValue.CopyTo.
 */
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevRptExtClearUserPropertiesResultNS;

using DevRptExtClearUserPropertiesResult = DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevRptExtClearUserPropertiesResultNS.DevRptExtClearUserPropertiesResult;
using RptClearUserPropertiesResult = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.RptClearUserPropertiesResult;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_1.Convert
{
    class EventClearUserPropertiesResultParameter
    {
        private EventClearUserPropertiesResultParameter()
        {
        }

        public static RptClearUserPropertiesResult ToReqSdkIF(DevRptExtClearUserPropertiesResult input)
        {
            // Only two rows are listed. Any further property would need its own "Type.Property"
            // row in this same form.
            string[,] map = new string[,] {
                { "DevRptExtClearUserPropertiesResult.DeviceInformation", "RptClearUserPropertiesResult.DeviceInformation" },
                { "DevRptExtClearUserPropertiesResult.ProcessResultInfo", "RptClearUserPropertiesResult.ProcessResultInfo" },
            };

            var output = new RptClearUserPropertiesResult();
            // false matches this table's layout, where the first column names the input.
            new CopyValue().CopyTo(false, map, input, output);
            return output;
        }
    }
}
