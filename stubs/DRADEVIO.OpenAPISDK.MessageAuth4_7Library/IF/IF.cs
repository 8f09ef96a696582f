// Stand-in for DRADEVIO.OpenAPISDK.MessageAuth4_7Library: version MessageAuth4_7Library message data types (IF) the sequence layer converts to and from.
namespace DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.AddressInfoNS
{
    public class AddressInfo
    {
        public string IPAddress { get; set; }
        public string MacAddress { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.AppReqExtNotifyAuthenticateNS
{
    public class AppReqExtNotifyAuthenticate
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.AppReqExtUserLogoutNS
{
    public class AppReqExtUserLogout
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.AppResExtGetDeviceInfoNS
{
    public class AppResExtGetDeviceInfo
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.CommonLibrarySettingNS
{
    public class CommonLibrarySetting
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DeviceCommunicationSettingNS
{
    public class DeviceCommunicationSetting
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DeviceCommunicationSettingNS.ReceiveSetting ReceiveSetting { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DeviceCommunicationSettingNS.SendSetting SendSetting { get; set; }
    }
    public class ReceiveSetting
    {
        public string SslProtocolType { get; set; }
    }
    public class SendSetting
    {
        public string SslProtocolType { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtAuthenticateNS
{
    public class DevReqExtAuthenticate
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtConfirmConnectNS
{
    public class DevReqExtConfirmConnect
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtGetAccountMapNS
{
    public class DevReqExtGetAccountMap
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtGetControlDataNS
{
    public class DevReqExtGetControlData
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtGetCounterTicketNS
{
    public class DevReqExtGetCounterTicket
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtGetDataNS
{
    public class DevReqExtGetData
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtGetFunctionLimitationNS
{
    public class DevReqExtGetFunctionLimitation
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtGetScreenNS
{
    public class DevReqExtGetScreen
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtGetUserConfigurationNS
{
    public class DevReqExtGetUserConfiguration
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtNotifyCounterNS
{
    public class Destination
    {
    }
    public class DevReqExtNotifyCounter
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
namespace DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtNotifyLogoutNS
{
    public class DevReqExtNotifyLogout
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtNotifyScreenDataNS
{
    public class DevReqExtNotifyScreenData
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtReturnCounterTicketNS
{
    public class DevReqExtReturnCounterTicket
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtSetDefaultApplicationNS
{
    public class DevReqExtSetDefaultApplication
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevReqExtSetMyPanelInfoNS
{
    public class DevReqExtSetMyPanelInfo
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevResExtAuthenticateNS
{
    public class DevResExtAuthenticate
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevResExtConfirmConnectNS
{
    public class DevResExtConfirmConnect
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevResExtGetAccountMapNS
{
    public class DevResExtGetAccountMap
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevResExtGetControlDataNS
{
    public class DevResExtGetControlData
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevResExtGetCounterTicketNS
{
    public class DevResExtGetCounterTicket
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevResExtGetDataNS
{
    public class DevResExtGetData
    {
    }
    public class MessageButton
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevResExtGetFunctionLimitationNS
{
    public class DevResExtGetFunctionLimitation
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevResExtGetScreenNS
{
    public class DevResExtGetScreen
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevResExtGetUserConfigurationNS
{
    public class DevResExtGetUserConfiguration
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevResExtNotifyCounterNS
{
    public class DevResExtNotifyCounter
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevResExtNotifyLogoutNS
{
    public class DevResExtNotifyLogout
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevResExtNotifyScreenDataNS
{
    public class DevResExtNotifyScreenData
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevResExtReturnCounterTicketNS
{
    public class DevResExtReturnCounterTicket
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevResExtSetDefaultApplicationNS
{
    public class DevResExtSetDefaultApplication
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevResExtSetMyPanelInfoNS
{
    public class DevResExtSetMyPanelInfo
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevRptExtAuthenticationStatusNS
{
    public class DevRptExtAuthenticationStatus
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.DevRptExtNotifyCloseScreenNS
{
    public class DevRptExtNotifyCloseScreen
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_7Library.IF.StatusInfoNS
{
    public class StatusErrorInfo
    {
    }
}
