/*
 * Converts get-data requests and responses. ToReqSdkIF fills a ReqGetData from the
 * ApplicationRegistration, DeviceInformation, Screen and Langcode of a DevReqExtGetData.
 * ToResMessage fills a DevResExtGetData with the Result, Type and OptionalMessageData of a
 * ResGetData. Both pass a per-call name table, the input and a new output object to
 * CopyValue.CopyTo.
 */
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtGetDataNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevReqExtGetDataNS;

using DevReqExtGetData = DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevReqExtGetDataNS.DevReqExtGetData;
using DevResExtGetData = DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtGetDataNS.DevResExtGetData;
using ReqGetData = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetDataNS.ReqGetData;
using ResGetData = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.ResGetData;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_1.Convert
{
    class EventGetDataParameter
    {
        /// <summary>
        /// The private constructor prevents instantiation.
        /// </summary>
        private EventGetDataParameter()
        {
        }

        public static ReqGetData ToReqSdkIF(DevReqExtGetData input)
        {
            // Four rows with the message type in the first column as the input.
            string[,] map = new string[,] {
                { "DevReqExtGetData.ApplicationRegistration", "ReqGetData.ApplicationRegistration" },
                { "DevReqExtGetData.DeviceInformation", "ReqGetData.DeviceInformation" },
                { "DevReqExtGetData.Screen", "ReqGetData.Screen" },
                { "DevReqExtGetData.Langcode", "ReqGetData.Langcode" },

            };

            var output = new ReqGetData();
            new CopyValue().CopyTo(false, map, input, output);
            return output;
        }

        public static DevResExtGetData ToResMessage(ResGetData input)
        {
            // Three rows. The trailing comma after the last row is allowed in a C# array
            // initializer and adds no empty row.
            string[,] map = new string[,] {
                { "DevResExtGetData.Result", "ResGetData.Result" },
                { "DevResExtGetData.Type", "ResGetData.Type" },
                { "DevResExtGetData.OptionalMessageData", "ResGetData.OptionalMessageData" },
            };

            var output = new DevResExtGetData();
            // true matches this table, whose first column names the output.
            new CopyValue().CopyTo(true, map, input, output);
            return output;
        }
    }
}
