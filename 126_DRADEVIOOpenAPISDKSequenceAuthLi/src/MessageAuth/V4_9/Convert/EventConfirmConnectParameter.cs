/*
 * Handles the confirm-connect exchange. ToReqSdkIF turns the device's DevReqExtConfirmConnect into
 * a ReqConfirmConnect for the application, and ToResMessage turns the application's
 * ResConfirmConnect back into a DevResExtConfirmConnect. Each call builds its own name table and
 * output object and relies on CopyValue.CopyTo for the copying.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary;
using cIF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
using cMSG = DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF;
using def = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.DEFINE;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_9.Convert
{
    /// <summary>
    /// Convert parameter class.
    /// </summary>
    internal class EventConfirmConnectParameter
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        private EventConfirmConnectParameter()
        {
        }
        /// <summary>
        /// Convert from ResConfirmConnect to Message.
        /// </summary>
        /// <param name="input">cIF.ResConfirmConnect.</param>
        /// <returns>cMSG.DevResExtConfirmConnect.</returns>
        public static cMSG.DevResExtConfirmConnectNS.DevResExtConfirmConnect ToResMessage(
            cIF.ResConfirmConnectNS.ResConfirmConnect input)
        {
            // Only Result is carried back, so any other value set on ResConfirmConnect is not
            // named to CopyTo. The left column still names the message type, which is the output
            // here.
            string[,] attributeMap =
            {
                { "DevResExtConfirmConnect.Result", "ResConfirmConnect.Result" }
            };
            cMSG.DevResExtConfirmConnectNS.DevResExtConfirmConnect output =
                new cMSG.DevResExtConfirmConnectNS.DevResExtConfirmConnect();
            // True, the flag used here whenever the input is an interface object.
            new CopyValue().CopyTo(true, attributeMap, input, output);
            return output;
        }
        /// <summary>
        /// Convert from DevReqExtConfirmConnect to IF.
        /// </summary>
        /// <param name="input">cMSG.DevReqExtConfirmConnectNS.DevReqExtConfirmConnect.</param>
        /// <returns>cIF.ReqConfirmConnectNS.ReqConfirmConnect.</returns>
        public static cIF.ReqConfirmConnectNS.ReqConfirmConnect ToReqSdkIF (
            cMSG.DevReqExtConfirmConnectNS.DevReqExtConfirmConnect input)
        {
            // Lists only the registration and device-information rows. There is no User row,
            // unlike the account-map and counter-ticket requests.
            string[,] attributeMap =
            {
                { "DevReqExtConfirmConnect.ApplicationRegistration", "ReqConfirmConnect.ApplicationRegistration" },
                { "DevReqExtConfirmConnect.DeviceInformation", "ReqConfirmConnect.DeviceInformation" }
            };
            cIF.ReqConfirmConnectNS.ReqConfirmConnect output =
                new cIF.ReqConfirmConnectNS.ReqConfirmConnect();
            // False, because the message object is the source.
            new CopyValue().CopyTo(false, attributeMap, input, output);
            return output;
        }
    }
}
