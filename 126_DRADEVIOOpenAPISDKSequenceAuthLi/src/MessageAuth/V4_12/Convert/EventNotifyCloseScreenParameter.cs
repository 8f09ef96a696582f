/*
 * Converts a version 4.12 device close-screen report into the SDK report type. ToReqSdkIF fills a
 * new report by handing a string table of member paths and both objects to CopyValue.CopyTo.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifyCloseScreenNS;
using msgDevRpt = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevRptExtNotifyCloseScreenNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_12.Convert
{
    class EventNotifyCloseScreenParameter
    {
        private EventNotifyCloseScreenParameter(
            )
        {
        }

        public static RptNotifyCloseScreen ToReqSdkIF(msgDevRpt::DevRptExtNotifyCloseScreen input)
        {
            RptNotifyCloseScreen output = new RptNotifyCloseScreen();
            // These rows share the registration, device and user members with the other report
            // converters. CloseInfo is the member specific to this report.
            var maps = new string[,]
            {
                { "DevRptExtNotifyCloseScreen.ApplicationRegistration"  , "RptNotifyCloseScreen.ApplicationRegistration"},
            { "DevRptExtNotifyCloseScreen.DeviceInformation"  , "RptNotifyCloseScreen.DeviceInformation"},
            { "DevRptExtNotifyCloseScreen.User"  , "RptNotifyCloseScreen.User"},
            { "DevRptExtNotifyCloseScreen.CloseInfo"  , "RptNotifyCloseScreen.CloseInfo"},

            };
            new CopyValue().CopyTo(false, maps, input, output);
            return output;
        }

    }


}
