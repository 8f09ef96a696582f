/*
 * Converts the set-default-application exchange between the MessageAuth 4.5 device types and the
 * SequenceAuth interface types. ToReqSdkIF maps the device request into ReqSetDefaultApplication,
 * and ToResMessage maps ResSetDefaultApplication back into DevResExtSetDefaultApplication. Each
 * builds its result and passes a name-pair table with input and result to CopyValue.CopyTo.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_5.Convert
{
    using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtSetDefaultApplicationNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetDefaultApplicationNS;
    using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtSetDefaultApplicationNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResSetDefaultApplicationNS;
    internal class EventSetDefaultApplicationParameter
    {
        /// <summary>
        /// プライベートコンストラクタ<BR/>
        /// </summary>
        private EventSetDefaultApplicationParameter()
        {
        }

        /// <summary>
        /// 要求［V3.5:ToReqSdkIF］
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static ReqSetDefaultApplication ToReqSdkIF(DevReqExtSetDefaultApplication input)
        {
            // Six rows. DefaultApplicationInfo is the member being set, and Track and Langcode
            // accompany the shared registration, device and user entries. The first column names
            // the input.
            string[,] copyList =
            {
                { "DevReqExtSetDefaultApplication.ApplicationRegistration", "ReqSetDefaultApplication.ApplicationRegistration" },
                { "DevReqExtSetDefaultApplication.DeviceInformation", "ReqSetDefaultApplication.DeviceInformation" },
                { "DevReqExtSetDefaultApplication.User", "ReqSetDefaultApplication.User" },
                { "DevReqExtSetDefaultApplication.DefaultApplicationInfo", "ReqSetDefaultApplication.DefaultApplicationInfo" },
                { "DevReqExtSetDefaultApplication.Track", "ReqSetDefaultApplication.Track" },
                { "DevReqExtSetDefaultApplication.Langcode", "ReqSetDefaultApplication.Langcode" },
            };

            ReqSetDefaultApplication res = new ReqSetDefaultApplication();
            // False, because the input is the MessageAuth type.
            new CopyValue().CopyTo(false, copyList, input, res);

            return (res);
        }
        /// <summary>
        /// 応答［V3.5:ToResMessage］
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static DevResExtSetDefaultApplication ToResMessage(ResSetDefaultApplication input)
        {
            // Besides Result, this response also carries Message, which the logout and screen-data
            // responses do not.
            string[,] copyList =
            {
                { "DevResExtSetDefaultApplication.Result", "ResSetDefaultApplication.Result" },
                { "DevResExtSetDefaultApplication.Message", "ResSetDefaultApplication.Message" },
            };

            DevResExtSetDefaultApplication res = new DevResExtSetDefaultApplication();
            // True, because the result is the MessageAuth type.
            new CopyValue().CopyTo(true, copyList, input, res);

            return (res);
        }
    }
}
