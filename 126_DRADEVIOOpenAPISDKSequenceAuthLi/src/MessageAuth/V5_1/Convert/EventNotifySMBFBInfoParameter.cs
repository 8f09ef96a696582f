using System;
using System.Collections.Generic;
/**
 * @file EventNotifySMBFBInfoParameter.cs
 * @brief uProtocol: 5.1 EventParameter: NotifySMBFBInfo class file
 * @date 2017/04/01 New Create for V5.0
 **/
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifySMBFBInfoNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevRptExtNotifySMBFBInfoNS;

/**
 * @namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert
 * @brief uProtocol: 5.1 EventParameter: NotifySMBFBInfo Parameter class
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert
{
    /**
 *  @class EventNotifySMBFBInfoParameter
 *  @brief class of parameter for NotifySMBFBInfo processing
 *  @date 2016/06/17 new create
 **/
    class EventNotifySMBFBInfoParameter
    {

        /// <summary>
        /// Only static conversion methods are used, so instances are never created.
        /// </summary>
        private EventNotifySMBFBInfoParameter() { }

        /// <summary>
        /// Converts the device report into the SDK report. CustomAuthValue and HomeDirectories are
        /// the fields specific to this report, and none is sent back.
        /// </summary>
        public static RptNotifySMBFBInfo ToReqSdkIF(DevRptExtNotifySMBFBInfo input)
        {
            string[,] names = {
                {"DevRptExtNotifySMBFBInfo.ApplicationRegistration", "RptNotifySMBFBInfo.ApplicationRegistration"},
                {"DevRptExtNotifySMBFBInfo.DeviceInformation", "RptNotifySMBFBInfo.DeviceInformation"},
                {"DevRptExtNotifySMBFBInfo.User", "RptNotifySMBFBInfo.User"},
                {"DevRptExtNotifySMBFBInfo.CustomAuthValue", "RptNotifySMBFBInfo.CustomAuthValue"},
                {"DevRptExtNotifySMBFBInfo.HomeDirectories", "RptNotifySMBFBInfo.HomeDirectories"},
            };

            RptNotifySMBFBInfo output = new RptNotifySMBFBInfo();
            (new CopyValue()).CopyTo(false, names, input, output);
            return output;
        }
    }
}
