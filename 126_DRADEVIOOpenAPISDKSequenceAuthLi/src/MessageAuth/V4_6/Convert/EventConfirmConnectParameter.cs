/*
 * Handles both halves of the connection-confirmation exchange. ToReqSdkIF maps the incoming
 * DevReqExtConfirmConnect into ReqConfirmConnect, and ToResMessage maps the SDK's
 * ResConfirmConnect back to DevResExtConfirmConnect. Each method builds its own pair table and a
 * new target, then passes the copy to CopyValue.CopyTo.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_6.Convert
{
    internal class EventConfirmConnectParameter
    {
        /// <summary>
        /// The private constructor keeps the class static-only.
        /// </summary>
        private EventConfirmConnectParameter()
        {
        }

        public static DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevResExtConfirmConnectNS.DevResExtConfirmConnect ToResMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResConfirmConnectNS.ResConfirmConnect input)
        {
            // A single row: only Result is named for the response.
            string[,] conversionTable = new string[,]
            {
                {"DevResExtConfirmConnect.Result", "ResConfirmConnect.Result"},
            };

            DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevResExtConfirmConnectNS.DevResExtConfirmConnect output = new DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevResExtConfirmConnectNS.DevResExtConfirmConnect();

            // The flag is true because this is the SDK-to-message direction.
            new CopyValue().CopyTo(true, conversionTable, input, output);
            return output;
        }

        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqConfirmConnectNS.ReqConfirmConnect ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.DevReqExtConfirmConnectNS.DevReqExtConfirmConnect input)
        {
            // Only the registration and device-information members are named for the request.
            string[,] conversionTable = new string[,]
            {
                {"DevReqExtConfirmConnect.ApplicationRegistration", "ReqConfirmConnect.ApplicationRegistration"},
                {"DevReqExtConfirmConnect.DeviceInformation", "ReqConfirmConnect.DeviceInformation"},
            };

            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqConfirmConnectNS.ReqConfirmConnect output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqConfirmConnectNS.ReqConfirmConnect();

            // The flag is false because this is the message-to-SDK direction.
            new CopyValue().CopyTo(false, conversionTable, input, output);
            return output;
        }
    }
}
