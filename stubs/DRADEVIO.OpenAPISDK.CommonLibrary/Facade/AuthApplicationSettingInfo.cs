// Stand-in for the printer SDK: the settings of an authentication application registered on a device.
namespace DRADEVIO.OpenAPISDK.CommonLibrary.Facade
{
    public class AuthApplicationSettingInfo : ApplicationSettingInfo
    {
    }
}
