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
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevReqExtAuthenticateNS
{
    public class DevReqExtAuthenticate
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevReqExtConfirmConnectNS
{
    public class DevReqExtConfirmConnect
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevReqExtGetAccountMapNS
{
    public class DevReqExtGetAccountMap
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevReqExtGetControlDataNS
{
    public class DevReqExtGetControlData
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevReqExtGetCounterTicketNS
{
    public class DevReqExtGetCounterTicket
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevReqExtGetDataNS
{
    public class DevReqExtGetData
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevReqExtGetFunctionLimitationNS
{
    public class DevReqExtGetFunctionLimitation
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevReqExtGetScreenNS
{
    public class DevReqExtGetScreen
    {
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
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevResExtConfirmConnectNS
{
    public class DevResExtConfirmConnect
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevResExtGetAccountMapNS
{
    public class DevResExtGetAccountMap
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevResExtGetControlDataNS
{
    public class DevResExtGetControlData
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevResExtGetCounterTicketNS
{
    public class DevResExtGetCounterTicket
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevResExtGetDataNS
{
    public class DevResExtGetData
    {
    }
    public class MessageButton
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevResExtGetFunctionLimitationNS
{
    public class DevResExtGetFunctionLimitation
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevResExtGetScreenNS
{
    public class DevResExtGetScreen
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.DevRptExtAuthenticationStatusNS
{
    public class DevRptExtAuthenticationStatus
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_1Library.IF.StatusInfoNS
{
    public class StatusErrorInfo
    {
    }
}
