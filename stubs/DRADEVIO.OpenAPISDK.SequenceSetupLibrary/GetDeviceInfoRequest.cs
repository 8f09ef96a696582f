// Stand-in for DRADEVIO.OpenAPISDK.SequenceSetupLibrary: converts the facade's device information into the interface form.
namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade
{
    using System.Linq;
    using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.DeviceInfoNS;

    public class GetDeviceInfoRequest
    {
        public static DeviceInfo ToDeviceInfo(DRADEVIO.OpenAPISDK.CommonLibrary.Facade.DeviceInfos.DeviceInfo deviceInfo)
        {
            return new DeviceInfo
            {
                AuthenticationDeviceList = new AuthenticationDeviceList
                {
                    AuthenticationDevice = deviceInfo.AuthenticationDevices?.Select(d => new AuthenticationDevice
                    {
                        Product = d.Product,
                        Manufacturer = d.Manufacturer,
                        SerialNum = d.SerialNo,
                        FwVersion = d.FirmwareVersion
                    }).ToArray()
                }
            };
        }
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.DeviceInfoNS
{
    public class DeviceInfo
    {
        public AuthenticationDeviceList AuthenticationDeviceList { get; set; }
    }

    public class AuthenticationDeviceList
    {
        public AuthenticationDevice[] AuthenticationDevice { get; set; }
    }

    public class AuthenticationDevice
    {
        public string Product { get; set; }
        public string Manufacturer { get; set; }
        public string SerialNum { get; set; }
        public string FwVersion { get; set; }
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.DeviceContentsNS { internal static class NamespaceMarker { } }

namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SSRESPFinalizeSequenceNS { internal static class NamespaceMarker { } }
