// Stand-in for DRADEVIO.OpenAPISDK.MessageAuth5_0Library: version MessageAuth5_0Library message data types (IF) the sequence layer converts to and from.
namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.AddressInfoNS
{
    public class AddressInfo
    {
        public string IPAddress { get; set; }
        public string MacAddress { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.AppReqExtClearUserPropertiesNS
{
    public class User
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.AppReqExtGetUserPropertiesNS
{
    public class AppReqExtGetUserProperties
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class User
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.AppReqExtNotifyAuthenticateNS
{
    public class AppReqExtNotifyAuthenticate
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.AppReqExtUserLogoutNS
{
    public class AppReqExtUserLogout
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.AppResExtGetDeviceInfoNS
{
    public class AppResExtGetDeviceInfo
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.AppResExtGetUserPropertiesNS
{
    public class AppResExtGetUserProperties
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.ResultNS.Result Result { get; set; }
    }
    public class AttributeInfoExistenceResult
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.CommonLibrarySettingNS
{
    public class CommonLibrarySetting
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DeviceCommunicationSettingNS
{
    public class DeviceCommunicationSetting
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DeviceCommunicationSettingNS.FunctionVersionSetting FunctionVersionSetting { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DeviceCommunicationSettingNS.ReceiveSetting ReceiveSetting { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DeviceCommunicationSettingNS.SendSetting SendSetting { get; set; }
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
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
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
namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtAuthenticateNS
{
    public class DevReqExtAuthenticate
    {
        public global::System.IO.Stream FileStream { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtAuthenticateNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtConfirmConnectNS
{
    public class DevReqExtConfirmConnect
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtConfirmConnectNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtGetAccountMapNS
{
    public class DevReqExtGetAccountMap
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtGetAccountMapNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtGetControlDataNS
{
    public class DevReqExtGetControlData
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtGetControlDataNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtGetCounterTicketNS
{
    public class DevReqExtGetCounterTicket
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtGetCounterTicketNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtGetDataNS
{
    public class DevReqExtGetData
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtGetDataNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtGetFunctionLimitationNS
{
    public class DevReqExtGetFunctionLimitation
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtGetFunctionLimitationNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtGetScreenNS
{
    public class DevReqExtGetScreen
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtGetScreenNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtGetUserConfigurationNS
{
    public class DevReqExtGetUserConfiguration
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtGetUserConfigurationNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtNotifyCounterNS
{
    public class Destination
    {
    }
    public class DevReqExtNotifyCounter
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtNotifyCounterNS.FunctionVersion FunctionVersion { get; set; }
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
namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtNotifyLogoutNS
{
    public class DevReqExtNotifyLogout
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtNotifyLogoutNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtNotifyScreenDataNS
{
    public class DevReqExtNotifyScreenData
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtNotifyScreenDataNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtReturnCounterTicketNS
{
    public class DevReqExtReturnCounterTicket
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtReturnCounterTicketNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtSetDefaultApplicationNS
{
    public class DevReqExtSetDefaultApplication
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtSetDefaultApplicationNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtSetMyPanelInfoNS
{
    public class DevReqExtSetMyPanelInfo
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevReqExtSetMyPanelInfoNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtAuthenticateNS
{
    public class DevResExtAuthenticate
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtConfirmConnectNS
{
    public class DevResExtConfirmConnect
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtGetAccountMapNS
{
    public class DevResExtGetAccountMap
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtGetControlDataNS
{
    public class DevResExtGetControlData
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtGetCounterTicketNS
{
    public class DevResExtGetCounterTicket
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtGetDataNS
{
    public class DevResExtGetData
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.ResultNS.Result Result { get; set; }
    }
    public class MessageButton
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtGetFunctionLimitationNS
{
    public class DevResExtGetFunctionLimitation
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtGetScreenNS
{
    public class DevResExtGetScreen
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtGetUserConfigurationNS
{
    public class DevResExtGetUserConfiguration
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtNotifyCounterNS
{
    public class DevResExtNotifyCounter
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtNotifyLogoutNS
{
    public class DevResExtNotifyLogout
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtNotifyScreenDataNS
{
    public class DevResExtNotifyScreenData
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtReturnCounterTicketNS
{
    public class DevResExtReturnCounterTicket
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtSetDefaultApplicationNS
{
    public class DevResExtSetDefaultApplication
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevResExtSetMyPanelInfoNS
{
    public class DevResExtSetMyPanelInfo
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevRptExtAuthenticationStatusNS
{
    public class DevRptExtAuthenticationStatus
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevRptExtAuthenticationStatusNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevRptExtClearUserPropertiesResultNS
{
    public class DevRptExtClearUserPropertiesResult
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevRptExtClearUserPropertiesResultNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
    public class UserInformation
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevRptExtLogoutNotificationNS
{
    public class DevRptExtLogoutNotification
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevRptExtLogoutNotificationNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevRptExtNotifyCloseScreenNS
{
    public class DevRptExtNotifyCloseScreen
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevRptExtNotifyCloseScreenNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevRptExtNotifySMBFBInfoNS
{
    public class DevRptExtNotifySMBFBInfo
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.DevRptExtNotifySMBFBInfoNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_0Library.IF.StatusInfoNS
{
    public class StatusErrorInfo
    {
    }
}
