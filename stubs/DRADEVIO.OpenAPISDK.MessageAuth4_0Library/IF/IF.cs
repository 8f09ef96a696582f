// Stand-in for DRADEVIO.OpenAPISDK.MessageAuth4_0Library: version MessageAuth4_0Library message data types (IF) the sequence layer converts to and from.
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.AddressInfoNS
{
    public class AddressInfo
    {
        public string IPAddress { get; set; }
        public string MacAddress { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.AppResExtGetDeviceInfoNS
{
    public class AppResExtGetDeviceInfo
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtAuthenticateNS
{
    public class DevReqExtAuthenticate
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtConfirmConnectNS
{
    public class DevReqExtConfirmConnect
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetAccountMapNS
{
    public class DevReqExtGetAccountMap
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetControlDataNS
{
    public class DevReqExtGetControlData
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetCounterTicketNS
{
    public class DevReqExtGetCounterTicket
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetDataNS
{
    public class DevReqExtGetData
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetFunctionLimitationNS
{
    public class DevReqExtGetFunctionLimitation
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetScreenNS
{
    public class DevReqExtGetScreen
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtNotifyCounterNS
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
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtAuthenticateNS
{
    public class DevResExtAuthenticate
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtConfirmConnectNS
{
    public class DevResExtConfirmConnect
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetAccountMapNS
{
    public class DevResExtGetAccountMap
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetControlDataNS
{
    public class DevResExtGetControlData
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetCounterTicketNS
{
    public class DevResExtGetCounterTicket
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetDataNS
{
    public class DevResExtGetData
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.ResultNS.Result Result { get; set; }
    }
    public class MessageButton
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetFunctionLimitationNS
{
    public class DevResExtGetFunctionLimitation
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetScreenNS
{
    public class DevResExtGetScreen
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevRptExtAuthenticationStatusNS
{
    public class DevRptExtAuthenticationStatus
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.StatusInfoNS
{
    public class StatusErrorInfo
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.IntegerAuthNS { }
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DataManagementNS { }
