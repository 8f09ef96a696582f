// Stand-in for DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library: version MessageAuthBrowser5_1Library message data types (IF) the sequence layer converts to and from.
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.AppReqExtChangeAuthenticationSettingNS
{
    public class AppReqExtChangeAuthenticationSetting
    {
        public string FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.AppReqExtChangeAuthenticationSettingNS.OperatorInfo OperatorInfo { get; set; }
    }
    public class OperatorInfo
    {
        public string AuthKey { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.AppReqExtChangeScreenNS
{
    public enum AppReqExtChangeScreen { ApplicationRegistration, Screen, URL, OptionalMessageInfo, FunctionVersion }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.AppReqExtClearUserPropertiesNS
{
    public enum AppReqExtClearUserProperties { User, UserList, ClearAllProperties, BoxProcessing, CacheProcessing, ProcessResultNotifyInformation, FunctionVersion, OperatorInfo }
    public class OperatorInfo
    {
    }
    public class User
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.AppReqExtCloseCostCenterResetScreenNS
{
    public class AppReqExtCloseCostCenterResetScreen
    {
        public static string ApplicationRegistration { get; set; }
        public string FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.AppReqExtConfirmNS
{
    public class AppReqExtConfirm
    {
        public static string ApplicationRegistration { get; set; }
        public string FunctionVersion { get; set; }
        public static string Item { get; set; }
        public static string Session { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.AppReqExtGetDeviceInfoNS
{
    public class AppReqExtGetDeviceInfo
    {
        public string FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.AppReqExtGetUserPropertiesNS
{
    public class AppReqExtGetUserProperties
    {
        public string FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.AppReqExtGetUserPropertiesNS.OperatorInfo OperatorInfo { get; set; }
    }
    public class OperatorInfo
    {
        public string AuthKey { get; set; }
    }
    public class User
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.AppReqExtLoginNS
{
    public class AppReqExtLogin
    {
        public string DeviceLock { get; set; }
        public string FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.AppReqExtLoginNS.OperatorInfo OperatorInfo { get; set; }
    }
    public class OperatorInfo
    {
        public string UserName { get; set; }
        public string UserPassword { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.AppReqExtLogoutNS
{
    public class AppReqExtLogout
    {
        public string FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.AppReqExtLogoutNS.OperatorInfo OperatorInfo { get; set; }
    }
    public class OperatorInfo
    {
        public string AuthKey { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.AppReqExtNotifyAuthenticateNS
{
    public class AppReqExtNotifyAuthenticate
    {
        public string FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.AppReqExtResetCostCenterNS
{
    public class AppReqExtResetCostCenter
    {
        public string FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.AppReqExtUserLogoutNS
{
    public class AppReqExtUserLogout
    {
        public string FunctionVersion { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.AppResExtChangeAuthenticationSettingNS
{
    public class AppResExtChangeAuthenticationSetting
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.AppResExtChangeScreenNS
{
    public class AppResExtChangeScreen
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.AppResExtClearUserPropertiesNS
{
    public class AppResExtClearUserProperties
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.AppResExtCloseCostCenterResetScreenNS
{
    public enum AppResExtCloseCostCenterResetScreen { Result }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.AppResExtConfirmNS
{
    public enum AppResExtConfirm { Result, Item }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.AppResExtGetDeviceInfoNS
{
    public class AppResExtGetDeviceInfo
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.AppResExtGetUserPropertiesNS
{
    public class AppResExtGetUserProperties
    {
    }
    public class AttributeInfoExistenceResult
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.AppResExtLoginNS
{
    public class AppResExtLogin
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.AppResExtLoginNS.OperatorInfo OperatorInfo { get; set; }
    }
    public class OperatorInfo
    {
        public string AuthKey { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.AppResExtLogoutNS
{
    public class AppResExtLogout
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.AppResExtNotifyAuthenticateNS
{
    public class AppResExtNotifyAuthenticate
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.AppResExtResetCostCenterNS
{
    public class AppResExtResetCostCenter
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.AppResExtUserLogoutNS
{
    public class AppResExtUserLogout
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.CommonLibrarySettingNS
{
    public class CommonLibrarySetting
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DeviceCommunicationSettingNS
{
    public class DeviceCommunicationSetting
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DeviceCommunicationSettingNS.FunctionVersionSetting FunctionVersionSetting { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DeviceCommunicationSettingNS.ReceiveSetting ReceiveSetting { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DeviceCommunicationSettingNS.SendSetting SendSetting { get; set; }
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
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevReqExtAuthenticateNS
{
    public class DevReqExtAuthenticate
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevReqExtConfirmConnectNS
{
    public class DevReqExtConfirmConnect
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevReqExtGetAccountMapNS
{
    public class DevReqExtGetAccountMap
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevReqExtGetControlDataNS
{
    public class DevReqExtGetControlData
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevReqExtGetCostCenterResetScreenNS
{
    public class DevReqExtGetCostCenterResetScreen
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevReqExtGetCostCenterResetScreenNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevReqExtGetCounterTicketNS
{
    public class DevReqExtGetCounterTicket
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevReqExtGetDataNS
{
    public class DevReqExtGetData
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevReqExtGetFunctionLimitationNS
{
    public class DevReqExtGetFunctionLimitation
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevReqExtGetScreenNS
{
    public class DevReqExtGetScreen
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevReqExtGetUserConfigurationNS
{
    public class DevReqExtGetUserConfiguration
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevReqExtNotifyCounterNS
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
    public class SpecialScanAddressCharge
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevReqExtNotifyLogoutNS
{
    public class DevReqExtNotifyLogout
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevReqExtReturnCounterTicketNS
{
    public class DevReqExtReturnCounterTicket
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevReqExtSetDefaultApplicationNS
{
    public class DevReqExtSetDefaultApplication
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevReqExtSetMyPanelInfoNS
{
    public class DevReqExtSetMyPanelInfo
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtAuthenticateNS
{
    public class DevResExtAuthenticate
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtConfirmConnectNS
{
    public class DevResExtConfirmConnect
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtGetAccountMapNS
{
    public class DevResExtGetAccountMap
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtGetControlDataNS
{
    public class DevResExtGetControlData
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtGetCostCenterResetScreenNS
{
    public class DevResExtGetCostCenterResetScreen
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtGetCounterTicketNS
{
    public class DevResExtGetCounterTicket
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtGetDataNS
{
    public class DevResExtGetData
    {
    }
    public class MessageButton
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtGetFunctionLimitationNS
{
    public class DevResExtGetFunctionLimitation
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtGetScreenNS
{
    public class DevResExtGetScreen
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtGetUserConfigurationNS
{
    public class DevResExtGetUserConfiguration
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtNotifyCounterNS
{
    public class DevResExtNotifyCounter
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtNotifyLogoutNS
{
    public class DevResExtNotifyLogout
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtReturnCounterTicketNS
{
    public class DevResExtReturnCounterTicket
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtSetDefaultApplicationNS
{
    public class DevResExtSetDefaultApplication
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevResExtSetMyPanelInfoNS
{
    public class DevResExtSetMyPanelInfo
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevRptExtAuthenticationStatusNS
{
    public class DevRptExtAuthenticationStatus
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevRptExtClearUserPropertiesResultNS
{
    public class DevRptExtClearUserPropertiesResult
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevRptExtClearUserPropertiesResultNS.FunctionVersion FunctionVersion { get; set; }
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
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevRptExtLogoutNotificationNS
{
    public class DevRptExtLogoutNotification
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevRptExtNotifyCloseScreenNS
{
    public class DevRptExtNotifyCloseScreen
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevRptExtNotifyCostCenterResettingResultNS
{
    public class DevRptExtNotifyCostCenterResettingResult
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevRptExtNotifyCostCenterResettingResultNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class FunctionVersion
    {
        public string ApplicationType { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Special { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.DevRptExtNotifySMBFBInfoNS
{
    public class DevRptExtNotifySMBFBInfo
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.StatusInfoNS
{
    public class ErrorInfoList
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.StatusInfoNS.StatusErrorInfo[] StatusErrorInfo { get; set; }
    }
    public class StatusErrorInfo
    {
    }
    public class StatusInfo
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.StatusInfoNS.ErrorInfoList ErrorInfoList { get; set; }
        public string TotalStatus { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.Configuration { }
