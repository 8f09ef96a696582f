// Stand-in for DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library: message types this library carries that no caller spells out beyond their common parts.
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library.IF.AddressInfoNS
{
    public class AddressInfo
    {
        public string IPAddress { get; set; }
        public string MacAddress { get; set; }
    }
}
