// Stand-in for the printer SDK: the DevReqExtSetPrintLimitation message this library's event data carries.
namespace DRADEVIO.OpenAPISDK.MessagePullBrowser4_13Library.IF.DevReqExtSetPrintLimitationNS
{
    public class DevReqExtSetPrintLimitation
    {
    }
}
