// Stand-in for the printer SDK: namespaces this library's files import without taking names from them.
namespace DRADEVIO.OpenAPISDK.MessagePull1_1Library.IF.DevAppConfig
{
}

namespace DRADEVIO.OpenAPISDK.MessagePull1_1Library.IF.DevConnect
{
}

namespace DRADEVIO.OpenAPISDK.MessagePull1_1Library.IF.DevGetData
{
}

namespace DRADEVIO.OpenAPISDK.MessagePull1_1Library.IF.DevGetScreen
{
}

namespace DRADEVIO.OpenAPISDK.MessagePull1_1Library.IF.DevSetPrintLimitation
{
}
