/*
 * Converts the get-data exchange, the largest here after authenticate. DevReqExtGetData becomes
 * ReqGetData with six properties, and ResGetData becomes DevResExtGetData with seven. Both methods
 * build a name-pair table, create an empty target and let CopyValue.CopyTo move the values. The
 * class has only a private constructor and no fields.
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
    internal class EventGetDataParameter
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        private EventGetDataParameter()
        {
        }
        /// <summary>
        /// Convert from DevReqExtGetData to IF.
        /// </summary>
        /// <param name="input">cMSG.DevReqExtGetDataNS.DevReqExtGetData.</param>
        /// <returns>cIF.ReqGetDataNS.ReqGetData.</returns>
        public static cIF.ReqGetDataNS.ReqGetData ToReqSdkIF (
            cMSG.DevReqExtGetDataNS.DevReqExtGetData input)
        {
            // Screen and ControlValueList travel with the registration, device-information,
            // ObtainCondition and Langcode rows. Each right-hand path is the left one with the
            // DevReqExt prefix replaced by Req.
            string[,] attributeMap =
            {
                { "DevReqExtGetData.ApplicationRegistration", "ReqGetData.ApplicationRegistration" },
                { "DevReqExtGetData.DeviceInformation", "ReqGetData.DeviceInformation" },
                { "DevReqExtGetData.Screen", "ReqGetData.Screen" },
                { "DevReqExtGetData.ControlValueList", "ReqGetData.ControlValueList" },
                { "DevReqExtGetData.ObtainCondition", "ReqGetData.ObtainCondition" },
                { "DevReqExtGetData.Langcode", "ReqGetData.Langcode" }
            };
            cIF.ReqGetDataNS.ReqGetData output =
                new cIF.ReqGetDataNS.ReqGetData();
            // False for this message-to-interface copy.
            new CopyValue().CopyTo(false, attributeMap, input, output);
            return output;
        }
        /// <summary>
        /// Convert from ResGetData to Message.
        /// </summary>
        /// <param name="input">cIF.ResGetDataNS.ResGetData.</param>
        /// <returns>cMSG.DevResExtGetDataNS.DevResExtGetData.</returns>
        public static cMSG.DevResExtGetDataNS.DevResExtGetData ToResMessage (
            cIF.ResGetDataNS.ResGetData input)
        {
            // Seven reply rows, from Result and Type through DisplayControl and ReturnScreen. The
            // message name leads each row although the message is the output.
            string[,] attributeMap =
            {
                { "DevResExtGetData.Result", "ResGetData.Result" },
                { "DevResExtGetData.Type", "ResGetData.Type" },
                { "DevResExtGetData.Message", "ResGetData.Message" },
                { "DevResExtGetData.ControlList", "ResGetData.ControlList" },
                { "DevResExtGetData.OptionalMessageData", "ResGetData.OptionalMessageData" },
                { "DevResExtGetData.DisplayControl", "ResGetData.DisplayControl" },
                { "DevResExtGetData.ReturnScreen", "ResGetData.ReturnScreen" }
            };
            // Created fresh on each call, so the returned reply is never shared with another
            // caller.
            cMSG.DevResExtGetDataNS.DevResExtGetData output =
                new cMSG.DevResExtGetDataNS.DevResExtGetData();
            // True, as in the other interface-to-message methods here.
            new CopyValue().CopyTo(true, attributeMap, input, output);
            return output;
        }
    }
}
