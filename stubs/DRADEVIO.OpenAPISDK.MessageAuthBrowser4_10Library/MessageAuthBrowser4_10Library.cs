// Stand-in for DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library: version MessageAuthBrowser4_10Library message data types (IF) the sequence layer converts to and from.
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library
{
    public class Report
    {
    }
    public class Request
    {
    }
    public class Response
    {
    }
}
