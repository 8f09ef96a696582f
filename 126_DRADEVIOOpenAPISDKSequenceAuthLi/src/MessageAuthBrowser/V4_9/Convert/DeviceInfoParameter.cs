/*
 * Converts the message library's AppResExtGetDeviceInfo response into the SDK's DeviceInfo type. A
 * fixed table of member-name pairs and a new output object are passed to CopyValue.CopyTo, which
 * does the copying; the method reads no member itself.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_9.Convert
{
    internal class DeviceInfoParameter
    {
        /// <summary>
        /// The private constructor keeps the class from being instantiated, so it is reached only
        /// through its static method.
        /// </summary>
        private DeviceInfoParameter() { }

        public static IF.DeviceInfoNS.DeviceInfo ToResSdkIF(MessageAuthBrowser4_9Library.IF.AppResExtGetDeviceInfoNS.AppResExtGetDeviceInfo input)
        {
            // Each row pairs a source path with a target path written as TypeName.Member; the left
            // column names the input type and the right the output, and all fifteen rows map a
            // member to one of the same name.
            string[,] pairs = 
            {
                {"AppResExtGetDeviceInfo.DeviceInformation","DeviceInfo.DeviceInformation"},
                {"AppResExtGetDeviceInfo.ScannerInformation","DeviceInfo.ScannerInformation"},
                {"AppResExtGetDeviceInfo.OpenAPIInformation","DeviceInfo.OpenAPIInformation"},
                {"AppResExtGetDeviceInfo.AuthenticationInformation","DeviceInfo.AuthenticationInformation"},
                {"AppResExtGetDeviceInfo.PanelInformation","DeviceInfo.PanelInformation"},
                {"AppResExtGetDeviceInfo.NetworkInformation","DeviceInfo.NetworkInformation"},
                {"AppResExtGetDeviceInfo.ScanFunctionInformation","DeviceInfo.ScanFunctionInformation"},
                {"AppResExtGetDeviceInfo.UserContact","DeviceInfo.UserContact"},
                {"AppResExtGetDeviceInfo.SupportFunction","DeviceInfo.SupportFunction"},
                {"AppResExtGetDeviceInfo.HDD","DeviceInfo.HDD"},
                {"AppResExtGetDeviceInfo.AuthenticationDeviceList","DeviceInfo.AuthenticationDeviceList"},
                {"AppResExtGetDeviceInfo.Capability","DeviceInfo.Capability"},
                {"AppResExtGetDeviceInfo.PrintFunctionInformation","DeviceInfo.PrintFunctionInformation"},
                {"AppResExtGetDeviceInfo.InputStringLimitation","DeviceInfo.InputStringLimitation"},
                {"AppResExtGetDeviceInfo.JobLogInformation","DeviceInfo.JobLogInformation"},
            };

            var output = new IF.DeviceInfoNS.DeviceInfo();

            CopyValue cp = new CopyValue();
            // The flag is false here, as in every conversion in these files whose table lists the
            // input type in the left column.
            cp.CopyTo(false, pairs, input, output);

            return output;
        }
    }
}
