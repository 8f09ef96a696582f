/*
 * Builds a DeviceInfo from an AppResExtGetDeviceInfo by pairing fifteen property names in a string
 * table. ToResSdkIF passes that table, the input and a new DeviceInfo to CopyValue.CopyTo, which
 * does the transfer. Each call builds its own table and its own CopyValue, so no state carries
 * over between calls.
 */
using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.AppResExtGetDeviceInfoNS;

using AppResExtGetDeviceInfo = DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.AppResExtGetDeviceInfoNS.AppResExtGetDeviceInfo;
using DeviceInfo = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceInfoNS.DeviceInfo;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_1.Convert
{
    /// <summary>
    /// The class has no access modifier, so it is internal to its assembly. It holds only a static
    /// conversion method.
    /// </summary>
    class DeviceInfoParameter
    {
        /// <summary>
        /// The private constructor stops outside code from creating instances, so the method can
        /// only be reached through the type name.
        /// </summary>
        private DeviceInfoParameter()
        {
        }

        public static DeviceInfo ToResSdkIF(AppResExtGetDeviceInfo input)
        {
            // Each row reads "TypeName.Property"; the property name is the same on both sides. The
            // compiler does not check these strings against the two types, so renaming a property
            // on either type means editing its row by hand.
            string[,] map = new string[,] {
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
                { "AppResExtGetDeviceInfo.JobLogInformation", "DeviceInfo.JobLogInformation" },

            };

            var output = new DeviceInfo();
            // Every ToResSdkIF and ToReqSdkIF in these converters passes false, and in each of
            // them the first column names the input type.
            new CopyValue().CopyTo(false, map, input, output);
            return output;
        }
    }
}
