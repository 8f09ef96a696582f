/*
 * Converts the message library's device-information response, AppResExtGetDeviceInfo, into the
 * SDK's DeviceInfo object. It builds a fixed table of property paths and hands it, with the input
 * and a newly created DeviceInfo, to CopyValue.CopyTo. Each of the fifteen rows pairs a member
 * with the member of the same name on the other type.
 */
using System;
using System.Collections.Generic;

using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_7.Convert;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Convert;


using SdkIF = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceInfoNS;
using RsdkIF = DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.AppResExtGetDeviceInfoNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_7.Convert
{
    internal class DeviceInfoParameter
    {
        /// <summary>
        /// Private, so the class is never instantiated; its only member is the static ToResSdkIF.
        /// </summary>
        private DeviceInfoParameter()
        {
        }

        /// <summary>
        /// Builds the table afresh on every call, with the input type's path in the first column
        /// and the output type's path in the second; for example, the HDD row pairs
        /// AppResExtGetDeviceInfo.HDD with DeviceInfo.HDD. The paths are plain strings, so the
        /// compiler will not flag a row whose property has been renamed on either type.
        /// </summary>
        public static SdkIF.DeviceInfo ToResSdkIF(
            RsdkIF.AppResExtGetDeviceInfo input)
        {
            // 対応データを新規作成する
            string[,] conv = new string[,]
            {
                {"AppResExtGetDeviceInfo.DeviceInformation", "DeviceInfo.DeviceInformation"},
                {"AppResExtGetDeviceInfo.ScannerInformation", "DeviceInfo.ScannerInformation"},
                {"AppResExtGetDeviceInfo.OpenAPIInformation", "DeviceInfo.OpenAPIInformation"},
                {"AppResExtGetDeviceInfo.AuthenticationInformation", "DeviceInfo.AuthenticationInformation"},
                {"AppResExtGetDeviceInfo.PanelInformation", "DeviceInfo.PanelInformation"},
                {"AppResExtGetDeviceInfo.NetworkInformation", "DeviceInfo.NetworkInformation"},
                {"AppResExtGetDeviceInfo.ScanFunctionInformation", "DeviceInfo.ScanFunctionInformation"},
                {"AppResExtGetDeviceInfo.UserContact", "DeviceInfo.UserContact"},
                {"AppResExtGetDeviceInfo.SupportFunction", "DeviceInfo.SupportFunction"},
                {"AppResExtGetDeviceInfo.HDD", "DeviceInfo.HDD"},
                {"AppResExtGetDeviceInfo.AuthenticationDeviceList", "DeviceInfo.AuthenticationDeviceList"},
                {"AppResExtGetDeviceInfo.Capability", "DeviceInfo.Capability"},
                {"AppResExtGetDeviceInfo.PrintFunctionInformation", "DeviceInfo.PrintFunctionInformation"},
                {"AppResExtGetDeviceInfo.InputStringLimitation", "DeviceInfo.InputStringLimitation"},
                {"AppResExtGetDeviceInfo.JobLogInformation", "DeviceInfo.JobLogInformation"},
            };
            // 実施
            SdkIF.DeviceInfo output = new SdkIF.DeviceInfo();
            // False is the flag passed wherever a table's first column names the input type. The
            // output is a new object on each call, so the caller gets its own instance.
            new CopyValue().CopyTo(false, conv, input, output);
            return output;
        }

    }
}
