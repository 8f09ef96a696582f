using System;

using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevReqExtGetScreenNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.DevResExtGetScreenNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetScreenNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetScreenNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert
{
    /// <summary>
    /// Converts the get-screen request and response between the device message and the SDK form.
    /// </summary>
    class EventGetScreenParameter
    {
        /// <summary>
        /// The private constructor blocks instances; only the static converters are used.
        /// </summary>
        private EventGetScreenParameter() 
        {
        }
        /// <summary>
        /// Convert from (Dev Req Ext Get Screen) to (Req Get Screen)
        /// </summary>
        /// <param name="input">Dev Req Ext Get Screen</param>
        /// <returns>Req Get Screen</returns>
        public static ReqGetScreen ToReqSdkIF(DevReqExtGetScreen input)
        {
            // EventInfo is the field specific to this request. The other three rows repeat the
            // pattern used by the other request converters.
            string[,] copyItems = new string[,]{

                {"DevReqExtGetScreen.ApplicationRegistration","ReqGetScreen.ApplicationRegistration"},
                {"DevReqExtGetScreen.DeviceInformation","ReqGetScreen.DeviceInformation"},
                {"DevReqExtGetScreen.EventInfo","ReqGetScreen.EventInfo"},
                {"DevReqExtGetScreen.Langcode","ReqGetScreen.Langcode"}
            };

            ReqGetScreen output = new ReqGetScreen();

            // Copy all same items in array to output.
            new CopyValue().CopyTo(false, copyItems, input, output);

            // Return output
            return output;
        }

        /// <summary>
        /// Convert from (Res SDk Get Screen) to (Res Message Get Screen)
        /// </summary>
        /// <param name="input">Res Sdk Get Screen</param>
        /// <returns>ResMessageGetScreen</returns>
        public static DevResExtGetScreen ToResMessage(ResGetScreen input)
        {
            // Only Result and Screen are sent back to the device. The true flag below is used for
            // SDK to message.
            string[,] copyItems = new string[,]{

                {"DevResExtGetScreen.Result","ResGetScreen.Result"},
                {"DevResExtGetScreen.Screen","ResGetScreen.Screen"}
            };

            // Built new on each call, so nothing from an earlier response carries over.
            DevResExtGetScreen output = new DevResExtGetScreen();

            // Copy all same items in array to output.
            new CopyValue().CopyTo(true, copyItems, input, output);

            // Return output
            return output;
        }
    }
}
