/*
 * Converts the logout notification between the MessageAuth 4.5 device types and the SequenceAuth
 * interface types. ToReqSdkIF maps the request into ReqNotifyLogout, and ToResMessage maps
 * ResNotifyLogout back into DevResExtNotifyLogout. Both build a new object and fill it through
 * CopyValue.CopyTo.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_5.Convert
{
    using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyLogoutNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyLogoutNS;
    using DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtNotifyLogoutNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyLogoutNS;
    internal class EventNotifyLogoutParameter
    {
        /// <summary>
        /// プライベートコンストラクタ<BR/>
        /// </summary>
        private EventNotifyLogoutParameter()
        {
        }

        /// <summary>
        /// 要求［V3.5:ToReqSdkIF］
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static ReqNotifyLogout ToReqSdkIF(DevReqExtNotifyLogout input)
        {
            // This table has only the three entries shared by most requests here: registration,
            // device information and user.
            string[,] copyList =
            {
                { "DevReqExtNotifyLogout.ApplicationRegistration", "ReqNotifyLogout.ApplicationRegistration" },
                { "DevReqExtNotifyLogout.DeviceInformation", "ReqNotifyLogout.DeviceInformation" },
                { "DevReqExtNotifyLogout.User", "ReqNotifyLogout.User" },
            };

            ReqNotifyLogout res = new ReqNotifyLogout();
            new CopyValue().CopyTo(false, copyList, input, res);

            return (res);
        }
        /// <summary>
        /// 応答［V3.5:ToResMessage］
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static DevResExtNotifyLogout ToResMessage(ResNotifyLogout input)
        {
            // A single row, so Result is the only name handed to CopyTo for the response.
            string[,] copyList =
            {
                { "DevResExtNotifyLogout.Result", "ResNotifyLogout.Result" },
            };

            DevResExtNotifyLogout res = new DevResExtNotifyLogout();
            // True, because the result is the MessageAuth type.
            new CopyValue().CopyTo(true, copyList, input, res);

            return (res);

        }
    }
}
