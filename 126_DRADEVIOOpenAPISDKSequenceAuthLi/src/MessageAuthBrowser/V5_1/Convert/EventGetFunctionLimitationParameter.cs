/*
 * Converts function-limitation data. ToResMessage fills a DevResExtGetFunctionLimitation with the
 * Result, User and FunctionLimitation of a ResGetFunctionLimitation. ToReqSdkIF fills a
 * ReqGetFunctionLimitation from the ApplicationRegistration, DeviceInformation and User of a
 * DevReqExtGetFunctionLimitation. Each call builds its own table and output and defers the
 * transfer to CopyValue.CopyTo, passing true for the response and false for the request.
 */
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtGetFunctionLimitationNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevReqExtGetFunctionLimitationNS;

using DevReqExtGetFunctionLimitation = DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevReqExtGetFunctionLimitationNS.DevReqExtGetFunctionLimitation;
using DevResExtGetFunctionLimitation = DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtGetFunctionLimitationNS.DevResExtGetFunctionLimitation;
using ReqGetFunctionLimitation = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetFunctionLimitationNS.ReqGetFunctionLimitation;
using ResGetFunctionLimitation = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetFunctionLimitationNS.ResGetFunctionLimitation;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_1.Convert
{
    class EventGetFunctionLimitationParameter
    {
        /// <summary>
        /// The private constructor keeps callers from creating instances.
        /// </summary>
        private EventGetFunctionLimitationParameter()
        {
        }

        public static DevResExtGetFunctionLimitation ToResMessage(ResGetFunctionLimitation input)
        {
            // Three rows; the message type named first is the output here, and the SDK type named
            // second is the input.
            string[,] map = new string[,] {
                { "DevResExtGetFunctionLimitation.Result", "ResGetFunctionLimitation.Result" },
                { "DevResExtGetFunctionLimitation.User", "ResGetFunctionLimitation.User" },
                { "DevResExtGetFunctionLimitation.FunctionLimitation", "ResGetFunctionLimitation.FunctionLimitation" },

            };

            var output = new DevResExtGetFunctionLimitation();
            // true goes with the output-first column order above.
            new CopyValue().CopyTo(true, map, input, output);
            return output;
        }

        public static ReqGetFunctionLimitation ToReqSdkIF(DevReqExtGetFunctionLimitation input)
        {
            // Three rows, with the message type as the input in the first column.
            string[,] map = new string[,] {
                { "DevReqExtGetFunctionLimitation.ApplicationRegistration", "ReqGetFunctionLimitation.ApplicationRegistration" },
                { "DevReqExtGetFunctionLimitation.DeviceInformation", "ReqGetFunctionLimitation.DeviceInformation" },
                { "DevReqExtGetFunctionLimitation.User", "ReqGetFunctionLimitation.User" },

            };

            var output = new ReqGetFunctionLimitation();
            // false, as in every request-direction converter, where the first column names the
            // input.
            new CopyValue().CopyTo(false, map, input, output);
            return output;
        }
    }
}
