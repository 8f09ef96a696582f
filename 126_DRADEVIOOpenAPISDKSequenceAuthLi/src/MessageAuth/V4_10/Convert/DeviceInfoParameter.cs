/*
 * Builds an SDK DeviceInfo from an AppResExtGetDeviceInfo device message in one static call. The
 * method lays out a two-column table of dotted member paths, creates an empty DeviceInfo and hands
 * the flag, table, input and output to CopyValue.CopyTo. The left column names members of the
 * input and the right names the same-named members of DeviceInfo. No state is kept between calls,
 * because each call builds its own table, output object and CopyValue instance.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using DRADEVIO.OpenAPISDK.MessageAuth4_10Library.IF.AppResExtGetDeviceInfoNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceInfoNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_10.Convert
{
    /// <summary>
    /// AppResExtGetDeviceInfo/DeviceInfoの各パラメーターをSDKセクションシーケンスIFヘッダ用クラスに変換する
    /// </summary>
    internal class DeviceInfoParameter
    {

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        private DeviceInfoParameter() { }

        /// <summary>
        /// AppResExtGetDeviceInfoを元にDeviceInfoをSDKセクションシーケンスIFを元に生成して返却する。
        /// </summary>
        /// <param name="input">AppResExtGetDeviceInfo</param>
        /// <returns>SDKセクションシーケンスIF DeviceInfo</returns>
        public static DeviceInfo ToResSdkIF(AppResExtGetDeviceInfo input)
        {
            // Fifteen rows, each pairing an input member path with its DeviceInfo counterpart of
            // the same name. A string[,] initializer requires every row to have exactly two
            // entries, so a row missing its partner does not compile.
            string[,] extvalue = new string[,]{
                { "AppResExtGetDeviceInfo.DeviceInformation", "DeviceInfo.DeviceInformation" },
                { "AppResExtGetDeviceInfo.ScannerInformation", "DeviceInfo.ScannerInformation"},
                { "AppResExtGetDeviceInfo.OpenAPIInformation", "DeviceInfo.OpenAPIInformation"},
                { "AppResExtGetDeviceInfo.AuthenticationInformation", "DeviceInfo.AuthenticationInformation"},
                { "AppResExtGetDeviceInfo.PanelInformation", "DeviceInfo.PanelInformation"},
                { "AppResExtGetDeviceInfo.NetworkInformation", "DeviceInfo.NetworkInformation"},
                { "AppResExtGetDeviceInfo.ScanFunctionInformation","DeviceInfo.ScanFunctionInformation"},
                { "AppResExtGetDeviceInfo.UserContact", "DeviceInfo.UserContact"},
                { "AppResExtGetDeviceInfo.SupportFunction", "DeviceInfo.SupportFunction"},
                { "AppResExtGetDeviceInfo.HDD", "DeviceInfo.HDD"},
                { "AppResExtGetDeviceInfo.AuthenticationDeviceList", "DeviceInfo.AuthenticationDeviceList"},
                { "AppResExtGetDeviceInfo.Capability", "DeviceInfo.Capability"},
                { "AppResExtGetDeviceInfo.PrintFunctionInformation", "DeviceInfo.PrintFunctionInformation"},
                { "AppResExtGetDeviceInfo.InputStringLimitation", "DeviceInfo.InputStringLimitation"},
                { "AppResExtGetDeviceInfo.JobLogInformation", "DeviceInfo.JobLogInformation"},
            };
            DeviceInfo output = new DeviceInfo();
            // The flag is false even though the method is named ToResSdkIF. Across these
            // converters it is false wherever the left column names the input, and true wherever
            // it names the output.
            new CopyValue().CopyTo(false, extvalue, input, output);
            // The instance created above is returned after CopyTo has been given it.
            return output;
        }
    }
}
