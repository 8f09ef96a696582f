// Stand-in for DRADEVIO.OpenAPISDK.MessageAuth4_1Library: version MessageAuth4_1Library message data types (IF) the sequence layer converts to and from.
namespace DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.AddressInfoNS
{
    public class AddressInfo
    {
        public string IPAddress { get; set; }
        public string MacAddress { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.AppResExtGetDeviceInfoNS
{
    public class AppResExtGetDeviceInfo
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevReqExtAuthenticateNS
{
    public class DevReqExtAuthenticate
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevReqExtConfirmConnectNS
{
    public class DevReqExtConfirmConnect
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevReqExtGetAccountMapNS
{
    public class DevReqExtGetAccountMap
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevReqExtGetControlDataNS
{
    public class DevReqExtGetControlData
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevReqExtGetCounterTicketNS
{
    public class DevReqExtGetCounterTicket
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevReqExtGetDataNS
{
    public class DevReqExtGetData
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevReqExtGetFunctionLimitationNS
{
    public class DevReqExtGetFunctionLimitation
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevReqExtGetScreenNS
{
    public class DevReqExtGetScreen
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevReqExtNotifyCounterNS
{
    public class Destination
    {
    }
    public class FaxDocument
    {
    }
    public class ScanDocumentCharge
    {
    }
    public class SpecialPrintAddressCharge
    {
    }
    public class SpecialScanAddressCharge
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevResExtAuthenticateNS
{
    public class DevResExtAuthenticate
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevResExtConfirmConnectNS
{
    public class DevResExtConfirmConnect
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevResExtGetAccountMapNS
{
    public class DevResExtGetAccountMap
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevResExtGetControlDataNS
{
    public class DevResExtGetControlData
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevResExtGetCounterTicketNS
{
    public class DevResExtGetCounterTicket
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevResExtGetDataNS
{
    public class DevResExtGetData
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.ResultNS.Result Result { get; set; }
    }
    public class MessageButton
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevResExtGetFunctionLimitationNS
{
    public class DevResExtGetFunctionLimitation
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevResExtGetScreenNS
{
    public class DevResExtGetScreen
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevRptExtAuthenticationStatusNS
{
    public class DevRptExtAuthenticationStatus
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.StatusInfoNS
{
    public class StatusErrorInfo
    {
    }
}
