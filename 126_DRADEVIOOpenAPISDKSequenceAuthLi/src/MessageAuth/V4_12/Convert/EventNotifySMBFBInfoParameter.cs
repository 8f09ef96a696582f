/*
 * Converts a version 4.12 device report carrying custom authentication values and home directories
 * into the SDK report type. A string table of member paths and both objects are passed to
 * CopyValue.CopyTo.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifySMBFBInfoNS;
using msgDevRpt = DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevRptExtNotifySMBFBInfoNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_12.Convert
{
    class EventNotifySMBFBInfoParameter
    {
        private EventNotifySMBFBInfoParameter(
            )
        {
        }

        public static RptNotifySMBFBInfo ToReqSdkIF(msgDevRpt::DevRptExtNotifySMBFBInfo input)
        {
            RptNotifySMBFBInfo output = new RptNotifySMBFBInfo();
            // Besides the common registration, device and user members, this report adds
            // CustomAuthValue and HomeDirectories. Both names are spelled identically on each
            // side.
            var maps = new string[,]
            {
                { "DevRptExtNotifySMBFBInfo.ApplicationRegistration"  , "RptNotifySMBFBInfo.ApplicationRegistration"},
            { "DevRptExtNotifySMBFBInfo.DeviceInformation"  , "RptNotifySMBFBInfo.DeviceInformation"},
            { "DevRptExtNotifySMBFBInfo.User"  , "RptNotifySMBFBInfo.User"},
            { "DevRptExtNotifySMBFBInfo.CustomAuthValue"  , "RptNotifySMBFBInfo.CustomAuthValue"},
            { "DevRptExtNotifySMBFBInfo.HomeDirectories"  , "RptNotifySMBFBInfo.HomeDirectories"},
            };
            new CopyValue().CopyTo(false, maps, input, output);
            return output;
        }

    }


}
