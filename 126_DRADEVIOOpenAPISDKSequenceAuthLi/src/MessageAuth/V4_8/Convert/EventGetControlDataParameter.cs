/*
 * Converts the selection-information exchange in both directions. ToReqSdkIF maps an incoming
 * DevReqExtGetControlData to the SDK's ReqGetControlData, and ToResMessage maps the SDK's
 * ResGetControlData back to a DevResExtGetControlData. Each method builds a table of paired member
 * paths, creates a new target and passes input, target and table to CopyValue.CopyTo. No state is
 * kept between calls.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevResExtGetControlDataNS;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.ControlDataNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_8.Convert
{
    /// <summary>
    /// Conversion of a selection information acquisition execution request information.
    /// </summary>
    internal class EventGetControlDataParameter
    {
        /// <summary>
        /// Non-instantiated.
        /// </summary>
        private EventGetControlDataParameter() { }

        /// <summary>
        /// Conversion of a selection information acquisition execution request information.
        /// </summary>
        /// <param name="input">The target of conversion</param>
        /// <returns>Conversion data</returns>
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetControlDataNS.ReqGetControlData ToReqSdkIF(
            MessageAuth4_8Library.IF.DevReqExtGetControlDataNS.DevReqExtGetControlData input)
        {
            // Four request members, each mapped to the member of the same name on
            // ReqGetControlData. The left column always carries the message type's name as its
            // prefix and the right column the SDK type's.
            string[,] items =
            {
                { "DevReqExtGetControlData.ApplicationRegistration", "ReqGetControlData.ApplicationRegistration" },
                { "DevReqExtGetControlData.DeviceInformation", "ReqGetControlData.DeviceInformation" },
                { "DevReqExtGetControlData.ObtainCondition", "ReqGetControlData.ObtainCondition" },
                { "DevReqExtGetControlData.Langcode", "ReqGetControlData.Langcode" }
            };

            OpenAPISDK.SequenceAuthLibrary.IF.ReqGetControlDataNS.ReqGetControlData outValue = new OpenAPISDK.SequenceAuthLibrary.IF.ReqGetControlDataNS.ReqGetControlData();
            // false for this message-to-SDK step.
            new CopyValue().CopyTo(false, items, input, outValue);

            return outValue;
        }

        /// <summary>
        /// Conversion of a selection information acquisition execution request information response.
        /// </summary>
        /// <param name="input">The target of conversion</param>
        /// <returns>Conversion data</returns>
        public static DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevResExtGetControlDataNS.DevResExtGetControlData ToResMessage(
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetControlDataNS.ResGetControlData input)
        {
            // Only Result and SelectionData are mapped for the answer. The left column stays
            // message-side even though the message is now the object being filled.
            string[,] items =
            {
                { "DevResExtGetControlData.Result", "ResGetControlData.Result" },
                { "DevResExtGetControlData.SelectionData", "ResGetControlData.SelectionData" }
            };

            OpenAPISDK.MessageAuth4_8Library.IF.DevResExtGetControlDataNS.DevResExtGetControlData outValue = new OpenAPISDK.MessageAuth4_8Library.IF.DevResExtGetControlDataNS.DevResExtGetControlData();
            // true, the flag every response-building conversion passes.
            new CopyValue().CopyTo(true, items, input, outValue);

            return outValue;
        }
    }
}
