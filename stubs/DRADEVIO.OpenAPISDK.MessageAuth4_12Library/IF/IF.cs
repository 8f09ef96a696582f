// Stand-in for DRADEVIO.OpenAPISDK.MessageAuth4_12Library: version MessageAuth4_12Library message data types (IF) the sequence layer converts to and from.
namespace DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.AddressInfoNS
{
    public class AddressInfo
    {
        public string IPAddress { get; set; }
        public string MacAddress { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.AppReqExtNotifyAuthenticateNS
{
    public class AppReqExtNotifyAuthenticate
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.AppReqExtUserLogoutNS
{
    public class AppReqExtUserLogout
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.AppResExtGetDeviceInfoNS
{
    public class AppResExtGetDeviceInfo
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.CommonLibrarySettingNS
{
    public class CommonLibrarySetting
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DeviceCommunicationSettingNS
{
    public class DeviceCommunicationSetting
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DeviceCommunicationSettingNS.FunctionVersionSetting FunctionVersionSetting { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DeviceCommunicationSettingNS.ReceiveSetting ReceiveSetting { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DeviceCommunicationSettingNS.SendSetting SendSetting { get; set; }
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
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class ReceiveSetting
    {
        public string CertificateFilePath { get; set; }
        public bool ClientCertificateRequired { get; set; }
        public int KeepAliveTimeout { get; set; }
        public int Port { get; set; }
        public bool Ssl { get; set; }
        public int Timeout { get; set; }
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.SslProtocolType SslProtocolType { get; set; }
    }
    public class SendSetting
    {
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.SslProtocolType SslProtocolType { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtAuthenticateNS
{
    public class DevReqExtAuthenticate
    {
        public global::System.IO.Stream FileStream { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtAuthenticateNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtConfirmConnectNS
{
    public class DevReqExtConfirmConnect
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtConfirmConnectNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtGetAccountMapNS
{
    public class DevReqExtGetAccountMap
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtGetAccountMapNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtGetControlDataNS
{
    public class DevReqExtGetControlData
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtGetControlDataNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtGetCounterTicketNS
{
    public class DevReqExtGetCounterTicket
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtGetCounterTicketNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtGetDataNS
{
    public class DevReqExtGetData
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtGetDataNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtGetFunctionLimitationNS
{
    public class DevReqExtGetFunctionLimitation
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtGetFunctionLimitationNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtGetScreenNS
{
    public class DevReqExtGetScreen
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtGetScreenNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtGetUserConfigurationNS
{
    public class DevReqExtGetUserConfiguration
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtGetUserConfigurationNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtNotifyCounterNS
{
    public class Destination
    {
    }
    public class DevReqExtNotifyCounter
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtNotifyCounterNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FaxDocument
    {
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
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
namespace DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtNotifyLogoutNS
{
    public class DevReqExtNotifyLogout
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtNotifyLogoutNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtNotifyScreenDataNS
{
    public class DevReqExtNotifyScreenData
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtNotifyScreenDataNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtReturnCounterTicketNS
{
    public class DevReqExtReturnCounterTicket
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtReturnCounterTicketNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtSetDefaultApplicationNS
{
    public class DevReqExtSetDefaultApplication
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtSetDefaultApplicationNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtSetMyPanelInfoNS
{
    public class DevReqExtSetMyPanelInfo
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevReqExtSetMyPanelInfoNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevResExtAuthenticateNS
{
    public class DevResExtAuthenticate
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevResExtConfirmConnectNS
{
    public class DevResExtConfirmConnect
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevResExtGetAccountMapNS
{
    public class DevResExtGetAccountMap
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevResExtGetControlDataNS
{
    public class DevResExtGetControlData
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevResExtGetCounterTicketNS
{
    public class DevResExtGetCounterTicket
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevResExtGetDataNS
{
    public class DevResExtGetData
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.ResultNS.Result Result { get; set; }
    }
    public class MessageButton
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevResExtGetFunctionLimitationNS
{
    public class DevResExtGetFunctionLimitation
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevResExtGetScreenNS
{
    public class DevResExtGetScreen
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevResExtGetUserConfigurationNS
{
    public class DevResExtGetUserConfiguration
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevResExtNotifyCounterNS
{
    public class DevResExtNotifyCounter
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevResExtNotifyLogoutNS
{
    public class DevResExtNotifyLogout
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevResExtNotifyScreenDataNS
{
    public class DevResExtNotifyScreenData
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevResExtReturnCounterTicketNS
{
    public class DevResExtReturnCounterTicket
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevResExtSetDefaultApplicationNS
{
    public class DevResExtSetDefaultApplication
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevResExtSetMyPanelInfoNS
{
    public class DevResExtSetMyPanelInfo
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevRptExtAuthenticationStatusNS
{
    public class DevRptExtAuthenticationStatus
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevRptExtAuthenticationStatusNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevRptExtLogoutNotificationNS
{
    public class DevRptExtLogoutNotification
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevRptExtLogoutNotificationNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevRptExtNotifyCloseScreenNS
{
    public class DevRptExtNotifyCloseScreen
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevRptExtNotifyCloseScreenNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevRptExtNotifySMBFBInfoNS
{
    public class DevRptExtNotifySMBFBInfo
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.DevRptExtNotifySMBFBInfoNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_12Library.IF.StatusInfoNS
{
    public class StatusErrorInfo
    {
    }
}
