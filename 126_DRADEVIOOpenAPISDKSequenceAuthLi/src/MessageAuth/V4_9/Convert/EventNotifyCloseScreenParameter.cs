using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.Common;

using DRpt = DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevRptExtNotifyCloseScreenNS;

using Rpt = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifyCloseScreenNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_9.Convert
{
    /// <summary>
    /// The event to notify close screen parameter.
    /// </summary>
    class EventNotifyCloseScreenParameter
    {
        /// <summary>
        /// Private so the class is never instantiated; only the static converter is used.
        /// </summary>
        private EventNotifyCloseScreenParameter(){}

        /// <summary>
        /// Converts the request message(device => shared server) to the data(SequenceAuthLibrary.IF) for request.
        /// </summary>
        /// <param name="input">The request message. (device => shared server)</param>
        /// <returns>The data for request. (SequenceAuthLibrary.IF)</returns>
        public static Rpt.RptNotifyCloseScreen ToReqSdkIF(DRpt.DevRptExtNotifyCloseScreen input)
        {
            // Pairs each device report path with its library path. CloseInfo is the only member
            // specific to this report; the other three rows are shared by most requests here.
            string[,] removeTargetList = new string[,] 
            {
                {"DevRptExtNotifyCloseScreen.ApplicationRegistration", "RptNotifyCloseScreen.ApplicationRegistration"},
                {"DevRptExtNotifyCloseScreen.DeviceInformation", "RptNotifyCloseScreen.DeviceInformation"},
                {"DevRptExtNotifyCloseScreen.User", "RptNotifyCloseScreen.User"},
                {"DevRptExtNotifyCloseScreen.CloseInfo", "RptNotifyCloseScreen.CloseInfo"}
            };

            Rpt.RptNotifyCloseScreen output =
                new Rpt.RptNotifyCloseScreen();

            CopyValue copyValue = new CopyValue();
            // Uses false, like every conversion from a device message into library data.
            copyValue.CopyTo(false, removeTargetList,
                input, output);

            return output;
        }
    }
}
