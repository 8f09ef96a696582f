/*
 * Builds a Sequence Lib DeviceInfo from a MessageAuth AppResExtGetDeviceInfo response. It names
 * each member to carry over in a table, then hands that table, the input and a fresh output object
 * to CopyValue.CopyTo. The class has only a private constructor, so the static ToResSdkIF is its
 * single entry point.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceInfoNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.AppResExtGetDeviceInfoNS;

/// <summary>
/// Do data structure conversion.
/// </summary>
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_13.Convert
{
    /// <summary>
    /// Convert DevicePramerter
    /// </summary>
    internal class DeviceInfoParameter
    {
        /// <summary>
        /// Not instantiable.
        /// </summary>
        private DeviceInfoParameter()
        {
        }

        /// <summary>
        /// conversion of MessageAuth's "Response Parameter" data structure ==> Sequence Lib's DeviceInfo data structure
        /// </summary>
        /// <param name="input">Response Parameter</param>
        /// <returns>DeviceInfo</returns>
        public static DeviceInfo ToResSdkIF(AppResExtGetDeviceInfo input)
        {
            // Each row pairs a source path with a destination path as "Type.Member" strings, and
            // both sides use the same member name, so the 15 rows map members one to one. C#
            // requires the declared size to match the initializer, so adding a row means changing
            // 15 to 16. The paths are plain strings, so a renamed or misspelled member is not
            // caught at compile time.
            string[,] copyDataList = new string[15, 2] { 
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

            DeviceInfo outp = new DeviceInfo();


            CopyValue copyer = new CopyValue();
            // false is the flag passed wherever the first column of the table names the source
            // type, as it does here. Members of DeviceInfo that are not in the table are not named
            // to the copier.
            copyer.CopyTo(false, copyDataList, input, outp);

            return outp;

        }
    }
}
