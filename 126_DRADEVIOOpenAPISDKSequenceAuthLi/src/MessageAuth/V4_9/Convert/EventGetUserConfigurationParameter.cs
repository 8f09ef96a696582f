using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.Common;

using DRes = DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevResExtGetUserConfigurationNS;
using DReq = DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevReqExtGetUserConfigurationNS;

using Res = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserConfigurationNS;
using Req = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserConfigurationNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_9.Convert
{
    /// <summary>
    /// The event to get user configuration parameter.
    /// </summary>
    class EventGetUserConfigurationParameter
    {
        /// <summary>
        /// Private so the class is never instantiated; callers use only its static converters.
        /// </summary>
        private EventGetUserConfigurationParameter(){}

        /// <summary>
        /// Converts the request message(device => shared server) to the data(SequenceAuthLibrary.IF) for request.
        /// </summary>
        /// <param name="input">The request message. (device => shared server)</param>
        /// <returns>The data for request. (SequenceAuthLibrary.IF)</returns>
        public static Req.ReqGetUserConfiguration ToReqSdkIF(DReq.DevReqExtGetUserConfiguration input)
        {
            // Each row pairs a property path on the device message type (left) with the matching
            // path on the library type (right). Only the four listed members take part in this
            // conversion.
            string[,] removeTargetList = new string[,]
            {
                {"DevReqExtGetUserConfiguration.ApplicationRegistration", "ReqGetUserConfiguration.ApplicationRegistration"},
                {"DevReqExtGetUserConfiguration.DeviceInformation", "ReqGetUserConfiguration.DeviceInformation"},
                {"DevReqExtGetUserConfiguration.User", "ReqGetUserConfiguration.User"},
                {"DevReqExtGetUserConfiguration.Track", "ReqGetUserConfiguration.Track"}
            };

            Req.ReqGetUserConfiguration output =
                new Req.ReqGetUserConfiguration();

            // A new CopyValue is created per call, so no copy state is shared between concurrent
            // conversions.
            CopyValue copyValue = new CopyValue();
            // The first argument is false here and in every device-to-library conversion, and true
            // in every library-to-device one. Keep that pairing when adding a converter.
            copyValue.CopyTo(false, removeTargetList,
                input, output);

            return output;
        }

        /// <summary>
        /// Converts the response data(SequenceAuthLibrary.IF) to the response message(shared server => device).
        /// </summary>
        /// <param name="input">The response data. (SequenceAuthLibrary.IF)</param>
        /// <returns>The response message. (shared server => device)</returns>
        public static DRes.DevResExtGetUserConfiguration ToResMessage(Res.ResGetUserConfiguration input)
        {
            // Only Result, DefaultApplicationInfo and MyPanelInfo are listed for the reply. A
            // member added to either response type stays unset in the device message until a row
            // is added here.
            string[,] copyTargetList = new string[,]
            {
                {"DevResExtGetUserConfiguration.Result", "ResGetUserConfiguration.Result"},
                {"DevResExtGetUserConfiguration.DefaultApplicationInfo", "ResGetUserConfiguration.DefaultApplicationInfo"},
                {"DevResExtGetUserConfiguration.MyPanelInfo", "ResGetUserConfiguration.MyPanelInfo"}
            };

            DRes.DevResExtGetUserConfiguration output =
                new DRes.DevResExtGetUserConfiguration();

            CopyValue copyValue = new CopyValue();
            copyValue.CopyTo(true, copyTargetList,
                input, output);

            return output;
        }
    }
}
