// Stand-in for DRADEVIO.OpenAPISDK.MessageAuth1_1Library: message types this library carries that no caller spells out beyond their common parts.
namespace DRADEVIO.OpenAPISDK.MessageAuth1_1Library.IF.CommonLibrarySettingNS
{
    public class CommonLibrarySetting
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth1_1Library.IF.DeviceCommunicationSettingNS
{
    public class DeviceCommunicationSetting
    {
    }
}
