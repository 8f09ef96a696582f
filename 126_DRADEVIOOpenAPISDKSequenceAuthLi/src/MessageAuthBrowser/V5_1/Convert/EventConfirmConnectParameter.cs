/*
 * Converts confirm-connect data. ToReqSdkIF fills a ReqConfirmConnect from the
 * ApplicationRegistration and DeviceInformation of a DevReqExtConfirmConnect. ToResMessage fills a
 * DevResExtConfirmConnect with only the Result of a ResConfirmConnect. Both hand their table and a
 * new output object to CopyValue.CopyTo.
 */
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtConfirmConnectNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevReqExtConfirmConnectNS;

using DevReqExtConfirmConnect = DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevReqExtConfirmConnectNS.DevReqExtConfirmConnect;
using DevResExtConfirmConnect = DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtConfirmConnectNS.DevResExtConfirmConnect;
using ReqConfirmConnect = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqConfirmConnectNS.ReqConfirmConnect;
using ResConfirmConnect = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResConfirmConnectNS.ResConfirmConnect;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_1.Convert
{
    class EventConfirmConnectParameter
    {
        private EventConfirmConnectParameter()
        {
        }

        /// <summary>
        /// Builds the message response from the SDK result.
        /// </summary>
        public static DevResExtConfirmConnect ToResMessage(ResConfirmConnect input)
        {
            // A single-row table: the first column names the output message type and the second
            // the SDK input, which goes with the true flag below.
            string[,] map = new string[,] {
                { "DevResExtConfirmConnect.Result", "ResConfirmConnect.Result" },

            };

            var output = new DevResExtConfirmConnect();
            new CopyValue().CopyTo(true, map, input, output);
            return output;
        }

        /// <summary>
        /// Although it is declared after ToResMessage, this method is independent of it; their
        /// order in the class has no effect.
        /// </summary>
        public static ReqConfirmConnect ToReqSdkIF(DevReqExtConfirmConnect input)
        {
            string[,] map = new string[,] {
                { "DevReqExtConfirmConnect.ApplicationRegistration", "ReqConfirmConnect.ApplicationRegistration" },
                { "DevReqExtConfirmConnect.DeviceInformation", "ReqConfirmConnect.DeviceInformation" },

            };

            var output = new ReqConfirmConnect();
            new CopyValue().CopyTo(false, map, input, output);
            return output;
        }
    }
}
