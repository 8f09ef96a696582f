// Stand-in for the printer SDK: a paper kind of a document charge, by the device's media type number.
namespace DRADEVIO.OpenAPISDK.CommonLibrary.Facade
{
    public enum PaperType { Undefined = 0 }
}
