// Stand-in for the printer SDK: the DevRptExtAuthenticationStatus message this library's event data carries.
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.DevRptExtAuthenticationStatusNS
{
    public class DevRptExtAuthenticationStatus
    {
    }
}
