/*
 * Converts a device-information response from its MessageAuth 4.0 interface type into the SDK
 * DeviceInfo type. The one static method builds a fresh output object and a string table of
 * matching member paths. It then passes both objects and the table to CopyValue.CopyTo, which
 * carries the values across.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_0.Convert
{
    internal class DeviceInfoParameter
    {
        /// <summary>
        /// The private constructor stops instances from being created, so callers reach the
        /// converter only through its static method.
        /// </summary>
        private DeviceInfoParameter()
        {
        }

        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceInfoNS.DeviceInfo ToResSdkIF(DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.AppResExtGetDeviceInfoNS.AppResExtGetDeviceInfo input)
        {
            // Each row pairs an interface-side path (first column) with an SDK-side path (second
            // column), and all 15 rows use the same member name on both sides; when a member is
            // added to both types, a matching row is what names it to CopyTo.
            string[,] classCopyMap = {	/* [I/F]AppResExtGetDeviceInfo	[SDK]DeviceInfo	*/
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
					,{ "AppResExtGetDeviceInfo.JobLogInformation", "DeviceInfo.JobLogInformation" }
				};

            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceInfoNS.DeviceInfo output = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceInfoNS.DeviceInfo();
            // The flag is false, as it is in every converter here that goes from interface types
            // to SDK types; a new CopyValue and a new output are made on each call, so calls share
            // no state.
            new CopyValue().CopyTo(false, classCopyMap, input, output);
            return output;
        }

    }
}
