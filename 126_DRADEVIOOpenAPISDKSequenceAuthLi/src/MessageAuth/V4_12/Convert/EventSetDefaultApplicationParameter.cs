/*
 * Converts the set-default-application exchange between the version 4.12 device messages and the
 * SDK types. ToReqSdkIF copies six request members, including DefaultApplicationInfo, into a new
 * SDK request. ToResMessage copies Result and Message into a new device response. Both methods use
 * CopyValue.CopyTo with string tables of member paths, and the flag differs by direction.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetDefaultApplicationNS;
using msgDevReq = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtSetDefaultApplicationNS;
using msgDevRes = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevResExtSetDefaultApplicationNS;
using sdkRes = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResSetDefaultApplicationNS;


namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_12.Convert
{
    class EventSetDefaultApplicationParameter
    {
        private EventSetDefaultApplicationParameter(
            )
        {
        }

        public static ReqSetDefaultApplication ToReqSdkIF(msgDevReq::DevReqExtSetDefaultApplication input)
        {
            ReqSetDefaultApplication output = new ReqSetDefaultApplication();
            // The request table includes Track and Langcode in addition to the application info
            // being set.
            var maps = new string[,]
            {
                { "DevReqExtSetDefaultApplication.ApplicationRegistration"  , "ReqSetDefaultApplication.ApplicationRegistration"},
            { "DevReqExtSetDefaultApplication.DeviceInformation"  , "ReqSetDefaultApplication.DeviceInformation"},
            { "DevReqExtSetDefaultApplication.User"  , "ReqSetDefaultApplication.User"},
            { "DevReqExtSetDefaultApplication.DefaultApplicationInfo"  , "ReqSetDefaultApplication.DefaultApplicationInfo"},
            { "DevReqExtSetDefaultApplication.Track"  , "ReqSetDefaultApplication.Track"},
            { "DevReqExtSetDefaultApplication.Langcode"  , "ReqSetDefaultApplication.Langcode"},

            };
            new CopyValue().CopyTo(false, maps, input, output);
            return output;
        }

        /// <summary>
        /// The device response receives both the Result and a Message from the SDK response.
        /// </summary>
        public static msgDevRes::DevResExtSetDefaultApplication ToResMessage(sdkRes::ResSetDefaultApplication input)
        {
            msgDevRes::DevResExtSetDefaultApplication output = new msgDevRes::DevResExtSetDefaultApplication();
            // The left column names the device response member, so true is passed below.
            var maps = new string[,]
            {
                  { "DevResExtSetDefaultApplication.Result","ResSetDefaultApplication.Result"},
                 { "DevResExtSetDefaultApplication.Message","ResSetDefaultApplication.Message"},
            };
            new CopyValue().CopyTo(true, maps, input, output);
            return output;
        }
    }


}
