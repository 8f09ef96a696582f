/*
 * Converts NotifyLogout messages: the device request becomes the library request, and the library
 * response becomes the device response, each through a CopyValue name table.
 */
using System;
using System.Collections.Generic;
/**
 * @file EventNotifyLogoutParameter.cs
 * @brief uProtocol: 5.1 EventParameter: NotifyLogout class file
 * @date 2017/04/01 New Create for V5.0
 **/
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyLogoutNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtNotifyLogoutNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyLogoutNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevResExtNotifyLogoutNS;

/**
 * @namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert
 * @brief uProtocol: 5.1 EventParameter: NotifyLogout Parameter class
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert
{
    /**
 *  @class EventNotifyLogoutParameter
 *  @brief class of parameter for NotifyLogout processing
 *  @date 2016/06/17 new create
 **/
    class EventNotifyLogoutParameter
    {

        private EventNotifyLogoutParameter() { }

        /// <summary>
        /// Only the three identifying parts are carried: ApplicationRegistration, DeviceInformation
        /// and User. This mapping has no logout-specific payload.
        /// </summary>
        public static ReqNotifyLogout ToReqSdkIF(DevReqExtNotifyLogout input)
        {
            string[,] names = {
                {"DevReqExtNotifyLogout.ApplicationRegistration", "ReqNotifyLogout.ApplicationRegistration"},
                {"DevReqExtNotifyLogout.DeviceInformation", "ReqNotifyLogout.DeviceInformation"},
                {"DevReqExtNotifyLogout.User", "ReqNotifyLogout.User"},
            };
            ReqNotifyLogout output = new ReqNotifyLogout();
            (new CopyValue()).CopyTo(false, names, input, output);
            return output;
        }

        public static DevResExtNotifyLogout ToResMessage(ResNotifyLogout input)
        {
            // The response table holds a single row, so Result is the only field this conversion
            // passes back to the device.
            string[,] names = {
                {"DevResExtNotifyLogout.Result", "ResNotifyLogout.Result"},
            };
            // Each call creates a fresh output object, so no two callers share a result instance.
            DevResExtNotifyLogout output = new DevResExtNotifyLogout();
            (new CopyValue()).CopyTo(true, names, input, output);
            return output;
        }
    }
}
