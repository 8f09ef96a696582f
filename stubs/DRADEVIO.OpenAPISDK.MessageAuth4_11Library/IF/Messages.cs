// Stand-in for DRADEVIO.OpenAPISDK.MessageAuth4_11Library: message types this library carries that no caller spells out beyond their common parts.
namespace DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevReqExtAuthenticateNS
{
    public class DevReqExtAuthenticate
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public System.IO.Stream FileStream { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevRptExtAuthenticationStatusNS
{
    public class DevRptExtAuthenticationStatus
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevReqExtConfirmConnectNS
{
    public class DevReqExtConfirmConnect
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public System.IO.Stream FileStream { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevReqExtGetAccountMapNS
{
    public class DevReqExtGetAccountMap
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public System.IO.Stream FileStream { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevReqExtGetControlDataNS
{
    public class DevReqExtGetControlData
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public System.IO.Stream FileStream { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevReqExtGetCounterTicketNS
{
    public class DevReqExtGetCounterTicket
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public System.IO.Stream FileStream { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevReqExtGetDataNS
{
    public class DevReqExtGetData
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public System.IO.Stream FileStream { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevReqExtGetFunctionLimitationNS
{
    public class DevReqExtGetFunctionLimitation
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public System.IO.Stream FileStream { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.DevReqExtGetScreenNS
{
    public class DevReqExtGetScreen
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public System.IO.Stream FileStream { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_11Library.IF.Common.FunctionVersionNS
{
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
