/*
 * Converts the get-user-configuration exchange between the version 4.12 device message types and
 * the SDK interface types. ToReqSdkIF turns an incoming device request into an SDK request, and
 * ToResMessage turns the SDK response back into a device response message. Each method creates an
 * empty output, lists member-path pairs in a string table, and passes the table and both objects
 * to CopyValue.CopyTo.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserConfigurationNS;
using msgDevReq = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtGetUserConfigurationNS;
using msgDevRes = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevResExtGetUserConfigurationNS;
using sdkRes = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserConfigurationNS;


namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_12.Convert
{
    class EventGetUserConfigurationParameter
    {
        private EventGetUserConfigurationParameter(
            )
        {
        }

        /// <summary>
        /// Builds a new SDK request with the application registration, device information, user and
        /// track taken from the device request. The input object is left untouched.
        /// </summary>
        public static ReqGetUserConfiguration ToReqSdkIF(msgDevReq::DevReqExtGetUserConfiguration input)
        {
            ReqGetUserConfiguration output = new ReqGetUserConfiguration();
            // The left column names the device-message member and the right column the SDK member.
            // The paths are plain strings, so renaming a property on either type is not caught at
            // compile time.
            var maps = new string[,]
            {
                {"DevReqExtGetUserConfiguration.ApplicationRegistration", "ReqGetUserConfiguration.ApplicationRegistration"},
                {"DevReqExtGetUserConfiguration.DeviceInformation", "ReqGetUserConfiguration.DeviceInformation"},
                {"DevReqExtGetUserConfiguration.User", "ReqGetUserConfiguration.User"},
                {"DevReqExtGetUserConfiguration.Track", "ReqGetUserConfiguration.Track"},
            };
            // The flag is false in every converter here whose left column names the input's type.
            new CopyValue().CopyTo(false, maps, input, output);
            return output;
        }

        public static msgDevRes::DevResExtGetUserConfiguration ToResMessage(sdkRes::ResGetUserConfiguration input)
        {
            msgDevRes::DevResExtGetUserConfiguration output = new msgDevRes::DevResExtGetUserConfiguration();
            var maps = new string[,]
            {
                  { "DevResExtGetUserConfiguration.Result","ResGetUserConfiguration.Result"},
                  { "DevResExtGetUserConfiguration.DefaultApplicationInfo","ResGetUserConfiguration.DefaultApplicationInfo"},
                  { "DevResExtGetUserConfiguration.MyPanelInfo","ResGetUserConfiguration.MyPanelInfo"},
            };
            // The flag is true in every converter here whose left column names the output's type.
            new CopyValue().CopyTo(true, maps, input, output);
            return output;
        }
    }


}
