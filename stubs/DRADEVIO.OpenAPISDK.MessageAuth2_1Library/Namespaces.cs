// Stand-in for the printer SDK: namespaces this library's files import without taking names from them.
namespace DRADEVIO.OpenAPISDK.DELEGATE.COMMON
{
}

namespace DRADEVIO.OpenAPISDK.COMMONLIB.DELEGATE.INF
{
}

namespace DRADEVIO.OpenAPISDK.DEVEXT.COMMON
{
}

namespace DRADEVIO.OpenAPISDK.DEVEXT.RECEIVEMESSAGE
{
}

namespace DRADEVIO.OpenAPISDK.BASELIB
{
}
