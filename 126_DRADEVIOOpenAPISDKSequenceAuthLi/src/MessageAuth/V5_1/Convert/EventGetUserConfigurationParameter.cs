using System;
using System.Collections.Generic;
/**
 * @file EventGetUserConfigurationParameter.cs
 * @brief uProtocol: 5.1 EventParameter: GetUserConfiguration class file
 * @date 2017/04/01 New Create for V5.0
 * @date 2018/10/1 Modify for V5.1.1 MyPanel
 **/
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserConfigurationNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtGetUserConfigurationNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserConfigurationNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevResExtGetUserConfigurationNS;

/**
 * @namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert
 * @brief uProtocol: 5.1 EventParameter: GetUserConfiguration Parameter class
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert
{
    /**
 *  @class EventGetUserConfigurationParameter
 *  @brief class of parameter for GetUserConfiguration processing
 *  @date 2016/06/17 new create
 **/
    class EventGetUserConfigurationParameter
    {

        /// <summary>
        /// Only static conversion methods are used, so the private constructor stops instances from
        /// being created.
        /// </summary>
        private EventGetUserConfigurationParameter() { }

        /// <summary>
        /// Builds the SDK request from a device GetUserConfiguration request. Only the four fields
        /// listed here are carried over; anything else on the request keeps the value the new
        /// object was constructed with.
        /// </summary>
        public static ReqGetUserConfiguration ToReqSdkIF(DevReqExtGetUserConfiguration input)
        {
            // Column 0 always names the protocol-side class and column 1 the SDK-side class,
            // whichever way the copy runs. Both columns must use the same field name in each row.
            string[,] names = {
                {"DevReqExtGetUserConfiguration.ApplicationRegistration", "ReqGetUserConfiguration.ApplicationRegistration"},
                {"DevReqExtGetUserConfiguration.DeviceInformation", "ReqGetUserConfiguration.DeviceInformation"},
                {"DevReqExtGetUserConfiguration.User", "ReqGetUserConfiguration.User"},
                {"DevReqExtGetUserConfiguration.Track", "ReqGetUserConfiguration.Track"},
            };
            ReqGetUserConfiguration output = new ReqGetUserConfiguration();
            (new CopyValue()).CopyTo(false, names, input, output);
            return output;
        }

        /// <summary>
        /// Builds the device response from the SDK result. The flag passed to CopyTo is true here
        /// and false in ToReqSdkIF: true when the output is the protocol-side object.
        /// </summary>
        public static DevResExtGetUserConfiguration ToResMessage(ResGetUserConfiguration input)
        {
            string[,] names = {
                {"DevResExtGetUserConfiguration.Result", "ResGetUserConfiguration.Result"},
                {"DevResExtGetUserConfiguration.DefaultApplicationInfo", "ResGetUserConfiguration.DefaultApplicationInfo"},
                // V5.1.1 must be add Start
                {"DevResExtGetUserConfiguration.MyPanelInfo", "ResGetUserConfiguration.MyPanelInfo"},
                // V5.1.1 must be add End
            };
            DevResExtGetUserConfiguration output = new DevResExtGetUserConfiguration();
            (new CopyValue()).CopyTo(true, names, input, output);
            return output;
        }

    }
}
