using System;
using System.Collections.Generic;
/**
 * @file EventLogoutNotificationParameter.cs
 * @brief uProtocol: 5.1 EventParameter: LogoutNotification class file
 * @date 2017/04/01 New Create for V5.0
 **/
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptLogoutNotificationNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevRptExtLogoutNotificationNS;

/**
 * @namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert
 * @brief uProtocol: 5.1 EventParameter: LogoutNotification Parameter class
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert
{
    /**
 *  @class EventLogoutNotificationParameter
 *  @brief class of parameter for LogoutNotification processing
 *  @date 2016/06/17 new create
 **/
    class EventLogoutNotificationParameter
    {

        /// <summary>
        /// Only static conversion methods are used, so instances are never created.
        /// </summary>
        private EventLogoutNotificationParameter() { }

        /// <summary>
        /// Converts the device logout report into the SDK report. It is named ToReqSdkIF like the
        /// request converters, although the input is a report with no reply. Only the four listed
        /// fields are copied.
        /// </summary>
        public static RptLogoutNotification ToReqSdkIF(DevRptExtLogoutNotification input)
        {
            string[,] names = {
                {"DevRptExtLogoutNotification.ApplicationRegistration", "RptLogoutNotification.ApplicationRegistration"},
                {"DevRptExtLogoutNotification.DeviceInformation", "RptLogoutNotification.DeviceInformation"},
                {"DevRptExtLogoutNotification.User", "RptLogoutNotification.User"},
                {"DevRptExtLogoutNotification.LogoutMethod", "RptLogoutNotification.LogoutMethod"},
            };

            RptLogoutNotification output = new RptLogoutNotification();
            (new CopyValue()).CopyTo(false, names, input, output);
            return output;
        }
    }
}
