// Stand-in for the printer SDK: the DevReqExtConfirmStartJob message this library's event data carries.
namespace DRADEVIO.OpenAPISDK.MessagePullBrowser4_13Library.IF.DevReqExtConfirmStartJobNS
{
    public class DevReqExtConfirmStartJob
    {
    }
}
