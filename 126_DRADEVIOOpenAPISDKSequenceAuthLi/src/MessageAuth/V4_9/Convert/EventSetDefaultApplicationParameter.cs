/*
 * Converts a set-default-application exchange in both directions. ToReqSdkIF maps six listed
 * properties of the device request into a library request. ToResMessage maps the library
 * response's Result and Message back into a device response. Each method creates a new target,
 * describes the copy as a two-column path table and calls CopyValue.CopyTo once.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.Common;

using DRes = DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevResExtSetDefaultApplicationNS;
using DReq = DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevReqExtSetDefaultApplicationNS;

using Res = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResSetDefaultApplicationNS;
using Req = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetDefaultApplicationNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_9.Convert
{
    /// <summary>
    /// The event to set default application parameter.
    /// </summary>
    class EventSetDefaultApplicationParameter
    {
        /// <summary>
        /// Because the constructor is private, the class is used only through its static
        /// converters.
        /// </summary>
        private EventSetDefaultApplicationParameter(){}

        /// <summary>
        /// Converts the request message(device => shared server) to the data(SequenceAuthLibrary.IF) for request.
        /// </summary>
        /// <param name="input">The request message. (device => shared server)</param>
        /// <returns>The data for request. (SequenceAuthLibrary.IF)</returns>
        public static Req.ReqSetDefaultApplication ToReqSdkIF(DReq.DevReqExtSetDefaultApplication input)
        {
            // The array is 6 by 2, and each row pairs a DevReqExtSetDefaultApplication path with
            // the same-named ReqSetDefaultApplication path. The blank line before the closing
            // brace does not add a row.
            string[,] removeTargetList = new string[,] 
            {
                {"DevReqExtSetDefaultApplication.ApplicationRegistration", "ReqSetDefaultApplication.ApplicationRegistration"},
                {"DevReqExtSetDefaultApplication.DeviceInformation", "ReqSetDefaultApplication.DeviceInformation"},
                {"DevReqExtSetDefaultApplication.User", "ReqSetDefaultApplication.User"},
                {"DevReqExtSetDefaultApplication.DefaultApplicationInfo", "ReqSetDefaultApplication.DefaultApplicationInfo"},
                {"DevReqExtSetDefaultApplication.Track", "ReqSetDefaultApplication.Track"},
                {"DevReqExtSetDefaultApplication.Langcode", "ReqSetDefaultApplication.Langcode"}
                
            };

            Req.ReqSetDefaultApplication output =
                new Req.ReqSetDefaultApplication();

            CopyValue copyValue = new CopyValue();
            // A new CopyValue is created on each call, so nothing from one conversion is kept for
            // the next.
            copyValue.CopyTo(false, removeTargetList,
                input, output);

            return output;
        }

        /// <summary>
        /// Converts the response data(SequenceAuthLibrary.IF) to the response message(shared server => device).
        /// </summary>
        /// <param name="input">The response data. (SequenceAuthLibrary.IF)</param>
        /// <returns>The response message. (shared server => device)</returns>
        public static DRes.DevResExtSetDefaultApplication ToResMessage(Res.ResSetDefaultApplication input)
        {
            // Here the output type, DevResExtSetDefaultApplication, is in the left column and the
            // input type is in the right one. This keeps the message-side-first column order of
            // the request table.
            string[,] copyTargetList = new string[,]
            {
                {"DevResExtSetDefaultApplication.Result", "ResSetDefaultApplication.Result"},
                {"DevResExtSetDefaultApplication.Message", "ResSetDefaultApplication.Message"}
            };

            DRes.DevResExtSetDefaultApplication output =
                new DRes.DevResExtSetDefaultApplication();

            CopyValue copyValue = new CopyValue();
            // true is passed because this conversion runs from the library type to the device
            // message.
            copyValue.CopyTo(true, copyTargetList,
                input, output);

            return output;
        }
    }
}
