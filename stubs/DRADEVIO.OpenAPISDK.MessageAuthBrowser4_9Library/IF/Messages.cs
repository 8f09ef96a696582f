// Stand-in for DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library: message types this library carries that no caller spells out beyond their common parts.
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.DevReqExtNotifyCloseScreenNS
{
    public class DevReqExtNotifyCloseScreen
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public System.IO.Stream FileStream { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.DevResExtNotifyCloseScreenNS
{
    public class DevResExtNotifyCloseScreen
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_9Library.IF.Common.FunctionVersionNS
{
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
