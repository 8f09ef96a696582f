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
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtAuthenticateNS
{
    public class DevReqExtAuthenticate
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtConfirmConnectNS
{
    public class DevReqExtConfirmConnect
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetAccountMapNS
{
    public class DevReqExtGetAccountMap
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetControlDataNS
{
    public class DevReqExtGetControlData
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetCounterTicketNS
{
    public class DevReqExtGetCounterTicket
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetDataNS
{
    public class DevReqExtGetData
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetFunctionLimitationNS
{
    public class DevReqExtGetFunctionLimitation
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevReqExtGetScreenNS
{
    public class DevReqExtGetScreen
    {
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
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtConfirmConnectNS
{
    public class DevResExtConfirmConnect
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetAccountMapNS
{
    public class DevResExtGetAccountMap
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetControlDataNS
{
    public class DevResExtGetControlData
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetCounterTicketNS
{
    public class DevResExtGetCounterTicket
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetDataNS
{
    public class DevResExtGetData
    {
    }
    public class MessageButton
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetFunctionLimitationNS
{
    public class DevResExtGetFunctionLimitation
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevResExtGetScreenNS
{
    public class DevResExtGetScreen
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_0Library.IF.DevRptExtAuthenticationStatusNS
{
    public class DevRptExtAuthenticationStatus
    {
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
