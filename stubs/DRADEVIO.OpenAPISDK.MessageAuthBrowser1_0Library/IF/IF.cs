// Stand-in for DRADEVIO.OpenAPISDK.MessageAuthBrowser1_0Library: version MessageAuthBrowser1_0Library message data types (IF) the sequence layer converts to and from.
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser1_0Library.IF.AddressInfoNS
{
    public class AddressInfo
    {
        public string IPAddress { get; set; }
        public string MacAddress { get; set; }
    }
}
