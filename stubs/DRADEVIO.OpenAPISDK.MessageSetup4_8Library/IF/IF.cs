// Stand-in for DRADEVIO.OpenAPISDK.MessageSetup4_8Library: version MessageSetup4_8Library message data types (IF) the sequence layer converts to and from.
namespace DRADEVIO.OpenAPISDK.MessageSetup4_8Library.IF.AppReqExtSetLanguageDataNS
{
    public class AppReqExtSetLanguageData
    {
    }
}
