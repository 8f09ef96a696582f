// Stand-in for the printer SDK: the DevResExtConfirmStartJob message this library's event data carries.
namespace DRADEVIO.OpenAPISDK.MessagePullBrowser4_13Library.IF.DevResExtConfirmStartJobNS
{
    public class DevResExtConfirmStartJob
    {
    }
}
