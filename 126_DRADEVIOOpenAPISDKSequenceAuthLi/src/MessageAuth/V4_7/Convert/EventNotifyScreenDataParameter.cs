/*
 * Converts the notify-screen-data exchange. ToReqSdkIF maps a DevReqExtNotifyScreenData onto a
 * ReqNotifyScreenData, and ToResMessage maps a ResNotifyScreenData onto a
 * DevResExtNotifyScreenData. Both use a two-column name table handed to CopyValue.CopyTo together
 * with a new output object.
 */
using System;
using DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtNotifyScreenDataNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevResExtNotifyScreenDataNS;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyScreenDataNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyScreenDataNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_7.Convert
{
    internal class EventNotifyScreenDataParameter
    {
        private EventNotifyScreenDataParameter()
        {

        }

        /// <summary>
        /// 引数のチェックを行いません
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static ReqNotifyScreenData ToReqSdkIF(DevReqExtNotifyScreenData input)
        {
            // Unlike most request tables here, there is no User row. The request instead carries
            // Screen, ControlValueList, and Langcode alongside the application and device
            // identification.
            string[,] name = new string[,] {
                {"DevReqExtNotifyScreenData.ApplicationRegistration", "ReqNotifyScreenData.ApplicationRegistration"},
                {"DevReqExtNotifyScreenData.DeviceInformation", "ReqNotifyScreenData.DeviceInformation"},
                {"DevReqExtNotifyScreenData.Screen", "ReqNotifyScreenData.Screen"},
                {"DevReqExtNotifyScreenData.ControlValueList", "ReqNotifyScreenData.ControlValueList"},
                {"DevReqExtNotifyScreenData.Langcode", "ReqNotifyScreenData.Langcode"},
            };
            ReqNotifyScreenData output = new ReqNotifyScreenData();
            // false because the device message is the source.
            new MessageAuth.V4_7.Convert.CopyValue().CopyTo(false, name, input, output);

            return output;
        }

        /// <summary>
        /// 引数のチェックを行いません
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static DevResExtNotifyScreenData ToResMessage(ResNotifyScreenData input)
        {
            // One row, so only Result is named for the response.
            string[,] name = new string[,] {
                {"DevResExtNotifyScreenData.Result", "ResNotifyScreenData.Result"},
            };
            DevResExtNotifyScreenData output = new DevResExtNotifyScreenData();
            // true for the interface-to-message direction.
            new MessageAuth.V4_7.Convert.CopyValue().CopyTo(true, name, input, output);

            return output;
        }
    }
}
