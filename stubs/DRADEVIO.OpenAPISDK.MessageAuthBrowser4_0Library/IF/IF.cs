// Stand-in for DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library: version MessageAuthBrowser4_0Library message data types (IF) the sequence layer converts to and from.
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.AddressInfoNS
{
    public class AddressInfo
    {
        public string IPAddress { get; set; }
        public string MacAddress { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.DevReqExtNotifyCounterNS
{
    public class Destination
    {
    }
    public class FaxDocument
    {
    }
    public class ScanDocumentCharge
    {
    }
    public class SpecialScanAddressCharge
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.DevResExtGetDataNS
{
    public class MessageButton
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.StatusInfoNS
{
    public class StatusErrorInfo
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_0Library.IF.MessageAuthBrowser { }
