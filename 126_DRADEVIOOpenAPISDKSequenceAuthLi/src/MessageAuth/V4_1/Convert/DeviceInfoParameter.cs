/*
 * Converts the message library's AppResExtGetDeviceInfo into the SDK's DeviceInfo through a single
 * static method. The method builds a local two-column table of "Type.Member" name pairs, creates
 * an empty DeviceInfo, and passes the table and both objects to CopyValue.CopyTo. CopyTo does the
 * member-level work. The private constructor means the class cannot be instantiated, so ToResSdkIF
 * is its only entry point.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceInfoNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.AppResExtGetDeviceInfoNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_1.Convert
{
    /// <summary>
    /// パラメータを変換する。
    /// </summary>
    class DeviceInfoParameter
    {
        /// <summary>
        /// 隠蔽
        /// </summary>
        private DeviceInfoParameter()
        {
        }

        /// <summary>
        /// ApplicationInterface-明細.fileから入力された情報.
        /// </summary>
        /// <param name="input">入力データ</param>
        /// <returns>出力データ</returns>
        public static DeviceInfo ToResSdkIF
             (AppResExtGetDeviceInfo input)
        {
            // 変換テーブルの定義
            string[,] copy = {
                {"AppResExtGetDeviceInfo.DeviceInformation",
                    "DeviceInfo.DeviceInformation"},
                {"AppResExtGetDeviceInfo.ScannerInformation",
                    "DeviceInfo.ScannerInformation"},
                {"AppResExtGetDeviceInfo.OpenAPIInformation",
                    "DeviceInfo.OpenAPIInformation"},
                {"AppResExtGetDeviceInfo.AuthenticationInformation",
                    "DeviceInfo.AuthenticationInformation"},
                {"AppResExtGetDeviceInfo.PanelInformation",
                    "DeviceInfo.PanelInformation"},
                {"AppResExtGetDeviceInfo.NetworkInformation",
                    "DeviceInfo.NetworkInformation"},
                {"AppResExtGetDeviceInfo.ScanFunctionInformation",
                    "DeviceInfo.ScanFunctionInformation"},
                {"AppResExtGetDeviceInfo.UserContact",
                    "DeviceInfo.UserContact"},
                {"AppResExtGetDeviceInfo.SupportFunction",
                    "DeviceInfo.SupportFunction"},
                {"AppResExtGetDeviceInfo.HDD",
                    "DeviceInfo.HDD"},
                {"AppResExtGetDeviceInfo.AuthenticationDeviceList",
                    "DeviceInfo.AuthenticationDeviceList"},
                {"AppResExtGetDeviceInfo.Capability",
                    "DeviceInfo.Capability"},
                {"AppResExtGetDeviceInfo.PrintFunctionInformation",
                    "DeviceInfo.PrintFunctionInformation"},
                {"AppResExtGetDeviceInfo.InputStringLimitation",
                    "DeviceInfo.InputStringLimitation"},
                {"AppResExtGetDeviceInfo.JobLogInformation",
                    "DeviceInfo.JobLogInformation"}
            };
            // A new DeviceInfo is created on every call, so two callers never receive the same
            // result object from this method.
            DeviceInfo result = new DeviceInfo();
            // The 15 rows are plain strings, so the compiler does not check them against either
            // type. Renaming a member still compiles but leaves its row stale. Each row uses the
            // same member name on both sides; for example, row 10 pairs AppResExtGetDeviceInfo.HDD
            // with DeviceInfo.HDD.
            new CopyValue().CopyTo(false, copy, input, result);

            // Returns the same instance that was handed to CopyTo.
            return result;
        }
    }

}
