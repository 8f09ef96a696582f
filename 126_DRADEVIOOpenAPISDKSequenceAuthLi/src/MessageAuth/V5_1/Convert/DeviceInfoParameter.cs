/*
 * Builds a sequence-layer DeviceInfo from an AppResExtGetDeviceInfo message. The one static method
 * writes a table of paired member paths, creates an empty DeviceInfo and hands table, input and
 * target to CopyValue.CopyTo, which fills the target. The private constructor means the method is
 * only reached statically, and nothing is kept between calls.
 */
using System;
using System.Collections.Generic;

using DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppResExtGetDeviceInfoNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceInfoNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1.Convert
{
    class DeviceInfoParameter
    {
        private DeviceInfoParameter()
        {
        }
        /// <summary>
        /// Messageをシーケンスレイヤに変換する。
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static DeviceInfo ToResSdkIF(AppResExtGetDeviceInfo input)
        {
            // Each row pairs a path on the message type (left) with the same-named path on
            // DeviceInfo (right), fifteen rows in all. The entries are plain strings, so the
            // compiler never checks them against the two types, and renaming a property on either
            // side leaves its row silently out of step.
            string[,] convertStructList = { { "AppResExtGetDeviceInfo.DeviceInformation", "DeviceInfo.DeviceInformation" }
                                          , { "AppResExtGetDeviceInfo.ScannerInformation", "DeviceInfo.ScannerInformation" }
                                          , { "AppResExtGetDeviceInfo.OpenAPIInformation", "DeviceInfo.OpenAPIInformation" }
                                          , { "AppResExtGetDeviceInfo.AuthenticationInformation", "DeviceInfo.AuthenticationInformation" }
                                          , { "AppResExtGetDeviceInfo.PanelInformation", "DeviceInfo.PanelInformation" }
                                          , { "AppResExtGetDeviceInfo.NetworkInformation", "DeviceInfo.NetworkInformation" }
                                          , { "AppResExtGetDeviceInfo.ScanFunctionInformation", "DeviceInfo.ScanFunctionInformation" }
                                          , { "AppResExtGetDeviceInfo.UserContact", "DeviceInfo.UserContact" }
                                          , { "AppResExtGetDeviceInfo.SupportFunction", "DeviceInfo.SupportFunction" }
                                          , { "AppResExtGetDeviceInfo.HDD", "DeviceInfo.HDD" }
                                          , { "AppResExtGetDeviceInfo.AuthenticationDeviceList", "DeviceInfo.AuthenticationDeviceList" }
                                          , { "AppResExtGetDeviceInfo.Capability", "DeviceInfo.Capability" }
                                          , { "AppResExtGetDeviceInfo.PrintFunctionInformation", "DeviceInfo.PrintFunctionInformation" }
                                          , { "AppResExtGetDeviceInfo.InputStringLimitation", "DeviceInfo.InputStringLimitation" }
                                          , { "AppResExtGetDeviceInfo.JobLogInformation", "DeviceInfo.JobLogInformation" }
                                          };

            // The target starts from its default state, so a member whose path is absent from the
            // table keeps whatever DeviceInfo's constructor gives it.
            DeviceInfo output = new DeviceInfo();
            // false is the same flag every message-to-sequence conversion in these converters
            // passes, where the input is the left-column type; the conversions from sequence
            // responses back to messages pass true.
            new CopyValue().CopyTo(false, convertStructList, input, output);
            return output;
        }

    }
}
