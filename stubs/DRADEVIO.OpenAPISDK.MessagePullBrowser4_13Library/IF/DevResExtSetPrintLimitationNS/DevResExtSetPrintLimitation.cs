// Stand-in for the printer SDK: the DevResExtSetPrintLimitation message this library's event data carries.
namespace DRADEVIO.OpenAPISDK.MessagePullBrowser4_13Library.IF.DevResExtSetPrintLimitationNS
{
    public class DevResExtSetPrintLimitation
    {
    }
}
