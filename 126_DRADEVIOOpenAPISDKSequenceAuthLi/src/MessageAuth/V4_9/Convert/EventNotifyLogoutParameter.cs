using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.Common;

using DRes = DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevResExtNotifyLogoutNS;
using DReq = DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevReqExtNotifyLogoutNS;

using Res = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyLogoutNS;
using Req = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyLogoutNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_9.Convert
{
    /// <summary>
    /// The event to notify logout parameter.
    /// </summary>
    class EventNotifyLogoutParameter
    {
        /// <summary>
        /// Private so the class is never instantiated; callers use the static converters.
        /// </summary>
        private EventNotifyLogoutParameter(){}

        /// <summary>
        /// Converts the request message(device => shared server) to the data(SequenceAuthLibrary.IF) for request.
        /// </summary>
        /// <param name="input">The request message. (device => shared server)</param>
        /// <returns>The data for request. (SequenceAuthLibrary.IF)</returns>
        public static Req.ReqNotifyLogout ToReqSdkIF(DReq.DevReqExtNotifyLogout input)
        {
            // Only the three common members are mapped. This request carries nothing beyond the
            // application, device and user.
            string[,] removeTargetList = new string[,]
            {
                {"DevReqExtNotifyLogout.ApplicationRegistration", "ReqNotifyLogout.ApplicationRegistration"},
                {"DevReqExtNotifyLogout.DeviceInformation", "ReqNotifyLogout.DeviceInformation"},
                {"DevReqExtNotifyLogout.User", "ReqNotifyLogout.User"}
            };

            Req.ReqNotifyLogout output =
                new Req.ReqNotifyLogout();

            CopyValue copyValue = new CopyValue();
            // Uses false, as every conversion of a device request does.
            copyValue.CopyTo(false, removeTargetList,
                input, output);

            return output;
        }

        /// <summary>
        /// Converts the response data(SequenceAuthLibrary.IF) to the response message(shared server => device).
        /// </summary>
        /// <param name="input">The response data. (SequenceAuthLibrary.IF)</param>
        /// <returns>The response message. (shared server => device)</returns>
        public static DRes.DevResExtNotifyLogout ToResMessage(Res.ResNotifyLogout input)
        {
            // Only Result is returned to the device. Any other member of the library response is
            // ignored by this conversion.
            string[,] copyTargetList = new string[,]
            {
                {"DevResExtNotifyLogout.Result", "ResNotifyLogout.Result"}
            };

            DRes.DevResExtNotifyLogout output =
                    new DRes.DevResExtNotifyLogout();

            CopyValue copyValue = new CopyValue();
            // Uses true, like every conversion from a library response to a device message.
            copyValue.CopyTo(true, copyTargetList,
                input, output);

            return output;
        }
    }
}
