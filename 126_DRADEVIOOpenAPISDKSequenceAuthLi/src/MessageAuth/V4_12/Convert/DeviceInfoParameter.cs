/*
 * Converts a device-information response from the MP-side message type AppResExtGetDeviceInfo into
 * the SDK-side DeviceInfo object. A two-column string table names each source property and its SDK
 * counterpart. The CopyValue helper then copies values into a freshly created output. Nothing is
 * kept between calls, so the method can be called any number of times.
 */
using System;
using System.Collections.Generic;

using DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF;
using DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.AppResExtGetDeviceInfoNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceInfoNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_12.Convert
{
    /// <summary>
    /// Only a static conversion method lives here, and the private constructor keeps callers from
    /// creating instances.
    /// </summary>
    internal class DeviceInfoParameter
    {
        private DeviceInfoParameter() { }


        public static DeviceInfo ToResSdkIF(AppResExtGetDeviceInfo input)
        {
            // Each row pairs an MP-side "Type.Property" path with its SDK-side path. In every row
            // the property name is the same on both sides and only the type prefix changes. This
            // table is the only list of properties the method hands to CopyTo, so a property added
            // to either class needs a row here.
            string[,] schema =
            {
                // <MP, SDK>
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
            DeviceInfo output = new DeviceInfo();
            // The first argument is false here, where the SDK-side object is the destination.
            new CopyValue().CopyTo(false, schema, input, output);
            return output;
        }
    }
}
