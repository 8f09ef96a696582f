// Stand-in for DRADEVIO.OpenAPISDK.MessageSetup4_6Library: version MessageSetup4_6Library message data types (IF) the sequence layer converts to and from.
namespace DRADEVIO.OpenAPISDK.MessageSetup4_6Library.IF.AppReqExtSetLanguageDataNS
{
    public class AppReqExtSetLanguageData
    {
    }
}
