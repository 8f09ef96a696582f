// Stand-in for DRADEVIO.OpenAPISDK.CommonLibrary: device information as read from the device (the card readers it reports).
namespace DRADEVIO.OpenAPISDK.CommonLibrary.Facade.DeviceInfos
{
    public class DeviceInfo
    {
        public AuthenticationDeviceInfo[] AuthenticationDevices { get; set; }
    }
}
