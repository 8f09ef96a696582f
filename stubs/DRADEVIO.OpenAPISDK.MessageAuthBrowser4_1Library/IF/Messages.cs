// Stand-in for DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library: message types this library carries that no caller spells out beyond their common parts.
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.CommonLibrarySettingNS
{
    public class CommonLibrarySetting
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_1Library.IF.DeviceCommunicationSettingNS
{
    public class DeviceCommunicationSetting
    {
    }
}
