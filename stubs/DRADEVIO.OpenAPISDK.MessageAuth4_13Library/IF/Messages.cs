// Stand-in for DRADEVIO.OpenAPISDK.MessageAuth4_13Library: message types this library carries that no caller spells out beyond their common parts.
namespace DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.DevRptExtClearUserPropertiesResultNS
{
    public class DevRptExtClearUserPropertiesResult
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_13Library.IF.Common.FunctionVersionNS
{
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
