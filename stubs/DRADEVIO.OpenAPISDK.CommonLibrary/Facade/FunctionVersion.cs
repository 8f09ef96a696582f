// Stand-in for the printer SDK: the version of one device function (application type, major, minor, special).
namespace DRADEVIO.OpenAPISDK.CommonLibrary.Facade
{
    public class FunctionVersion
    {
        public ApplicationType ApplicationType { get; set; }
        public int Major { get; set; }
        public int Minor { get; set; }
        public string Special { get; set; }
    }
}
