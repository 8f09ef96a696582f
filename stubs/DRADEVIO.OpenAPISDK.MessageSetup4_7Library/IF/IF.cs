// Stand-in for DRADEVIO.OpenAPISDK.MessageSetup4_7Library: version MessageSetup4_7Library message data types (IF) the sequence layer converts to and from.
namespace DRADEVIO.OpenAPISDK.MessageSetup4_7Library.IF.AppReqExtSetLanguageDataNS
{
    public class AppReqExtSetLanguageData
    {
    }
}
