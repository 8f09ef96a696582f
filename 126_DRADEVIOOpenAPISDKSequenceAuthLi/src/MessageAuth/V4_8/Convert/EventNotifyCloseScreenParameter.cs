/*
 * Maps a device close-screen report onto the sequence library's RptNotifyCloseScreen. It does this
 * by passing a four-row table of property-name pairs to CopyValue.CopyTo. Only the inbound report
 * direction is converted.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.DevRptExtNotifyCloseScreenNS;
using ReqIF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifyCloseScreenNS;
using ResIF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifyCloseScreenResNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_8.Convert
{
    class EventNotifyCloseScreenParameter
    {
        private EventNotifyCloseScreenParameter()
        {
        }

        public static ReqIF.RptNotifyCloseScreen ToReqSdkIF( DevRptExtNotifyCloseScreen input)
        {
            // CloseInfo is the one row beyond the registration, device and user fields that the
            // other inbound tables share.
            string[,] svPropTable = new string[,]
            {
                {"DevRptExtNotifyCloseScreen.ApplicationRegistration", "RptNotifyCloseScreen.ApplicationRegistration"},
                {"DevRptExtNotifyCloseScreen.DeviceInformation", "RptNotifyCloseScreen.DeviceInformation"},
                {"DevRptExtNotifyCloseScreen.User", "RptNotifyCloseScreen.User"},
                {"DevRptExtNotifyCloseScreen.CloseInfo", "RptNotifyCloseScreen.CloseInfo"},
            };

            ReqIF.RptNotifyCloseScreen ret = new ReqIF.RptNotifyCloseScreen();
            // The flag is false because the input type is the one named in the first column.
            new CopyValue().CopyTo( false, svPropTable, input, ret );
            return ret;
        }
    }
}
