// Stand-in for DRADEVIO.OpenAPISDK.MessageAuth3_5Library: version MessageAuth3_5Library message data types (IF) the sequence layer converts to and from.
namespace DRADEVIO.OpenAPISDK.MessageAuth3_5Library.IF.AddressInfoNS
{
    public class AddressInfo
    {
        public string IPAddress { get; set; }
        public string MacAddress { get; set; }
    }
}
