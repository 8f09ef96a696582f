/*
 * Turns a device logout report into the library's report object. ToReqSdkIF creates an empty
 * output, describes four property paths in a table, and hands the table, the input and the output
 * to CopyValue.CopyTo, which fills the output.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.Common;

using DRpt = DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevRptExtLogoutNotificationNS;

using Rpt = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptLogoutNotificationNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_9.Convert
{
    class EventLogoutNotificationParameter
    {
        private EventLogoutNotificationParameter() { }

        public static Rpt.RptLogoutNotification ToReqSdkIF(DRpt.DevRptExtLogoutNotification input)
        {
            // Each row puts the device-message path first and the library path second, and the
            // property name is the same on both sides. Every converter in these files uses this
            // column order, whichever way the data flows.
            string[,] removeTargetList = new string[,] 
            {
                {"DevRptExtLogoutNotification.ApplicationRegistration", "RptLogoutNotification.ApplicationRegistration"},
                {"DevRptExtLogoutNotification.DeviceInformation", "RptLogoutNotification.DeviceInformation"},
                {"DevRptExtLogoutNotification.User", "RptLogoutNotification.User"},
                {"DevRptExtLogoutNotification.LogoutMethod", "RptLogoutNotification.LogoutMethod"}
            };

            Rpt.RptLogoutNotification output =
                new Rpt.RptLogoutNotification();

            CopyValue copyValue = new CopyValue();
            copyValue.CopyTo(false, removeTargetList,
                input, output);

            return output;
        }
    }
}
