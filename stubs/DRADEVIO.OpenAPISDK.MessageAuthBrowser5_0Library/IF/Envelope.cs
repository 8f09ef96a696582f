// Stand-in for DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library: the function version and result every message of this library carries.
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.Common.FunctionVersionNS
{
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
