/*
 * Converts the device-information response from the upper interface (AppResExtGetDeviceInfo) into
 * the SDK common DeviceInfo object. The one static method builds a fixed table of fifteen name
 * pairs, creates an empty DeviceInfo, and leaves filling it to CopyValue.CopyTo. The class holds
 * no state and, with only a private constructor, cannot be instantiated.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceInfoNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtAuthenticateNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppResExtGetDeviceInfoNS;
using DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtAuthenticateNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_11.Convert
{
    // DeviceInformation型パラメーター変換クラス
    internal class DeviceInfoParameter
    {
        /// <summary>
        /// Private Constructor
        /// </summary>
        private DeviceInfoParameter()
        {
        }
        /// <summary>
        /// 上位I/F(リソースS/MT)→SDK共通I/F
        /// 機器情報取得応答をSDK共通I/Fに変換する
        /// </summary>
        /// <param name="input">AppResExtGetDeviceInfo</param>
        /// <returns>変換結果</returns>
        public static DeviceInfo ToResSdkIF(AppResExtGetDeviceInfo input)
        {
            // Each row pairs a property on the device-side type (first column) with the same-named
            // property on DeviceInfo (second column). For example, the HDD row links
            // AppResExtGetDeviceInfo.HDD to DeviceInfo.HDD. C# rejects an initializer whose row
            // count differs from the declared 15, so adding a property means adding a row and
            // raising the count.
            string[,] mapping = new string[15, 2]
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
                {"AppResExtGetDeviceInfo.JobLogInformation","DeviceInfo.JobLogInformation"}
            };
            // A new DeviceInfo is built on every call, so each caller gets its own result object.
            DeviceInfo returnValue = new DeviceInfo();
            CopyValue copyvalue = new CopyValue();
            // The flag is false, as in every message-to-SDK conversion in this folder; the
            // SDK-to-message ToResMessage methods pass true.
            copyvalue.CopyTo(false, mapping, input, returnValue);
            return returnValue;
        }
    }
}
