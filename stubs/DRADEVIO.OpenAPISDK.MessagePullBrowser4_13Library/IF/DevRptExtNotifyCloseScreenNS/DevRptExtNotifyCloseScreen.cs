// Stand-in for the printer SDK: the DevRptExtNotifyCloseScreen message this library's event data carries.
namespace DRADEVIO.OpenAPISDK.MessagePullBrowser4_13Library.IF.DevRptExtNotifyCloseScreenNS
{
    public class DevRptExtNotifyCloseScreen
    {
    }
}
