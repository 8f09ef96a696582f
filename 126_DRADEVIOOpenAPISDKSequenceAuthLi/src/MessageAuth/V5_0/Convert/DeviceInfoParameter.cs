/*
 * Converts a version 5.0 device-information message (AppResExtGetDeviceInfo) into the
 * sequence-side DeviceInfo value object. The one static method builds a table of paired member
 * paths and creates an empty DeviceInfo. It then passes the table, the input and the new object to
 * CopyValue.CopyTo, which does the transfer. The constructor is private, so the class is only used
 * through this static method.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceInfoNS;
using DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.AppResExtGetDeviceInfoNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_0.Convert
{
    /// <summary>
    /// DeviceInfoのメッセージ、シーケンス間の変換クラス。
    /// </summary>
    internal class DeviceInfoParameter
    {
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        private DeviceInfoParameter()
        {
        }

#region override method

        /// <summary>
        /// AppResExtGetDeviceInfo[メッセージ]からDeviceInfo[シーケンス]へ値オブジェクトのコンバートを行います。
        /// </summary>
        /// <param name="input">AppResExtGetDeviceInfo</param>
        /// <returns>DeviceInfo</returns>
        public static DeviceInfo ToResSdkIF(AppResExtGetDeviceInfo input)
        {
            // Each of the 15 rows pairs a path on the message type (first column) with the
            // same-named path on DeviceInfo (second column). The compiler does not check these
            // string literals, so a property that is renamed or added on either type needs its row
            // edited or added here by hand.
            string[,] convList = 
            {
                { "AppResExtGetDeviceInfo.DeviceInformation", "DeviceInfo.DeviceInformation" }
                ,{ "AppResExtGetDeviceInfo.ScannerInformation", "DeviceInfo.ScannerInformation" }
                ,{ "AppResExtGetDeviceInfo.OpenAPIInformation", "DeviceInfo.OpenAPIInformation" }
                ,{ "AppResExtGetDeviceInfo.AuthenticationInformation", "DeviceInfo.AuthenticationInformation" }
                ,{ "AppResExtGetDeviceInfo.PanelInformation", "DeviceInfo.PanelInformation" }
                ,{ "AppResExtGetDeviceInfo.NetworkInformation", "DeviceInfo.NetworkInformation" }
                ,{ "AppResExtGetDeviceInfo.ScanFunctionInformation", "DeviceInfo.ScanFunctionInformation" }
                ,{ "AppResExtGetDeviceInfo.UserContact", "DeviceInfo.UserContact" }
                ,{ "AppResExtGetDeviceInfo.SupportFunction", "DeviceInfo.SupportFunction" }
                ,{ "AppResExtGetDeviceInfo.HDD", "DeviceInfo.HDD" }
                ,{ "AppResExtGetDeviceInfo.AuthenticationDeviceList", "DeviceInfo.AuthenticationDeviceList" }
                ,{ "AppResExtGetDeviceInfo.Capability", "DeviceInfo.Capability" }
                ,{ "AppResExtGetDeviceInfo.PrintFunctionInformation", "DeviceInfo.PrintFunctionInformation" }
                ,{ "AppResExtGetDeviceInfo.InputStringLimitation", "DeviceInfo.InputStringLimitation" }
                ,{ "AppResExtGetDeviceInfo.JobLogInformation", "DeviceInfo.JobLogInformation"}
            };

            // A new target is created on every call, so no values carry over from an earlier
            // conversion.
            DeviceInfo output = new DeviceInfo();

            CopyValue copy = new CopyValue();
            // The flag is false here, as in every conversion in these files whose input is the
            // first-column message type. The response conversions, whose output is that type, pass
            // true. Keep the flag and the column order consistent when editing.
            copy.CopyTo(false, convList, input, output);

            // The new object is returned as CopyTo leaves it. A null input is passed on to CopyTo
            // without any check in this method.
            return output;
        }

#endregion
    }
}
