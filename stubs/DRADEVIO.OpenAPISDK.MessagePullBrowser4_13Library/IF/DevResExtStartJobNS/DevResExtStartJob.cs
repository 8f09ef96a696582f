// Stand-in for the printer SDK: the DevResExtStartJob message this library's event data carries.
namespace DRADEVIO.OpenAPISDK.MessagePullBrowser4_13Library.IF.DevResExtStartJobNS
{
    public class DevResExtStartJob
    {
    }
}
