// Stand-in for DRADEVIO.OpenAPISDK.MessageAuthBrowser3_6Library: version MessageAuthBrowser3_6Library message data types (IF) the sequence layer converts to and from.
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser3_6Library.IF.AddressInfoNS
{
    public class AddressInfo
    {
        public string IPAddress { get; set; }
        public string MacAddress { get; set; }
    }
}
