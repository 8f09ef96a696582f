/*
 * Turns a device-information response message from the 4.8 message library into the SDK's
 * DeviceInfo type through one static method. The method builds a table of paired member paths,
 * creates an empty DeviceInfo and hands source, target and table to CopyValue.CopyTo, which moves
 * the values. The class holds no state and has a private constructor, so it is used only through
 * that static call.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_8.Convert
{
    /// <summary>
    /// Conversion of a device information.
    /// </summary>
    internal class DeviceInfoParameter
    {
        /// <summary>
        /// Non-instantiated.
        /// </summary>
        private DeviceInfoParameter() { }

        /// <summary>
        /// Conversion of a device information.
        /// </summary>
        /// <param name="input">The target of conversion</param>
        /// <returns>Conversion data</returns>
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceInfoNS.DeviceInfo ToResSdkIF(
            MessageAuth4_8Library.IF.AppResExtGetDeviceInfoNS.AppResExtGetDeviceInfo input)
        {
            // Each row pairs a path on the message type (left, prefixed AppResExtGetDeviceInfo)
            // with the path on DeviceInfo (right), and every row keeps the same member name on
            // both sides. A member added to both types needs its own row here, because this table
            // is what names the members passed to CopyTo.
            string[,] items =
            {
                { "AppResExtGetDeviceInfo.DeviceInformation", "DeviceInfo.DeviceInformation" },
                { "AppResExtGetDeviceInfo.ScannerInformation", "DeviceInfo.ScannerInformation" },
                { "AppResExtGetDeviceInfo.OpenAPIInformation", "DeviceInfo.OpenAPIInformation" },
                { "AppResExtGetDeviceInfo.AuthenticationInformation", "DeviceInfo.AuthenticationInformation" },
                { "AppResExtGetDeviceInfo.PanelInformation", "DeviceInfo.PanelInformation" },
                { "AppResExtGetDeviceInfo.NetworkInformation", "DeviceInfo.NetworkInformation" },
                { "AppResExtGetDeviceInfo.ScanFunctionInformation", "DeviceInfo.ScanFunctionInformation" },
                { "AppResExtGetDeviceInfo.UserContact", "DeviceInfo.UserContact" },
                { "AppResExtGetDeviceInfo.SupportFunction", "DeviceInfo.SupportFunction" },
                { "AppResExtGetDeviceInfo.HDD", "DeviceInfo.HDD" },
                { "AppResExtGetDeviceInfo.AuthenticationDeviceList", "DeviceInfo.AuthenticationDeviceList" },
                { "AppResExtGetDeviceInfo.Capability", "DeviceInfo.Capability" },
                { "AppResExtGetDeviceInfo.PrintFunctionInformation", "DeviceInfo.PrintFunctionInformation" },
                { "AppResExtGetDeviceInfo.InputStringLimitation", "DeviceInfo.InputStringLimitation" },
                { "AppResExtGetDeviceInfo.JobLogInformation", "DeviceInfo.JobLogInformation"}
            };

            // A new target is built on each call, so callers never share a result object.
            OpenAPISDK.SequenceAuthLibrary.IF.DeviceInfoNS.DeviceInfo outValue = new OpenAPISDK.SequenceAuthLibrary.IF.DeviceInfoNS.DeviceInfo();
            // false is the flag that every message-to-SDK conversion in these converters passes;
            // the methods that build response messages pass true.
            new CopyValue().CopyTo(false, items, input, outValue);

            return outValue;
        }
    }
}
