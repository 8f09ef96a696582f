/*
 * Turns a device-information response from the message layer into the SDK interface's DeviceInfo
 * object. The single static method builds a table of fifteen name pairs, creates an empty
 * DeviceInfo and hands the table, the input and the new object to CopyValue.CopyTo, which does the
 * property copying. The class holds no state and its private constructor keeps it from being
 * instantiated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary;
using cIF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
using cMSG = DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF;
using def = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.DEFINE;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_9.Convert
{
    /// <summary>
    /// Convert parameter class.
    /// </summary>
    internal class DeviceInfoParameter
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        private DeviceInfoParameter()
        {
        }
        /// <summary>
        /// Convert from AppResExtGetDeviceInfo to IF.
        /// </summary>
        /// <param name="input">cMSG.AppResExtGetDeviceInfoNS.AppResExtGetDeviceInfo.</param>
        /// <returns>cIF.DeviceInfoNS.DeviceInfo.</returns>
        public static cIF.DeviceInfoNS.DeviceInfo ToResSdkIF (
            cMSG.AppResExtGetDeviceInfoNS.AppResExtGetDeviceInfo input)
        {
            // Each row pairs a source path on AppResExtGetDeviceInfo with a target path on
            // DeviceInfo. The property part is the same on both sides and only the type prefix
            // changes. The names are plain strings, so the compiler does not catch a property
            // renamed on either type, and the rename has to be repeated here by hand.
            string[,] attributeMap =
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
                { "AppResExtGetDeviceInfo.JobLogInformation", "DeviceInfo.JobLogInformation" }
            };
            cIF.DeviceInfoNS.DeviceInfo output =
                new cIF.DeviceInfoNS.DeviceInfo();
            // The flag is false here, where the source is a message object, as in the other
            // message-to-interface methods in these converters; the interface-to-message methods
            // pass true.
            new CopyValue().CopyTo(false, attributeMap, input, output);
            return output;
        }
  
    }
}
