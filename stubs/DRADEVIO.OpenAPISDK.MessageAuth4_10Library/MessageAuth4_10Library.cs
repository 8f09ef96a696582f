// Stand-in for DRADEVIO.OpenAPISDK.MessageAuth4_10Library: version MessageAuth4_10Library message data types (IF) the sequence layer converts to and from.
namespace DRADEVIO.OpenAPISDK.MessageAuth4_10Library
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
