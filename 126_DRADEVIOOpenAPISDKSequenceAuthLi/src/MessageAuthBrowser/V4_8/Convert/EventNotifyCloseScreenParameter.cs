/*
 * Converts a close-screen report from the device side into the SDK's RptNotifyCloseScreen. A table
 * of member names drives a single CopyValue.CopyTo call, which fills a result object that is
 * freshly created on each call.
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_8.Convert
{
    using System;
    using System.Collections.Generic;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifyCloseScreenNS;
    using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.DevRptExtNotifyCloseScreenNS;

    internal class EventNotifyCloseScreenParameter
    {
        /// <summary>
        /// Private, so the class is used only through its static method and holds no state.
        /// </summary>
        private EventNotifyCloseScreenParameter()
        {

        }
        public static RptNotifyCloseScreen ToReqSdkIF(DevRptExtNotifyCloseScreen input)
        {
            RptNotifyCloseScreen returnParameter = new RptNotifyCloseScreen();

            // Each row pairs a member of the result (left) with the input member it comes from
            // (right); a member with no row is never named to CopyTo.
            string[,] arrayRptNotifyCloseScreen = new string[,]
                {
                    {"DevRptExtNotifyCloseScreen.ApplicationRegistration","RptNotifyCloseScreen.ApplicationRegistration"},
                    {"DevRptExtNotifyCloseScreen.DeviceInformation","RptNotifyCloseScreen.DeviceInformation"},
                    {"DevRptExtNotifyCloseScreen.User","RptNotifyCloseScreen.User"},
                    {"DevRptExtNotifyCloseScreen.CloseInfo","RptNotifyCloseScreen.CloseInfo"}
                };

            CopyValue cv = new CopyValue();

            // Request-direction conversions in this set pass false here, and response-direction
            // ones pass true.
            cv.CopyTo(false, arrayRptNotifyCloseScreen, input, returnParameter);

            return returnParameter;
        }

    }
}
