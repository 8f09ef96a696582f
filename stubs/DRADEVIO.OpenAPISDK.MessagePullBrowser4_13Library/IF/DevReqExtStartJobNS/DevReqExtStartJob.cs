// Stand-in for the printer SDK: the DevReqExtStartJob message this library's event data carries.
namespace DRADEVIO.OpenAPISDK.MessagePullBrowser4_13Library.IF.DevReqExtStartJobNS
{
    public class DevReqExtStartJob
    {
    }
}
