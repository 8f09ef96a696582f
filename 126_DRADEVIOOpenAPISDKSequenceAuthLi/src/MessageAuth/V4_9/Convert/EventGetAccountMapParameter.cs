/*
 * Converts the account-map exchange in both directions between message types and SDK interface
 * types. The request side copies five properties from DevReqExtGetAccountMap into
 * ReqGetAccountMap, and the response side copies three from ResGetAccountMap into
 * DevResExtGetAccountMap. Both methods are static and stateless, and both delegate the copying to
 * CopyValue.CopyTo, driven by a table of name pairs.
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
    internal class EventGetAccountMapParameter
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        private EventGetAccountMapParameter()
        {
        }
        /// <summary>
        /// Convert from DevReqExtGetAccountMap to IF.
        /// </summary>
        /// <param name="input">cMSG.DevReqExtGetAccountMapNS.DevReqExtGetAccountMap.</param>
        /// <returns>cIF.ReqGetAccountMapNS.ReqGetAccountMap.</returns>
        public static cIF.ReqGetAccountMapNS.ReqGetAccountMap ToReqSdkIF (
            cMSG.DevReqExtGetAccountMapNS.DevReqExtGetAccountMap input)
        {
            // AccountMapType and FaxMapRequest are passed along with the registration, device and
            // user data. AccountMapType also appears in the response table, so both directions
            // carry it.
            string[,] attributeMap =
            {
                { "DevReqExtGetAccountMap.ApplicationRegistration", "ReqGetAccountMap.ApplicationRegistration" },
                { "DevReqExtGetAccountMap.DeviceInformation", "ReqGetAccountMap.DeviceInformation" },
                { "DevReqExtGetAccountMap.User", "ReqGetAccountMap.User" },
                { "DevReqExtGetAccountMap.AccountMapType", "ReqGetAccountMap.AccountMapType" },
                { "DevReqExtGetAccountMap.FaxMapRequest", "ReqGetAccountMap.FaxMapRequest" }
            };
            cIF.ReqGetAccountMapNS.ReqGetAccountMap output =
                new cIF.ReqGetAccountMapNS.ReqGetAccountMap();
            // False, because the input is the message object.
            new CopyValue().CopyTo(false, attributeMap, input, output);
            return output;
        }
        /// <summary>
        /// Convert from ResGetAccountMap to Message.
        /// </summary>
        /// <param name="input">cIF.ResGetAccountMapNS.ResGetAccountMap.</param>
        /// <returns>cMSG.DevResExtGetAccountMapNS.DevResExtGetAccountMap.</returns>
        public static cMSG.DevResExtGetAccountMapNS.DevResExtGetAccountMap ToResMessage (
            cIF.ResGetAccountMapNS.ResGetAccountMap input)
        {
            // Result, AccountMapType and AccountMap go back to the device. The message name stays
            // in the left column even though the message is now the output.
            string[,] attributeMap =
            {
                { "DevResExtGetAccountMap.Result", "ResGetAccountMap.Result" },
                { "DevResExtGetAccountMap.AccountMapType", "ResGetAccountMap.AccountMapType" },
                { "DevResExtGetAccountMap.AccountMap", "ResGetAccountMap.AccountMap" }
            };
            cMSG.DevResExtGetAccountMapNS.DevResExtGetAccountMap output =
                new cMSG.DevResExtGetAccountMapNS.DevResExtGetAccountMap();
            // True for this interface-to-message copy; a new DevResExtGetAccountMap is returned on
            // each call.
            new CopyValue().CopyTo(true, attributeMap, input, output);
            return output;
        }
    }
}
