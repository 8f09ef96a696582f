/*
 * Converts cost-center reset-screen requests and responses. ToReqSdkIF fills a
 * ReqGetCostCenterResetScreen from the ApplicationRegistration, DeviceInformation and User of a
 * DevReqExtGetCostCenterResetScreen. ToResMessage fills a DevResExtGetCostCenterResetScreen with
 * the Result and CostCenterResetScreenURL of a ResGetCostCenterResetScreen. Both build a name
 * table per call and pass it, with the input and a new output, to CopyValue.CopyTo.
 */
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtGetCostCenterResetScreenNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevReqExtGetCostCenterResetScreenNS;

using DevReqExtGetCostCenterResetScreen = DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevReqExtGetCostCenterResetScreenNS.DevReqExtGetCostCenterResetScreen;
using DevResExtGetCostCenterResetScreen = DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtGetCostCenterResetScreenNS.DevResExtGetCostCenterResetScreen;
using ReqGetCostCenterResetScreen = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetCostCenterResetScreenNS.ReqGetCostCenterResetScreen;
using ResGetCostCenterResetScreen = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetCostCenterResetScreenNS.ResGetCostCenterResetScreen;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_1.Convert
{
    class EventGetCostCenterResetScreenParameter
    {
        /// <summary>
        /// The private constructor prevents instances.
        /// </summary>
        private EventGetCostCenterResetScreenParameter()
        {
        }

        public static ReqGetCostCenterResetScreen ToReqSdkIF(DevReqExtGetCostCenterResetScreen input)
        {
            // Three rows; the message type is the input and sits in the first column.
            string[,] map = new string[,] {
                { "DevReqExtGetCostCenterResetScreen.ApplicationRegistration", "ReqGetCostCenterResetScreen.ApplicationRegistration" },
                { "DevReqExtGetCostCenterResetScreen.DeviceInformation", "ReqGetCostCenterResetScreen.DeviceInformation" },
                { "DevReqExtGetCostCenterResetScreen.User", "ReqGetCostCenterResetScreen.User" },

            };

            var output = new ReqGetCostCenterResetScreen();
            // false, as with every request-direction table whose first column names the input.
            new CopyValue().CopyTo(false, map, input, output);
            return output;
        }

        public static DevResExtGetCostCenterResetScreen ToResMessage(ResGetCostCenterResetScreen input)
        {
            // The SDK result is the input but stays in the second column; the message type named
            // first is the output.
            string[,] map = new string[,] {
                { "DevResExtGetCostCenterResetScreen.Result", "ResGetCostCenterResetScreen.Result" },
                { "DevResExtGetCostCenterResetScreen.CostCenterResetScreenURL", "ResGetCostCenterResetScreen.CostCenterResetScreenURL" },

            };

            var output = new DevResExtGetCostCenterResetScreen();
            // true matches the output-first layout of the table above.
            new CopyValue().CopyTo(true, map, input, output);
            return output;
        }
    }
}
