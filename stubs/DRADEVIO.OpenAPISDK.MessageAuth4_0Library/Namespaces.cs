// Stand-in for the printer SDK: namespaces this library's files import without taking names from them.
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.IntegerAuthNS
{
}

namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DataManagementNS
{
}

namespace DRADEVIO.OpenAPISDK.SDKReceiveLibrary.IF.NotificationNS
{
}
