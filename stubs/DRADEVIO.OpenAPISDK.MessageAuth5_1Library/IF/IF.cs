// Stand-in for DRADEVIO.OpenAPISDK.MessageAuth5_1Library: version MessageAuth5_1Library message data types (IF) the sequence layer converts to and from.
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AddressInfoNS
{
    public class AddressInfo
    {
        public string IPAddress { get; set; }
        public string MacAddress { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtChangeAuthenticationSettingNS
{
    public class AppReqExtChangeAuthenticationSetting
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtChangeAuthenticationSettingNS.OperatorInfo OperatorInfo { get; set; }
    }
    public class OperatorInfo
    {
        public string AuthKey { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtChangeScreenNS
{
    public class AppReqExtChangeScreen
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtClearUserPropertiesNS
{
    public class AppReqExtClearUserProperties
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtClearUserPropertiesNS.OperatorInfo OperatorInfo { get; set; }
    }
    public class OperatorInfo
    {
        public string AuthKey { get; set; }
    }
    public class User
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtConfirmNS
{
    public class AppReqExtConfirm
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtGetDeviceInfoNS
{
    public class AppReqExtGetDeviceInfo
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtGetUserPropertiesNS
{
    public class AppReqExtGetUserProperties
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtGetUserPropertiesNS.OperatorInfo OperatorInfo { get; set; }
    }
    public class OperatorInfo
    {
        public string AuthKey { get; set; }
    }
    public class User
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtLoginNS
{
    public class AppReqExtLogin
    {
        public string DeviceLock { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtLoginNS.OperatorInfo OperatorInfo { get; set; }
    }
    public class OperatorInfo
    {
        public string UserName { get; set; }
        public string UserPassword { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtLogoutNS
{
    public class AppReqExtLogout
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtLogoutNS.OperatorInfo OperatorInfo { get; set; }
    }
    public class OperatorInfo
    {
        public string AuthKey { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtNotifyAuthenticateNS
{
    public class AppReqExtNotifyAuthenticate
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppReqExtUserLogoutNS
{
    public class AppReqExtUserLogout
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppResExtChangeAuthenticationSettingNS
{
    public class AppResExtChangeAuthenticationSetting
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppResExtChangeScreenNS
{
    public class AppResExtChangeScreen
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppResExtClearUserPropertiesNS
{
    public class AppResExtClearUserProperties
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppResExtConfirmNS
{
    public class AppResExtConfirm
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppResExtGetDeviceInfoNS
{
    public class AppResExtGetDeviceInfo
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppResExtGetUserPropertiesNS
{
    public class AppResExtGetUserProperties
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.ResultNS.Result Result { get; set; }
    }
    public class AttributeInfoExistenceResult
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppResExtLoginNS
{
    public class AppResExtLogin
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppResExtLoginNS.OperatorInfo OperatorInfo { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.ResultNS.Result Result { get; set; }
    }
    public class OperatorInfo
    {
        public string AuthKey { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppResExtLogoutNS
{
    public class AppResExtLogout
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppResExtNotifyAuthenticateNS
{
    public class AppResExtNotifyAuthenticate
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.AppResExtUserLogoutNS
{
    public class AppResExtUserLogout
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.CommonLibrarySettingNS
{
    public class CommonLibrarySetting
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DeviceCommunicationSettingNS
{
    public class DeviceCommunicationSetting
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DeviceCommunicationSettingNS.FunctionVersionSetting FunctionVersionSetting { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DeviceCommunicationSettingNS.ReceiveSetting ReceiveSetting { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DeviceCommunicationSettingNS.SendSetting SendSetting { get; set; }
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
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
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
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtAuthenticateNS
{
    public class DevReqExtAuthenticate
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::System.IO.Stream FileStream { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtConfirmConnectNS
{
    public class DevReqExtConfirmConnect
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtGetAccountMapNS
{
    public class DevReqExtGetAccountMap
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtGetControlDataNS
{
    public class DevReqExtGetControlData
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtGetCounterTicketNS
{
    public class DevReqExtGetCounterTicket
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtGetDataNS
{
    public class DevReqExtGetData
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtGetFunctionLimitationNS
{
    public class DevReqExtGetFunctionLimitation
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtGetScreenNS
{
    public class DevReqExtGetScreen
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtGetUserConfigurationNS
{
    public class DevReqExtGetUserConfiguration
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtNotifyCounterNS
{
    public class Destination
    {
    }
    public class DevReqExtNotifyCounter
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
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
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtNotifyLogoutNS
{
    public class DevReqExtNotifyLogout
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtNotifyScreenDataNS
{
    public class DevReqExtNotifyScreenData
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtNotifyScreenDataNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion : global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtReturnCounterTicketNS
{
    public class DevReqExtReturnCounterTicket
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtSetDefaultApplicationNS
{
    public class DevReqExtSetDefaultApplication
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevReqExtSetMyPanelInfoNS
{
    public class DevReqExtSetMyPanelInfo
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevResExtAuthenticateNS
{
    public class DevResExtAuthenticate
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevResExtConfirmConnectNS
{
    public class DevResExtConfirmConnect
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevResExtGetAccountMapNS
{
    public class DevResExtGetAccountMap
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevResExtGetControlDataNS
{
    public class DevResExtGetControlData
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevResExtGetCounterTicketNS
{
    public class DevResExtGetCounterTicket
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevResExtGetDataNS
{
    public class DevResExtGetData
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.ResultNS.Result Result { get; set; }
    }
    public class MessageButton
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevResExtGetFunctionLimitationNS
{
    public class DevResExtGetFunctionLimitation
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevResExtGetScreenNS
{
    public class DevResExtGetScreen
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevResExtGetUserConfigurationNS
{
    public class DevResExtGetUserConfiguration
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevResExtNotifyCounterNS
{
    public class DevResExtNotifyCounter
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevResExtNotifyLogoutNS
{
    public class DevResExtNotifyLogout
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevResExtNotifyScreenDataNS
{
    public class DevResExtNotifyScreenData
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevResExtReturnCounterTicketNS
{
    public class DevResExtReturnCounterTicket
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevResExtSetDefaultApplicationNS
{
    public class DevResExtSetDefaultApplication
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevResExtSetMyPanelInfoNS
{
    public class DevResExtSetMyPanelInfo
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevRptExtAuthenticationStatusNS
{
    public class DevRptExtAuthenticationStatus
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevRptExtClearUserPropertiesResultNS
{
    public class DevRptExtClearUserPropertiesResult
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class UserInformation
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevRptExtLogoutNotificationNS
{
    public class DevRptExtLogoutNotification
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevRptExtNotifyCloseScreenNS
{
    public class DevRptExtNotifyCloseScreen
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.DevRptExtNotifySMBFBInfoNS
{
    public class DevRptExtNotifySMBFBInfo
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.StatusInfoNS
{
    public class ErrorInfoList
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.StatusInfoNS.StatusErrorInfo[] StatusErrorInfo { get; set; }
    }
    public class StatusErrorInfo
    {
    }
    public class StatusInfo
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth5_1Library.IF.StatusInfoNS.ErrorInfoList ErrorInfoList { get; set; }
        public string TotalStatus { get; set; }
    }
}
