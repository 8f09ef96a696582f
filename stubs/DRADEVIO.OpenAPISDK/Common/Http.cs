// Stand-in for the printer SDK: namespace the base layer imports without taking names from it.
namespace DRADEVIO.OpenAPISDK.Common.Http
{
}
