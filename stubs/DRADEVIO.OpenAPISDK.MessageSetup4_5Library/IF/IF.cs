// Stand-in for DRADEVIO.OpenAPISDK.MessageSetup4_5Library: version MessageSetup4_5Library message data types (IF) the sequence layer converts to and from.
namespace DRADEVIO.OpenAPISDK.MessageSetup4_5Library.IF.AppReqExtSetLanguageDataNS
{
    public class AppReqExtSetLanguageData
    {
    }
}
