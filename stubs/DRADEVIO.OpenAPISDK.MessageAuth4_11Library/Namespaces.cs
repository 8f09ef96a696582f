// Stand-in for the printer SDK: namespaces this library's files import without taking names from them.
namespace DRADEVIO.OpenAPISDK.BaseLibrary
{
}
