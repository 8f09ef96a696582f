/*
 * Converts a version 4.12 device logout-notification report into the SDK report type. A
 * member-path table is passed to CopyValue.CopyTo, with the device report as the input and a
 * freshly created report as the output.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptLogoutNotificationNS;
using msgDevRpt = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevRptExtLogoutNotificationNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_12.Convert
{
    class EventLogoutNotificationParameter
    {
        private EventLogoutNotificationParameter(
            )
        {
        }

        public static RptLogoutNotification ToReqSdkIF(msgDevRpt::DevRptExtLogoutNotification input)
        {
            RptLogoutNotification output = new RptLogoutNotification();
            // Only the four listed members are named for copying. A member added to either report
            // type must also be added here as a row.
            var maps = new string[,]
            {
                { "DevRptExtLogoutNotification.ApplicationRegistration"  , "RptLogoutNotification.ApplicationRegistration"},
            { "DevRptExtLogoutNotification.DeviceInformation"  , "RptLogoutNotification.DeviceInformation"},
            { "DevRptExtLogoutNotification.User"  , "RptLogoutNotification.User"},
            { "DevRptExtLogoutNotification.LogoutMethod"  , "RptLogoutNotification.LogoutMethod"},

            };
            new CopyValue().CopyTo(false, maps, input, output);
            return output;
        }

    }


}
