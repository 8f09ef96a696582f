/*
 * Converts the function-limitation exchange. ToReqSdkIF maps DevReqExtGetFunctionLimitation to the
 * SDK's ReqGetFunctionLimitation, and ToResMessage maps ResGetFunctionLimitation back to
 * DevResExtGetFunctionLimitation. Both follow one pattern: a string pair table, a new target and a
 * call to CopyValue.CopyTo.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_6.Convert
{
    internal class EventGetFunctionLimitationParameter
    {
        /// <summary>
        /// The private constructor allows static use only.
        /// </summary>
        private EventGetFunctionLimitationParameter()
        {
        }

        public static DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevResExtGetFunctionLimitationNS.DevResExtGetFunctionLimitation ToResMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetFunctionLimitationNS.ResGetFunctionLimitation input)
        {
            // There are three pairs: Result, User and FunctionLimitation. The left column is the
            // output message type.
            string[,] conversionTable = new string[,]
            {
                {"DevResExtGetFunctionLimitation.Result", "ResGetFunctionLimitation.Result"},
                {"DevResExtGetFunctionLimitation.User", "ResGetFunctionLimitation.User"},
                {"DevResExtGetFunctionLimitation.FunctionLimitation", "ResGetFunctionLimitation.FunctionLimitation"},
            };

            DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevResExtGetFunctionLimitationNS.DevResExtGetFunctionLimitation output = new DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevResExtGetFunctionLimitationNS.DevResExtGetFunctionLimitation();

            // The flag is true because the SDK type is the source here.
            new CopyValue().CopyTo(true, conversionTable, input, output);
            return output;
        }

        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetFunctionLimitationNS.ReqGetFunctionLimitation ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevReqExtGetFunctionLimitationNS.DevReqExtGetFunctionLimitation input)
        {
            // Three pairs carry registration, device information and User from the request.
            string[,] conversionTable = new string[,]
            {
                {"DevReqExtGetFunctionLimitation.ApplicationRegistration", "ReqGetFunctionLimitation.ApplicationRegistration"},
                {"DevReqExtGetFunctionLimitation.DeviceInformation", "ReqGetFunctionLimitation.DeviceInformation"},
                {"DevReqExtGetFunctionLimitation.User", "ReqGetFunctionLimitation.User"},
            };

            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetFunctionLimitationNS.ReqGetFunctionLimitation output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetFunctionLimitationNS.ReqGetFunctionLimitation();

            // The flag is false because the message type is the source here.
            new CopyValue().CopyTo(false, conversionTable, input, output);
            return output;
        }
    }
}
