// Stand-in for DRADEVIO.OpenAPISDK.MessageSetup4_2Library: version MessageSetup4_2Library message data types (IF) the sequence layer converts to and from.
namespace DRADEVIO.OpenAPISDK.MessageSetup4_2Library.IF.AppReqExtSetLanguageDataNS
{
    public class AppReqExtSetLanguageData
    {
    }
}
