using System;

using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevReqExtGetFunctionLimitationNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevResExtGetFunctionLimitationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetFunctionLimitationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetFunctionLimitationNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert
{
    /// <summary>
    /// Converts the function-limitation request and response between the device message and the SDK
    /// form.
    /// </summary>
    class EventGetFunctionLimitationParameter
    {
        /// <summary>
        /// The private constructor blocks instances; only the static converters are used.
        /// </summary>
        private EventGetFunctionLimitationParameter()
        {
        }

        /// <summary>
        /// Convert from (Res SDk Get Function Limitation) to (Res Message Get Function Limitation)
        /// </summary>
        /// <param name="input">Res Sdk Get Function Limitation</param>
        /// <returns>ResMessageGetFunctionLimitation</returns>
        public static DevResExtGetFunctionLimitation ToResMessage(ResGetFunctionLimitation input)
        {
            // The message type is listed first even though it is the target. The true flag passed
            // below marks the SDK-to-message direction.
            string[,] copyItems = new string[,]{

                {"DevResExtGetFunctionLimitation.Result","ResGetFunctionLimitation.Result"},
                {"DevResExtGetFunctionLimitation.User","ResGetFunctionLimitation.User"},
                {"DevResExtGetFunctionLimitation.FunctionLimitation","ResGetFunctionLimitation.FunctionLimitation"}
            };

            // Built new on each call; fields with no row keep their default values.
            DevResExtGetFunctionLimitation output = new DevResExtGetFunctionLimitation();

            // Copy all same items in array to output.
            new CopyValue().CopyTo(true, copyItems, input, output);

            // Return output
            return output;
        }
        /// <summary>
        /// Convert from (Dev Req Ext Get Function Limitation) to (Req Get Function Limitation)
        /// </summary>
        /// <param name="input">Dev Req Ext Get Function Limitation</param>
        /// <returns>Req Get Function Limitation</returns>
        public static ReqGetFunctionLimitation ToReqSdkIF(DevReqExtGetFunctionLimitation input)
        {
            // The request passes only the registration, device identity and user, using the false
            // flag for message to SDK.
            string[,] copyItems = new string[,]{

                {"DevReqExtGetFunctionLimitation.ApplicationRegistration","ReqGetFunctionLimitation.ApplicationRegistration"},
                {"DevReqExtGetFunctionLimitation.DeviceInformation","ReqGetFunctionLimitation.DeviceInformation"},
                {"DevReqExtGetFunctionLimitation.User","ReqGetFunctionLimitation.User"}

            };

            ReqGetFunctionLimitation output = new ReqGetFunctionLimitation();

            // Copy all same items in array to output.
            new CopyValue().CopyTo(false, copyItems, input, output);

            // Return output
            return output;
        }
    }
}
