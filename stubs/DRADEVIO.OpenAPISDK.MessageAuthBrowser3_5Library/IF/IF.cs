// Stand-in for DRADEVIO.OpenAPISDK.MessageAuthBrowser3_5Library: version MessageAuthBrowser3_5Library message data types (IF) the sequence layer converts to and from.
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser3_5Library.IF.AddressInfoNS
{
    public class AddressInfo
    {
        public string IPAddress { get; set; }
        public string MacAddress { get; set; }
    }
}
