// Stand-in for DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library: the function version and result every message of this library carries.
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.FunctionVersionNS
{
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.ResultNS
{
    public class ErrorInfo
    {
        public string Code { get; set; }
        public string Description { get; set; }
    }
    public class Result
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_8Library.IF.Common.ResultNS.ErrorInfo ErrorInfo { get; set; }
        public string ResultInfo { get; set; }
        public string ErrorDescription { get; set; }
        public string ErrorDetails { get; set; }
        public string FaultRequest { get; set; }
    }
}
