// Stand-in for the printer SDK: the settings of an application registered on a device; each kind of application adds its own.
namespace DRADEVIO.OpenAPISDK.CommonLibrary.Facade
{
    public class ApplicationSettingInfo
    {
    }
}
