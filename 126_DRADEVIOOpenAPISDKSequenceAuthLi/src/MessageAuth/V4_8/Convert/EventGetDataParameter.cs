/*
 * Converts the display-information exchange between the 4.8 message library and the SDK.
 * ToReqSdkIF turns a DevReqExtGetData into the SDK's ReqGetData, and ToResMessage turns the SDK's
 * ResGetData into a DevResExtGetData. Each method pairs member paths in a table, creates an empty
 * target and hands everything to CopyValue.CopyTo, using false for the request direction and true
 * for the response.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_8.Convert
{
    /// <summary>
    /// Conversion of a display request information acquisition execution request information.
    /// </summary>
    internal class EventGetDataParameter
    {
        /// <summary>
        /// Non-instantiated.
        /// </summary>
        private EventGetDataParameter() { }

        /// <summary>
        /// Conversion of a display request information acquisition execution request information.
        /// </summary>
        /// <param name="input">The target of conversion</param>
        /// <returns>Conversion data</returns>
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetDataNS.ReqGetData ToReqSdkIF(
            MessageAuth4_8Library.IF.DevReqExtGetDataNS.DevReqExtGetData input)
        {
            // Six rows covering the identifying members (ApplicationRegistration,
            // DeviceInformation), the screen and control values, the obtain condition and the
            // language code. Each is mapped to the same name on ReqGetData.
            string[,] items =
            {
                { "DevReqExtGetData.ApplicationRegistration", "ReqGetData.ApplicationRegistration" },
                { "DevReqExtGetData.DeviceInformation", "ReqGetData.DeviceInformation" },
                { "DevReqExtGetData.Screen", "ReqGetData.Screen" },
                { "DevReqExtGetData.ControlValueList", "ReqGetData.ControlValueList" },
                { "DevReqExtGetData.ObtainCondition", "ReqGetData.ObtainCondition" },
                { "DevReqExtGetData.Langcode", "ReqGetData.Langcode" }
            };

            // New instance per call; nothing is reused from earlier conversions.
            OpenAPISDK.SequenceAuthLibrary.IF.ReqGetDataNS.ReqGetData outValue = new OpenAPISDK.SequenceAuthLibrary.IF.ReqGetDataNS.ReqGetData();
            new CopyValue().CopyTo(false, items, input, outValue);

            return outValue;
        }

        /// <summary>
        /// Conversion of a display request information acquisition execution request information response.
        /// </summary>
        /// <param name="input">The target of conversion</param>
        /// <returns>Conversion data</returns>
        public static DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevResExtGetDataNS.DevResExtGetData ToResMessage(
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.ResGetData input)
        {
            // Seven response members, from Result through ReturnScreen, map one to one by name. A
            // member added to ResGetData reaches the message only once a row for it is added here.
            string[,] items =
            {
                { "DevResExtGetData.Result", "ResGetData.Result" },
                { "DevResExtGetData.Type", "ResGetData.Type" },
                { "DevResExtGetData.Message", "ResGetData.Message" },
                { "DevResExtGetData.ControlList", "ResGetData.ControlList" },
                { "DevResExtGetData.OptionalMessageData", "ResGetData.OptionalMessageData" },
                { "DevResExtGetData.DisplayControl", "ResGetData.DisplayControl" },
                { "DevResExtGetData.ReturnScreen", "ResGetData.ReturnScreen" }
            };

            OpenAPISDK.MessageAuth4_8Library.IF.DevResExtGetDataNS.DevResExtGetData outValue = new OpenAPISDK.MessageAuth4_8Library.IF.DevResExtGetDataNS.DevResExtGetData();
            // true marks the SDK-to-message direction, with the message-side names still in the
            // left column.
            new CopyValue().CopyTo(true, items, input, outValue);

            return outValue;
        }
    }
}
