/*
 * Converts three device-side report messages into the matching sequence-library report types: a
 * logout notification, a close-screen notification and an SMBFB info notification. Each class
 * holds one static ToReqSdkIF method and cannot be instantiated. Each method builds a two-column
 * table of property paths, creates an empty target object and hands the table, input and target to
 * a new CopyValue. The first column of every table names the MessageAuthBrowser4_10Library type
 * and the second the SequenceAuthLibrary type. All three calls pass false because the input is the
 * first-column type.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_10.Convert
{
    internal class EventLogoutNotificationParameter
    {
        /// <summary>
        /// Private so that callers use only the static converter and no instance is ever created.
        /// </summary>
        private EventLogoutNotificationParameter()
        {

        }

        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptLogoutNotificationNS.RptLogoutNotification ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevRptExtLogoutNotificationNS.DevRptExtLogoutNotification input)
        {

            // Each row pairs a path on the input type with the path of the same-named property on
            // the output type, so carrying a further property over needs a further row.
            string[,] map =
            {
                {"DevRptExtLogoutNotification.ApplicationRegistration", "RptLogoutNotification.ApplicationRegistration"},
                {"DevRptExtLogoutNotification.DeviceInformation", "RptLogoutNotification.DeviceInformation"},
                {"DevRptExtLogoutNotification.User","RptLogoutNotification.User"},
                {"DevRptExtLogoutNotification.LogoutMethod","RptLogoutNotification.LogoutMethod"}
            };
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptLogoutNotificationNS.RptLogoutNotification output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptLogoutNotificationNS.RptLogoutNotification();
            CopyValue cv = new CopyValue();
            // This passes false, matching the other request-direction calls in this namespace,
            // where the input is the type named in the first column; the response converters,
            // which read the second-column type, pass true.
            cv.CopyTo(false, map, input, output);

            return output;
        }
    }

    internal class EventNotifyCloseScreenParameter
    {
        private EventNotifyCloseScreenParameter()
        {

        }

        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifyCloseScreenNS.RptNotifyCloseScreen ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevRptExtNotifyCloseScreenNS.DevRptExtNotifyCloseScreen input)
        {

            // This table has the same shape as the logout table, with CloseInfo in place of
            // LogoutMethod as the fourth row.
            string[,] map =
            {
                {"DevRptExtNotifyCloseScreen.ApplicationRegistration", "RptNotifyCloseScreen.ApplicationRegistration"},
                {"DevRptExtNotifyCloseScreen.DeviceInformation", "RptNotifyCloseScreen.DeviceInformation"},
                {"DevRptExtNotifyCloseScreen.User","RptNotifyCloseScreen.User"},
                {"DevRptExtNotifyCloseScreen.CloseInfo","RptNotifyCloseScreen.CloseInfo"}
            };
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifyCloseScreenNS.RptNotifyCloseScreen output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifyCloseScreenNS.RptNotifyCloseScreen();
            CopyValue cv = new CopyValue();
            cv.CopyTo(false, map, input, output);

            return output;
        }
    }

    internal class EventNotifySMBFBInfoParameter
    {
        private EventNotifySMBFBInfoParameter()
        {

        }

        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifySMBFBInfoNS.RptNotifySMBFBInfo ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevRptExtNotifySMBFBInfoNS.DevRptExtNotifySMBFBInfo input)
        {

            // There are five rows: the three shared header properties (ApplicationRegistration,
            // DeviceInformation, User) plus CustomAuthValue and HomeDirectories.
            string[,] map =
            {
                {"DevRptExtNotifySMBFBInfo.ApplicationRegistration", "RptNotifySMBFBInfo.ApplicationRegistration"},
                {"DevRptExtNotifySMBFBInfo.DeviceInformation", "RptNotifySMBFBInfo.DeviceInformation"},
                {"DevRptExtNotifySMBFBInfo.User","RptNotifySMBFBInfo.User"},
                {"DevRptExtNotifySMBFBInfo.CustomAuthValue","RptNotifySMBFBInfo.CustomAuthValue"},
                {"DevRptExtNotifySMBFBInfo.HomeDirectories","RptNotifySMBFBInfo.HomeDirectories"}
            };
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifySMBFBInfoNS.RptNotifySMBFBInfo output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifySMBFBInfoNS.RptNotifySMBFBInfo();
            CopyValue cv = new CopyValue();
            // The output is returned as CopyTo filled it; nothing here checks whether any property
            // was set.
            cv.CopyTo(false, map, input, output);

            return output;
        }
    }
}
