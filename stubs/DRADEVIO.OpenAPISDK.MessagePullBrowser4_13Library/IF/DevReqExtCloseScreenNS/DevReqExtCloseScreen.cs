// Stand-in for the printer SDK: the DevReqExtCloseScreen message this library's event data carries.
namespace DRADEVIO.OpenAPISDK.MessagePullBrowser4_13Library.IF.DevReqExtCloseScreenNS
{
    public class DevReqExtCloseScreen
    {
    }
}
