// Stand-in for DRADEVIO.OpenAPISDK.MessageAuthBrowser3_5Library: message types this library carries that no caller spells out beyond their common parts.
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser3_5Library.IF.CommonLibrarySettingNS
{
    public class CommonLibrarySetting
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser3_5Library.IF.DeviceCommunicationSettingNS
{
    public class DeviceCommunicationSetting
    {
    }
}
