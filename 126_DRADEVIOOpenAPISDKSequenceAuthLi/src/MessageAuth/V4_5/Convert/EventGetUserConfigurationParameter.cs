/*
 * Moves the get-user-configuration exchange between the MessageAuth 4.5 device types and the
 * SequenceAuth interface types. ToReqSdkIF builds a ReqGetUserConfiguration from a
 * DevReqExtGetUserConfiguration, and ToResMessage builds a DevResExtGetUserConfiguration from a
 * ResGetUserConfiguration. Each method creates a new result object and passes a table of
 * member-name pairs, the input and that result to CopyValue.CopyTo.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_5.Convert
{
    using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtGetUserConfigurationNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserConfigurationNS;
    using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtGetUserConfigurationNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserConfigurationNS;
    internal class EventGetUserConfigurationParameter
    {
        /// <summary>
        /// プライベートコンストラクタ<BR/>
        /// </summary>
        private EventGetUserConfigurationParameter()
        {
        }

        /// <summary>
        /// 要求［V3.5:ToReqSdkIF］
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static ReqGetUserConfiguration ToReqSdkIF(DevReqExtGetUserConfiguration input)
        {
            // Each row pairs a name on the MessageAuth side (first column) with the SequenceAuth
            // name (second column). Here the first column names the input type. Only these four
            // names are given to CopyTo.
            string[,] copyList =
            {
                { "DevReqExtGetUserConfiguration.ApplicationRegistration", "ReqGetUserConfiguration.ApplicationRegistration" },
                { "DevReqExtGetUserConfiguration.DeviceInformation", "ReqGetUserConfiguration.DeviceInformation" },
                { "DevReqExtGetUserConfiguration.User", "ReqGetUserConfiguration.User" },
                { "DevReqExtGetUserConfiguration.Track", "ReqGetUserConfiguration.Track" },
            };

            ReqGetUserConfiguration res = new ReqGetUserConfiguration();
            // False matches every ToReqSdkIF in these converters, where the input is the
            // MessageAuth type.
            new CopyValue().CopyTo(false, copyList, input, res);

            return (res);
        }
        /// <summary>
        /// 応答［V3.5:ToResMessage］
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static DevResExtGetUserConfiguration ToResMessage(ResGetUserConfiguration input)
        {
            // The column order stays MessageAuth first, so in this direction the first column
            // names the result type and the second names the input.
            string[,] copyList =
            {
                { "DevResExtGetUserConfiguration.Result", "ResGetUserConfiguration.Result" },
                { "DevResExtGetUserConfiguration.DefaultApplicationInfo", "ResGetUserConfiguration.DefaultApplicationInfo" },
                { "DevResExtGetUserConfiguration.MyPanelInfo", "ResGetUserConfiguration.MyPanelInfo" },
            };

            DevResExtGetUserConfiguration res = new DevResExtGetUserConfiguration();
            // True is passed whenever the result is the MessageAuth type, as here.
            new CopyValue().CopyTo(true, copyList, input, res);

            return (res);

        }
    }
}
