/*
 * Converts a device-information response from the message library's AppResExtGetDeviceInfo type
 * into the SDK's DeviceInfo type. The one static method builds a table of member-path pairs,
 * creates an empty DeviceInfo and hands the table, the input and the new object to
 * CopyValue.CopyTo, which does the copying. The class keeps no state, so each call is independent
 * and returns a new object.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_6.Convert
{
    internal class DeviceInfoParameter
    {
        /// <summary>
        /// The private constructor stops instantiation; callers use the static method only.
        /// </summary>
        private DeviceInfoParameter()
        {
        }
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceInfoNS.DeviceInfo ToResSdkIF(DRADEVIO.OpenAPISDK.MessageAuth4_6Library.IF.AppResExtGetDeviceInfoNS.AppResExtGetDeviceInfo input)
        {
            // Each row pairs a path on the source type (left) with the same-named path on the
            // target (right). The compiler does not check these strings against the types, so a
            // renamed or added member needs its row edited by hand.
            string[,] conversionTable = new string[,]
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

            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceInfoNS.DeviceInfo output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceInfoNS.DeviceInfo();

            // The flag is false here, as in every conversion in these files that reads a
            // message-library type and writes an SDK type.
            new CopyValue().CopyTo(false, conversionTable, input, output);
            return output;
        }
    }
}
