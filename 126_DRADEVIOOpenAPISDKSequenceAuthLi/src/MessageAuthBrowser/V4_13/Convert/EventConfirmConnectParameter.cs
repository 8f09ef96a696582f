using System;
using System.Collections.Generic;
using System.Linq;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResConfirmConnectNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevResExtConfirmConnectNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqConfirmConnectNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevReqExtConfirmConnectNS;


namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert
{
    /// <summary>
    /// Converts the connection-check request and response between the device message and the SDK
    /// form.
    /// </summary>
    class EventConfirmConnectParameter
    {
        /// <summary>
        /// The private constructor blocks instances; only the static converters are used.
        /// </summary>
        private EventConfirmConnectParameter()
        {
        }
        /// <summary>
        /// Convert from (Res SDk Confirm Connect) to (Res Message Confirm Connect)
        /// </summary>
        /// <param name="input">Res Sdk Confirm Connect</param>
        /// <returns>ResMessageConfirmConnect</returns>
        public static DevResExtConfirmConnect ToResMessage(ResConfirmConnect input)
        {
            // Only Result is carried back to the device. Any other SDK field has no effect on the
            // reply unless a row is added here.
            string[,] copyItems = new string[,]{
                {"DevResExtConfirmConnect.Result","ResConfirmConnect.Result"}
            };

            // The true flag matches the SDK-to-message direction, while the message type still
            // stays in the first column.
            DevResExtConfirmConnect output = new DevResExtConfirmConnect();

            // Copy all same items in array to output.
            new CopyValue().CopyTo(true, copyItems, input, output);

            // Return output
            return output;
        }
        /// <summary>
        /// Convert from (Dev Req Ext Confirm Connect) to (Req Confirm Connect)
        /// </summary>
        /// <param name="input">Dev Req Ext Confirm Connect</param>
        /// <returns>Req Confirm Connect</returns>
        public static ReqConfirmConnect ToReqSdkIF(DevReqExtConfirmConnect input)
        {
            // The request carries only the registration and device identity. The false flag is
            // used for the message-to-SDK direction.
            string[,] copyItems = new string[,]{

                {"DevReqExtConfirmConnect.ApplicationRegistration","ReqConfirmConnect.ApplicationRegistration"},
                {"DevReqExtConfirmConnect.DeviceInformation","ReqConfirmConnect.DeviceInformation"}                

            };

            ReqConfirmConnect output = new ReqConfirmConnect();

            // Copy all same items in array to output.
            new CopyValue().CopyTo(false, copyItems, input, output);

            // Return output
            return output;
        }
    }
}
