/*
 * Converts the logout exchange between the version 4.12 device messages and the SDK types.
 * ToReqSdkIF maps the registration, device and user of the device request into a new SDK request.
 * ToResMessage maps only Result from the SDK response into a new device response. Both methods
 * delegate the copying to CopyValue.CopyTo through string tables of member paths.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyLogoutNS;
using msgDevReq = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtNotifyLogoutNS;
using msgDevRes = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevResExtNotifyLogoutNS;
using sdkRes = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyLogoutNS;


namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_12.Convert
{
    class EventNotifyLogoutParameter
    {
        private EventNotifyLogoutParameter(
            )
        {
        }

        public static ReqNotifyLogout ToReqSdkIF(msgDevReq::DevReqExtNotifyLogout input)
        {
            ReqNotifyLogout output = new ReqNotifyLogout();
            var maps = new string[,]
            {
                { "DevReqExtNotifyLogout.ApplicationRegistration"  , "ReqNotifyLogout.ApplicationRegistration"},
            { "DevReqExtNotifyLogout.DeviceInformation"  , "ReqNotifyLogout.DeviceInformation"},
            { "DevReqExtNotifyLogout.User"  , "ReqNotifyLogout.User"},

            };
            new CopyValue().CopyTo(false, maps, input, output);
            return output;
        }

        /// <summary>
        /// The device response receives only the Result member. No other SDK response member is
        /// named in the table.
        /// </summary>
        public static msgDevRes::DevResExtNotifyLogout ToResMessage(sdkRes::ResNotifyLogout input)
        {
            msgDevRes::DevResExtNotifyLogout output = new msgDevRes::DevResExtNotifyLogout();
            var maps = new string[,]
            {
                  { "DevResExtNotifyLogout.Result","ResNotifyLogout.Result"},
            };
            // The flag is true because the device response is the output.
            new CopyValue().CopyTo(true, maps, input, output);
            return output;
        }
    }


}
