// Stand-in for the printer SDK: the DevResExtCloseScreen message this library's event data carries.
namespace DRADEVIO.OpenAPISDK.MessagePullBrowser4_13Library.IF.DevResExtCloseScreenNS
{
    public class DevResExtCloseScreen
    {
    }
}
