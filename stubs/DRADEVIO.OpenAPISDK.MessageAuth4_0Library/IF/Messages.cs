// Stand-in for DRADEVIO.OpenAPISDK.MessageAuth4_0Library: message types this library carries that no caller spells out beyond their common parts.
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.CommonLibrarySettingNS
{
    public class CommonLibrarySetting
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DeviceCommunicationSettingNS
{
    public class DeviceCommunicationSetting
    {
    }
}
