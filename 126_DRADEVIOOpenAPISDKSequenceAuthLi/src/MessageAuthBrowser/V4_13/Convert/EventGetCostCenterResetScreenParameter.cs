using System;

using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevReqExtGetCostCenterResetScreenNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevResExtGetCostCenterResetScreenNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetCostCenterResetScreenNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetCostCenterResetScreenNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert
{
    /// <summary>
    /// Converts the cost-center reset-screen request and response between the device message and
    /// the SDK form.
    /// </summary>
    class EventGetCostCenterResetScreenParameter
    {
        /// <summary>
        /// The private constructor blocks instances; only the static converters are used.
        /// </summary>
        private EventGetCostCenterResetScreenParameter() 
        {
        }
        /// <summary>
        /// Convert from (Dev Req Ext Get Cost Center Reset Screen) to (Req Get Cost Center Reset Screen)
        /// </summary>
        /// <param name="input">Dev Req Ext Get Cost Center Reset Screen</param>
        /// <returns>Req Get Cost Center Reset Screen</returns>
        public static ReqGetCostCenterResetScreen ToReqSdkIF(DevReqExtGetCostCenterResetScreen input)
        {
            // The request passes only the registration, device identity and user. The false flag
            // below is used for message to SDK.
            string[,] copyItems = new string[,]{
                {"DevReqExtGetCostCenterResetScreen.ApplicationRegistration","ReqGetCostCenterResetScreen.ApplicationRegistration"},
                {"DevReqExtGetCostCenterResetScreen.DeviceInformation","ReqGetCostCenterResetScreen.DeviceInformation"},
                {"DevReqExtGetCostCenterResetScreen.User","ReqGetCostCenterResetScreen.User"}
            };

            ReqGetCostCenterResetScreen output = new ReqGetCostCenterResetScreen();

            // Copy all same items in array to output.
            new CopyValue().CopyTo(false, copyItems, input, output);

            // Return output
            return output;
        }

        /// <summary>
        /// Convert from (Res SDk Get Cost Center Reset Screen) to (Res Message Get Cost Center Reset Screen)
        /// </summary>
        /// <param name="input">Res Sdk Get Cost Center Reset Screen</param>
        /// <returns>ResMessageGetCostCenterResetScreen</returns>
        public static DevResExtGetCostCenterResetScreen ToResMessage(ResGetCostCenterResetScreen input)
        {
            // CostCenterResetScreenURL must be spelled exactly as the property on both types,
            // because the strings are not checked by the compiler and a mismatch will not show up
            // as a build error.
            string[,] copyItems = new string[,]{
                
                {"DevResExtGetCostCenterResetScreen.Result","ResGetCostCenterResetScreen.Result"},
                {"DevResExtGetCostCenterResetScreen.CostCenterResetScreenURL","ResGetCostCenterResetScreen.CostCenterResetScreenURL"}
            };

            // Built new on each call; any response field without a row keeps its default value.
            DevResExtGetCostCenterResetScreen output = new DevResExtGetCostCenterResetScreen();

            // Copy all same items in array to output.
            new CopyValue().CopyTo(true, copyItems, input, output);

            // Return output
            return output;
        }
    }
}
