// Stand-in for DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library: version MessageAuthBrowser4_13Library message data types (IF) the sequence layer converts to and from.
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_13Library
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
