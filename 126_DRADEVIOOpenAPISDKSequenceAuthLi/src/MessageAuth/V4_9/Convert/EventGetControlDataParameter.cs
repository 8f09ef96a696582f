/*
 * Converts the control-data exchange. DevReqExtGetControlData requests become ReqGetControlData
 * objects, and ResGetControlData answers become DevResExtGetControlData replies. Each static
 * method pairs property names in a string table, creates an empty target and calls
 * CopyValue.CopyTo once, and no state is kept between calls.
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
    internal class EventGetControlDataParameter
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        private EventGetControlDataParameter()
        {
        }
        /// <summary>
        /// Convert from DevReqExtGetControlData to IF.
        /// </summary>
        /// <param name="input">cMSG.DevReqExtGetControlDataNS.DevReqExtGetControlData.</param>
        /// <returns>cIF.ReqGetControlDataNS.ReqGetControlData.</returns>
        public static cIF.ReqGetControlDataNS.ReqGetControlData ToReqSdkIF (
            cMSG.DevReqExtGetControlDataNS.DevReqExtGetControlData input)
        {
            // Four rows: registration, device information, ObtainCondition and Langcode. Property
            // names match on both types, so a new property needs a row that holds both the message
            // path and the interface path.
            string[,] attributeMap =
            {
                { "DevReqExtGetControlData.ApplicationRegistration", "ReqGetControlData.ApplicationRegistration" },
                { "DevReqExtGetControlData.DeviceInformation", "ReqGetControlData.DeviceInformation" },
                { "DevReqExtGetControlData.ObtainCondition", "ReqGetControlData.ObtainCondition" },
                { "DevReqExtGetControlData.Langcode", "ReqGetControlData.Langcode" }
            };
            cIF.ReqGetControlDataNS.ReqGetControlData output =
                new cIF.ReqGetControlDataNS.ReqGetControlData();
            // False for the message-to-interface direction.
            new CopyValue().CopyTo(false, attributeMap, input, output);
            return output;
        }
        /// <summary>
        /// Convert from ResGetControlData to Message.
        /// </summary>
        /// <param name="input">cIF.ResGetControlDataNS.ResGetControlData.</param>
        /// <returns>cMSG.DevResExtGetControlDataNS.DevResExtGetControlData.</returns>
        public static cMSG.DevResExtGetControlDataNS.DevResExtGetControlData ToResMessage (
            cIF.ResGetControlDataNS.ResGetControlData input)
        {
            // Only Result and SelectionData are returned. The message name is kept in the left
            // column even though the message is the output here.
            string[,] attributeMap =
            {
                { "DevResExtGetControlData.Result", "ResGetControlData.Result" },
                { "DevResExtGetControlData.SelectionData", "ResGetControlData.SelectionData" }
            };
            cMSG.DevResExtGetControlDataNS.DevResExtGetControlData output =
                new cMSG.DevResExtGetControlDataNS.DevResExtGetControlData();
            // True, as in the other interface-to-message methods here.
            new CopyValue().CopyTo(true, attributeMap, input, output);
            return output;
        }
    }
}
