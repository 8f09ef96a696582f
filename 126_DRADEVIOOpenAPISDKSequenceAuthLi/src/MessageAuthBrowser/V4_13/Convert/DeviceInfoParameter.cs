/*
 * Turns the device-information reply from the message layer into the SDK's DeviceInfo object. The
 * single static method builds a table of matching property paths and passes it, with a new empty
 * DeviceInfo, to a fresh CopyValue, so no state is kept between calls.
 */
using System;

using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.AppResExtGetDeviceInfoNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceInfoNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13.Convert
{
    /// <summary>
    /// Declared without an access modifier, so it is internal to its assembly and holds no state of
    /// its own.
    /// </summary>
    class DeviceInfoParameter
    {
        /// <summary>
        /// Private so the class cannot be instantiated; callers reach only the static converter.
        /// </summary>
        private DeviceInfoParameter()
        {
        }

        /// <summary>
        /// Convert from (Res API Ext Get Device Info) to (Res SDK Device Info)
        /// </summary>
        /// <param name="input">Res API Ext Get Device Info</param>
        /// <returns>Res SDK Device Info</returns>
        public static DeviceInfo ToResSdkIF(AppResExtGetDeviceInfo input)
        {
            // Each of the 15 rows pairs a source path written as TypeName.Property with the
            // DeviceInfo path of the same property name. A property not listed here is never named
            // to the copier, so a new property on either type needs its own row.
            string[,] copyItems = new string[,]{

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
                {"AppResExtGetDeviceInfo.JobLogInformation","DeviceInfo.JobLogInformation"}

            };

            // A new object on every call, so anything CopyTo leaves unset keeps what the
            // parameterless constructor gives it.
            DeviceInfo output = new DeviceInfo();

            // Copy all same items in array to output.
            new CopyValue().CopyTo(false, copyItems, input, output);

            // Return output
            return output;
        }
    }
}
