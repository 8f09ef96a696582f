/*
 * Maps a DevRptExtNotifySMBFBInfo report from the device into the library's RptNotifySMBFBInfo. It
 * lists five property paths and lets CopyValue.CopyTo fill a newly created output.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.Common;

using DRpt = DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevRptExtNotifySMBFBInfoNS;

using Rpt = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifySMBFBInfoNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_9.Convert
{
    class EventNotifySMBFBInfoParameter
    {
        private EventNotifySMBFBInfoParameter() { }

        public static Rpt.RptNotifySMBFBInfo ToReqSdkIF(DRpt.DevRptExtNotifySMBFBInfo input)
        {
            // Rows run message-side path first and library path second. A property left out of
            // this table has no other step in this method that copies it.
            string[,] removeTargetList = new string[,] 
            {
                {"DevRptExtNotifySMBFBInfo.ApplicationRegistration", "RptNotifySMBFBInfo.ApplicationRegistration"},
                {"DevRptExtNotifySMBFBInfo.DeviceInformation", "RptNotifySMBFBInfo.DeviceInformation"},
                {"DevRptExtNotifySMBFBInfo.User", "RptNotifySMBFBInfo.User"},
                {"DevRptExtNotifySMBFBInfo.CustomAuthValue", "RptNotifySMBFBInfo.CustomAuthValue"},
                {"DevRptExtNotifySMBFBInfo.HomeDirectories", "RptNotifySMBFBInfo.HomeDirectories"}
            };

            Rpt.RptNotifySMBFBInfo output =
                new Rpt.RptNotifySMBFBInfo();

            CopyValue copyValue = new CopyValue();
            // false is the same flag every message-to-library conversion in these files passes.
            copyValue.CopyTo(false, removeTargetList,
                input, output);

            return output;
        }
    }
}
