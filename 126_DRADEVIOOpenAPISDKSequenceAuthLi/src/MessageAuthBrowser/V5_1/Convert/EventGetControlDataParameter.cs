/*
 * Converts control-data requests and responses. ToReqSdkIF fills a ReqGetControlData from four
 * properties of a DevReqExtGetControlData. ToResMessage fills a DevResExtGetControlData with the
 * Result and SelectionData of a ResGetControlData. Both build a string table of matching property
 * names on each call and pass it to CopyValue.CopyTo, using false for the request and true for the
 * response.
 */
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtGetControlDataNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevReqExtGetControlDataNS;

using DevReqExtGetControlData = DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevReqExtGetControlDataNS.DevReqExtGetControlData;
using DevResExtGetControlData = DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtGetControlDataNS.DevResExtGetControlData;
using ReqGetControlData = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetControlDataNS.ReqGetControlData;
using ResGetControlData = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetControlDataNS.ResGetControlData;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_1.Convert
{
    class EventGetControlDataParameter
    {
        /// <summary>
        /// The private constructor keeps the class from being instantiated.
        /// </summary>
        private EventGetControlDataParameter()
        {
        }

        public static ReqGetControlData ToReqSdkIF(DevReqExtGetControlData input)
        {
            // Four rows with the message type first; ObtainCondition and Langcode are carried
            // alongside the registration and device fields.
            string[,] map = new string[,] {
                { "DevReqExtGetControlData.ApplicationRegistration", "ReqGetControlData.ApplicationRegistration" },
                { "DevReqExtGetControlData.DeviceInformation", "ReqGetControlData.DeviceInformation" },
                { "DevReqExtGetControlData.ObtainCondition", "ReqGetControlData.ObtainCondition" },
                { "DevReqExtGetControlData.Langcode", "ReqGetControlData.Langcode" },

            };

            var output = new ReqGetControlData();
            new CopyValue().CopyTo(false, map, input, output);
            return output;
        }

        public static DevResExtGetControlData ToResMessage(ResGetControlData input)
        {
            // Two rows; the first column names the output message type, as in the other
            // ToResMessage tables.
            string[,] map = new string[,] {
                { "DevResExtGetControlData.Result", "ResGetControlData.Result" },
                { "DevResExtGetControlData.SelectionData", "ResGetControlData.SelectionData" },

            };

            var output = new DevResExtGetControlData();
            // The true flag goes with this output-first column order.
            new CopyValue().CopyTo(true, map, input, output);
            return output;
        }
    }
}
