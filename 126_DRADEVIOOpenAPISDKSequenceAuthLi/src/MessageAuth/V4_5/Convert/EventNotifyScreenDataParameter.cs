/*
 * Converts the screen-data notification between the MessageAuth 4.5 device types and the
 * SequenceAuth interface types. ToReqSdkIF maps the device request into ReqNotifyScreenData, and
 * ToResMessage maps ResNotifyScreenData back into DevResExtNotifyScreenData. Each uses a fresh
 * result object and a name-pair table passed to CopyValue.CopyTo.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_5.Convert
{
    using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyScreenDataNS;
    using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtNotifyScreenDataNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyScreenDataNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyScreenDataNS;
    internal class EventNotifyScreenDataParameter
    {
        /// <summary>
        /// プライベートコンストラクタ<BR/>
        /// </summary>
        private EventNotifyScreenDataParameter()
        {
        }

        /// <summary>
        /// 要求［V3.5:ToReqSdkIF］
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static ReqNotifyScreenData ToReqSdkIF(DevReqExtNotifyScreenData input)
        {
            // Unlike the other request tables here, this one has no User row. It carries Screen,
            // ControlValueList and Langcode alongside registration and device information. The
            // first column names the input.
            string[,] copyList =
            {
                { "DevReqExtNotifyScreenData.ApplicationRegistration", "ReqNotifyScreenData.ApplicationRegistration" },
                { "DevReqExtNotifyScreenData.DeviceInformation", "ReqNotifyScreenData.DeviceInformation" },
                { "DevReqExtNotifyScreenData.Screen", "ReqNotifyScreenData.Screen" },
                { "DevReqExtNotifyScreenData.ControlValueList", "ReqNotifyScreenData.ControlValueList" },
                { "DevReqExtNotifyScreenData.Langcode", "ReqNotifyScreenData.Langcode" },
            };

            ReqNotifyScreenData res = new ReqNotifyScreenData();
            // False, because the input is the MessageAuth type.
            new CopyValue().CopyTo(false, copyList, input, res);

            return (res);
        }
        /// <summary>
        /// 応答［V3.5:ToResMessage］
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static DevResExtNotifyScreenData ToResMessage(ResNotifyScreenData input)
        {
            // Result is the only name passed for the response.
            string[,] copyList =
            {
                { "DevResExtNotifyScreenData.Result", "ResNotifyScreenData.Result" },
            };

            DevResExtNotifyScreenData res = new DevResExtNotifyScreenData();
            // True, because the result is the MessageAuth type.
            new CopyValue().CopyTo(true, copyList, input, res);

            return (res);
        }
    }
}
