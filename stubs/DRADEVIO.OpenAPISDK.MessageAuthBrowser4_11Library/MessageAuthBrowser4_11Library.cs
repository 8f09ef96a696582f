// Stand-in for DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library: version MessageAuthBrowser4_11Library message data types (IF) the sequence layer converts to and from.
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library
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
