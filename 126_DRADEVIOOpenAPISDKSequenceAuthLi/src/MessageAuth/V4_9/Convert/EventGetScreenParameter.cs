/*
 * Converts the get-screen exchange between the message layer and the SDK interface. ToReqSdkIF
 * maps DevReqExtGetScreen into ReqGetScreen, and ToResMessage maps ResGetScreen into
 * DevResExtGetScreen. Each method builds its own table of property-name pairs and a fresh output
 * object, then calls CopyValue.CopyTo once.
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
    internal class EventGetScreenParameter
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        private EventGetScreenParameter()
        {
        }
        /// <summary>
        /// Convert from DevReqExtGetScreen to IF.
        /// </summary>
        /// <param name="input">cMSG.DevReqExtGetScreenNS.DevReqExtGetScreen.</param>
        /// <returns>cIF.ReqGetScreenNS.ReqGetScreen.</returns>
        public static cIF.ReqGetScreenNS.ReqGetScreen ToReqSdkIF (
            cMSG.DevReqExtGetScreenNS.DevReqExtGetScreen input)
        {
            // EventInfo and Langcode are passed along with the registration and device
            // information. The property part of each path must equal the declared property name,
            // because the strings are not checked at compile time.
            string[,] attributeMap =
            {
                { "DevReqExtGetScreen.ApplicationRegistration", "ReqGetScreen.ApplicationRegistration" },
                { "DevReqExtGetScreen.DeviceInformation", "ReqGetScreen.DeviceInformation" },
                { "DevReqExtGetScreen.EventInfo", "ReqGetScreen.EventInfo" },
                { "DevReqExtGetScreen.Langcode", "ReqGetScreen.Langcode" }
            };
            cIF.ReqGetScreenNS.ReqGetScreen output =
                new cIF.ReqGetScreenNS.ReqGetScreen();
            // False for the message-to-interface direction.
            new CopyValue().CopyTo(false, attributeMap, input, output);
            return output;
        }
        /// <summary>
        /// Convert from ResGetScreen to Message.
        /// </summary>
        /// <param name="input">cIF.ResGetScreenNS.ResGetScreen.</param>
        /// <returns>cMSG.DevResExtGetScreenNS.DevResExtGetScreen.</returns>
        public static cMSG.DevResExtGetScreenNS.DevResExtGetScreen ToResMessage (
            cIF.ResGetScreenNS.ResGetScreen input)
        {
            // Result, Screen and PreCheck are sent back. As in the other reply tables here, the
            // message path comes first even though the message is the output.
            string[,] attributeMap =
            {
                { "DevResExtGetScreen.Result", "ResGetScreen.Result" },
                { "DevResExtGetScreen.Screen", "ResGetScreen.Screen" },
                { "DevResExtGetScreen.PreCheck", "ResGetScreen.PreCheck" }
            };
            cMSG.DevResExtGetScreenNS.DevResExtGetScreen output =
                new cMSG.DevResExtGetScreenNS.DevResExtGetScreen();
            // True, the flag used for the interface-to-message copies here.
            new CopyValue().CopyTo(true, attributeMap, input, output);
            return output;
        }
    }
}
