// Stand-in for DRADEVIO.OpenAPISDK.MessageAuth4_9Library: version MessageAuth4_9Library message data types (IF) the sequence layer converts to and from.
namespace DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.AddressInfoNS
{
    public class AddressInfo
    {
        public string IPAddress { get; set; }
        public string MacAddress { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.AppReqExtNotifyAuthenticateNS
{
    public class AppReqExtNotifyAuthenticate
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.AppReqExtUserLogoutNS
{
    public class AppReqExtUserLogout
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.AppResExtGetDeviceInfoNS
{
    public class AppResExtGetDeviceInfo
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.CommonLibrarySettingNS
{
    public class CommonLibrarySetting
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DeviceCommunicationSettingNS
{
    public class DeviceCommunicationSetting
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DeviceCommunicationSettingNS.FunctionVersionSetting FunctionVersionSetting { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DeviceCommunicationSettingNS.ReceiveSetting ReceiveSetting { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DeviceCommunicationSettingNS.SendSetting SendSetting { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
    public class FunctionVersionSetting
    {
        public string FunctionVersion { get; set; }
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
namespace DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevReqExtAuthenticateNS
{
    public class DevReqExtAuthenticate
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevReqExtConfirmConnectNS
{
    public class DevReqExtConfirmConnect
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevReqExtGetAccountMapNS
{
    public class DevReqExtGetAccountMap
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevReqExtGetControlDataNS
{
    public class DevReqExtGetControlData
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevReqExtGetCounterTicketNS
{
    public class DevReqExtGetCounterTicket
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevReqExtGetDataNS
{
    public class DevReqExtGetData
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevReqExtGetFunctionLimitationNS
{
    public class DevReqExtGetFunctionLimitation
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevReqExtGetScreenNS
{
    public class DevReqExtGetScreen
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevReqExtGetUserConfigurationNS
{
    public class DevReqExtGetUserConfiguration
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevReqExtNotifyCounterNS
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
namespace DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevReqExtNotifyLogoutNS
{
    public class DevReqExtNotifyLogout
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevReqExtNotifyScreenDataNS
{
    public class DevReqExtNotifyScreenData
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevReqExtReturnCounterTicketNS
{
    public class DevReqExtReturnCounterTicket
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevReqExtSetDefaultApplicationNS
{
    public class DevReqExtSetDefaultApplication
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevReqExtSetMyPanelInfoNS
{
    public class DevReqExtSetMyPanelInfo
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevResExtAuthenticateNS
{
    public class DevResExtAuthenticate
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevResExtConfirmConnectNS
{
    public class DevResExtConfirmConnect
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevResExtGetAccountMapNS
{
    public class DevResExtGetAccountMap
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevResExtGetControlDataNS
{
    public class DevResExtGetControlData
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevResExtGetCounterTicketNS
{
    public class DevResExtGetCounterTicket
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevResExtGetDataNS
{
    public class DevResExtGetData
    {
    }
    public class MessageButton
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevResExtGetFunctionLimitationNS
{
    public class DevResExtGetFunctionLimitation
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevResExtGetScreenNS
{
    public class DevResExtGetScreen
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevResExtGetUserConfigurationNS
{
    public class DevResExtGetUserConfiguration
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevResExtNotifyCounterNS
{
    public class DevResExtNotifyCounter
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevResExtNotifyLogoutNS
{
    public class DevResExtNotifyLogout
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevResExtNotifyScreenDataNS
{
    public class DevResExtNotifyScreenData
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevResExtReturnCounterTicketNS
{
    public class DevResExtReturnCounterTicket
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevResExtSetDefaultApplicationNS
{
    public class DevResExtSetDefaultApplication
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevResExtSetMyPanelInfoNS
{
    public class DevResExtSetMyPanelInfo
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevRptExtAuthenticationStatusNS
{
    public class DevRptExtAuthenticationStatus
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevRptExtLogoutNotificationNS
{
    public class DevRptExtLogoutNotification
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevRptExtNotifyCloseScreenNS
{
    public class DevRptExtNotifyCloseScreen
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.DevRptExtNotifySMBFBInfoNS
{
    public class DevRptExtNotifySMBFBInfo
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.StatusInfoNS
{
    public class StatusErrorInfo
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.AppResExtNotifyAuthenticateNS { }
