/*
 * Converts a device-information response message, an AppResExtGetDeviceInfo, into the SDK's
 * DeviceInfo object. The static ToResSdkIF builds a table of fifteen rows. Each row pairs a
 * "Type.Property" path on the message with the same-named property on DeviceInfo. It then creates
 * an empty DeviceInfo and passes the flag false, the table, the input and the target to
 * CopyValue.CopyTo. Each call makes its own table, target and CopyValue instance, so calls share
 * no state.
 */
using System;
using DRADEVIO.OpenAPISDK.MessageAuth4_2Library;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceInfoNS;
using DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.AppResExtGetDeviceInfoNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_2.Convert
{
    /// <summary>
    /// パラメータ変換(DeviceInfo用)
    /// </summary>
    internal class DeviceInfoParameter {

        /// <summary>
        /// Private so that no instance can be made from outside; the class's only method is static.
        /// </summary>
        private DeviceInfoParameter() {
        }

        /// <summary>
        /// DeviceInfoの応答電文から応答IFへ値をコピーする
        /// </summary>
        ///
        /// <param name="input">DeviceInfo情報</param>
        ///
        /// <returns>DeviceInfoの応答IF</returns>
        public static DeviceInfo ToResSdkIF(AppResExtGetDeviceInfo input)
        {

            // 値コピールール列挙
            string[,] copyTable = new string[,]{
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
                // FW2.4 対応
                {"AppResExtGetDeviceInfo.Capability", "DeviceInfo.Capability"},
                // 機種固有情報拡張
                {"AppResExtGetDeviceInfo.PrintFunctionInformation", "DeviceInfo.PrintFunctionInformation"},
                // Limitation情報拡張
                {"AppResExtGetDeviceInfo.InputStringLimitation", "DeviceInfo.InputStringLimitation"},
                // ジョブログ情報拡張
                {"AppResExtGetDeviceInfo.JobLogInformation", "DeviceInfo.JobLogInformation"},
            };
            // A new target is made on every call, so two callers never receive the same DeviceInfo
            // instance.
            DeviceInfo newSdkIF = new DeviceInfo();

            // 値コピー実施
            new CopyValue().CopyTo(false, copyTable,input,newSdkIF);
            // The input is not checked here, so what a null message yields depends on CopyValue.
            // The table's paths are plain strings, so the compiler does not check them against
            // either type when a property is renamed or added.
            return newSdkIF;

        }

    }

}
