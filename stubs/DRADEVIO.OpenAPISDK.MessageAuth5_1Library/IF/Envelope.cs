// Stand-in for DRADEVIO.OpenAPISDK.MessageAuth5_1Library: the function version and result every message of this library carries.
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS
{
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
