// Stand-in for the printer SDK: the card reader or other device a user authenticated with.
namespace DRADEVIO.OpenAPISDK.CommonLibrary.Facade.DeviceInfos
{
    public class AuthenticationDeviceInfo
    {
        public AuthenticationDeviceInfo() { }
        public AuthenticationDeviceInfo(string product, string manufacturer, string serialNo, string firmwareVersion)
        {
            Product = product; Manufacturer = manufacturer; SerialNo = serialNo; FirmwareVersion = firmwareVersion;
        }
        public string Product { get; set; }
        public string Manufacturer { get; set; }
        public string SerialNo { get; set; }
        public string FirmwareVersion { get; set; }
    }
}
