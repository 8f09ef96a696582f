using System;
using System.Collections.Generic;
/**
 * @file EventNotifyCloseScreenParameter.cs
 * @brief uProtocol: 5.1 EventParameter: NotifyCloseScreen class file
 * @date 2018/10/1 New Create for V5.1.1 MyPanel
 **/
using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevRptExtNotifyCloseScreenNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifyCloseScreenNS;

/**
 * @namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert
 * @brief uProtocol: 5.1 EventParameter: NotifyCloseScreen Parameter class
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert
{
    /**
 *  @class EventNotifyCloseScreenParameter
 *  @brief class of parameter for NotifyCloseScreen processing
 *  @date 2016/06/17 new create
 **/
    class EventNotifyCloseScreenParameter
    {

        /// <summary>
        /// Only static conversion methods are used, so instances are never created.
        /// </summary>
        private EventNotifyCloseScreenParameter() { }

        // for V5.1
        public static RptNotifyCloseScreen ToReqSdkIF(DevRptExtNotifyCloseScreen input)
        {
            // The CloseInfo row carries the screen-close details; the other three rows match the
            // logout report. The flag is false because the output is on the SDK side.
            string[,] names = {
                {"DevRptExtNotifyCloseScreen.ApplicationRegistration", "RptNotifyCloseScreen.ApplicationRegistration"},
                {"DevRptExtNotifyCloseScreen.DeviceInformation", "RptNotifyCloseScreen.DeviceInformation"},
                {"DevRptExtNotifyCloseScreen.User", "RptNotifyCloseScreen.User"},
                {"DevRptExtNotifyCloseScreen.CloseInfo", "RptNotifyCloseScreen.CloseInfo"},
            };
            RptNotifyCloseScreen output = new RptNotifyCloseScreen();
            (new CopyValue()).CopyTo(false, names, input, output);
            return output;
        }

    }
}
