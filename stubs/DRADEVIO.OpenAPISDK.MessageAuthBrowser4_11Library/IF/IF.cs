// Stand-in for DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library: version MessageAuthBrowser4_11Library message data types (IF) the sequence layer converts to and from.
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtChangeAuthenticationSettingNS
{
    public class AppReqExtChangeAuthenticationSetting
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtChangeAuthenticationSettingNS.OperatorInfo OperatorInfo { get; set; }
    }
    public class OperatorInfo
    {
        public string AuthKey { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtChangeScreenNS
{
    public class AppReqExtChangeScreen
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtClearUserPropertiesNS
{
    public class AppReqExtClearUserProperties
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtClearUserPropertiesNS.OperatorInfo OperatorInfo { get; set; }
    }
    public class OperatorInfo
    {
        public string AuthKey { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtCloseCostCenterResetScreenNS
{
    public class AppReqExtCloseCostCenterResetScreen
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtConfirmNS
{
    public class AppReqExtConfirm
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtGetDeviceInfoNS
{
    public class AppReqExtGetDeviceInfo
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtLoginNS
{
    public class AppReqExtLogin
    {
        public string DeviceLock { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtLoginNS.OperatorInfo OperatorInfo { get; set; }
    }
    public class OperatorInfo
    {
        public string UserName { get; set; }
        public string UserPassword { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtLogoutNS
{
    public class AppReqExtLogout
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtLogoutNS.OperatorInfo OperatorInfo { get; set; }
    }
    public class OperatorInfo
    {
        public string AuthKey { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtNotifyAuthenticateNS
{
    public class AppReqExtNotifyAuthenticate
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtResetCostCenterNS
{
    public class AppReqExtResetCostCenter
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtUserLogoutNS
{
    public class AppReqExtUserLogout
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppResExtChangeAuthenticationSettingNS
{
    public class AppResExtChangeAuthenticationSetting
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppResExtChangeScreenNS
{
    public class AppResExtChangeScreen
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppResExtClearUserPropertiesNS
{
    public class AppResExtClearUserProperties
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppResExtCloseCostCenterResetScreenNS
{
    public class AppResExtCloseCostCenterResetScreen
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppResExtConfirmNS
{
    public class AppResExtConfirm
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppResExtGetDeviceInfoNS
{
    public class AppResExtGetDeviceInfo
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppResExtLoginNS
{
    public class AppResExtLogin
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppResExtLoginNS.OperatorInfo OperatorInfo { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ResultNS.Result Result { get; set; }
    }
    public class OperatorInfo
    {
        public string AuthKey { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppResExtLogoutNS
{
    public class AppResExtLogout
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppResExtNotifyAuthenticateNS
{
    public class AppResExtNotifyAuthenticate
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppResExtResetCostCenterNS
{
    public class AppResExtResetCostCenter
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppResExtUserLogoutNS
{
    public class AppResExtUserLogout
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.CommonLibrarySettingNS
{
    public class CommonLibrarySetting
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DeviceCommunicationSettingNS
{
    public class DeviceCommunicationSetting
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DeviceCommunicationSettingNS.FunctionVersionSetting FunctionVersionSetting { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DeviceCommunicationSettingNS.ReceiveSetting ReceiveSetting { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DeviceCommunicationSettingNS.SendSetting SendSetting { get; set; }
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
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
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
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtAuthenticateNS
{
    public class DevReqExtAuthenticate
    {
        public global::System.IO.Stream FileStream { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtAuthenticateNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtConfirmConnectNS
{
    public class DevReqExtConfirmConnect
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtConfirmConnectNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetAccountMapNS
{
    public class DevReqExtGetAccountMap
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetAccountMapNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetControlDataNS
{
    public class DevReqExtGetControlData
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetControlDataNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetCostCenterResetScreenNS
{
    public class DevReqExtGetCostCenterResetScreen
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetCostCenterResetScreenNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetCounterTicketNS
{
    public class DevReqExtGetCounterTicket
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetCounterTicketNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetDataNS
{
    public class DevReqExtGetData
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetDataNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetFunctionLimitationNS
{
    public class DevReqExtGetFunctionLimitation
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetFunctionLimitationNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetScreenNS
{
    public class DevReqExtGetScreen
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetScreenNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetUserConfigurationNS
{
    public class DevReqExtGetUserConfiguration
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetUserConfigurationNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtNotifyCounterNS
{
    public class Destination
    {
    }
    public class DevReqExtNotifyCounter
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtNotifyCounterNS.FunctionVersion FunctionVersion { get; set; }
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
    public class SpecialScanAddressCharge
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtNotifyLogoutNS
{
    public class DevReqExtNotifyLogout
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtNotifyLogoutNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtReturnCounterTicketNS
{
    public class DevReqExtReturnCounterTicket
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtReturnCounterTicketNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtSetDefaultApplicationNS
{
    public class DevReqExtSetDefaultApplication
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtSetDefaultApplicationNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtSetMyPanelInfoNS
{
    public class DevReqExtSetMyPanelInfo
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtSetMyPanelInfoNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtAuthenticateNS
{
    public class DevResExtAuthenticate
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtConfirmConnectNS
{
    public class DevResExtConfirmConnect
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtGetAccountMapNS
{
    public class DevResExtGetAccountMap
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtGetControlDataNS
{
    public class DevResExtGetControlData
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtGetCostCenterResetScreenNS
{
    public class DevResExtGetCostCenterResetScreen
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtGetCounterTicketNS
{
    public class DevResExtGetCounterTicket
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtGetDataNS
{
    public class DevResExtGetData
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ResultNS.Result Result { get; set; }
    }
    public class MessageButton
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtGetFunctionLimitationNS
{
    public class DevResExtGetFunctionLimitation
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtGetScreenNS
{
    public class DevResExtGetScreen
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtGetUserConfigurationNS
{
    public class DevResExtGetUserConfiguration
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtNotifyCounterNS
{
    public class DevResExtNotifyCounter
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtNotifyLogoutNS
{
    public class DevResExtNotifyLogout
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtReturnCounterTicketNS
{
    public class DevResExtReturnCounterTicket
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtSetDefaultApplicationNS
{
    public class DevResExtSetDefaultApplication
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtSetMyPanelInfoNS
{
    public class DevResExtSetMyPanelInfo
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevRptExtAuthenticationStatusNS
{
    public class DevRptExtAuthenticationStatus
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevRptExtAuthenticationStatusNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevRptExtLogoutNotificationNS
{
    public class DevRptExtLogoutNotification
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevRptExtLogoutNotificationNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevRptExtNotifyCloseScreenNS
{
    public class DevRptExtNotifyCloseScreen
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevRptExtNotifyCloseScreenNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevRptExtNotifyCostCenterResettingResultNS
{
    public class DevRptExtNotifyCostCenterResettingResult
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevRptExtNotifyCostCenterResettingResultNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevRptExtNotifySMBFBInfoNS
{
    public class DevRptExtNotifySMBFBInfo
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevRptExtNotifySMBFBInfoNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.StatusInfoNS
{
    public class ErrorInfoList
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.StatusInfoNS.StatusErrorInfo[] StatusErrorInfo { get; set; }
    }
    public class StatusErrorInfo
    {
    }
    public class StatusInfo
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.StatusInfoNS.ErrorInfoList ErrorInfoList { get; set; }
        public string TotalStatus { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Values { }
