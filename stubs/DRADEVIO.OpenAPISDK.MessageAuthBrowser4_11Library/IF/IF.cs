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
    public class ApplicationRegistration
    {
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class AppReqExtCloseCostCenterResetScreen
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtCloseCostCenterResetScreenNS.ApplicationRegistration ApplicationRegistration { get; set; }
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
    public class User
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string ServerName { get; set; }
        public string AuthenticationServerType { get; set; }
    }
    public class Track
    {
        public string ID { get; set; }
        public string Name { get; set; }
    }
    public class CostCenter
    {
        public string CostCenterID { get; set; }
        public string CostCenterName { get; set; }
        public string CostCenterReconfigureSetting { get; set; }
    }
    public class AuthenticationState
    {
        public string RegistPanelMessage { get; set; }
        public string SimpleRegistType { get; set; }
        public string State { get; set; }
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.TouchAndPrint TouchAndPrint { get; set; }
    }
    public class AuthenticationDevice
    {
        public string CardType { get; set; }
        public string FwVersion { get; set; }
        public string Manufacturer { get; set; }
        public string Product { get; set; }
        public string SerialNum { get; set; }
    }
    public class ApplicationRegistration
    {
        public string Node { get; set; }
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class AppReqExtNotifyAuthenticate
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtNotifyAuthenticateNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtNotifyAuthenticateNS.AuthenticationDevice AuthenticationDevice { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtNotifyAuthenticateNS.AuthenticationState AuthenticationState { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtNotifyAuthenticateNS.CostCenter CostCenter { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtNotifyAuthenticateNS.Track Track { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtNotifyAuthenticateNS.User User { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.AnyParameterListNS.AnyParameterList AnyParameterList { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.AuthParameterListNS.AuthParameterList AuthParameterList { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.MessageNS.Message Message { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.UserAuthorityNS.UserAuthority UserAuthority { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.UserDataInfoNS.UserDataInfo UserDataInfo { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.UserInformationNS.UserInformation UserInformation { get; set; }
        public string ConfirmConnectType { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtResetCostCenterNS
{
    public class CostCenter
    {
        public string CostCenterID { get; set; }
        public string CostCenterName { get; set; }
    }
    public class ApplicationRegistration
    {
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class AppReqExtResetCostCenter
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtResetCostCenterNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtResetCostCenterNS.CostCenter CostCenter { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtUserLogoutNS
{
    public class ApplicationRegistration
    {
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class AppReqExtUserLogout
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.AppReqExtUserLogoutNS.ApplicationRegistration ApplicationRegistration { get; set; }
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
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DeviceInfoNS.AuthenticationDeviceList AuthenticationDeviceList { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DeviceInfoNS.AuthenticationInformation AuthenticationInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DeviceInfoNS.Capability Capability { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DeviceInfoNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DeviceInfoNS.HDD HDD { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DeviceInfoNS.InputStringLimitation InputStringLimitation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DeviceInfoNS.JobLogInformation JobLogInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DeviceInfoNS.NetworkInformation NetworkInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DeviceInfoNS.OpenAPIInformation OpenAPIInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DeviceInfoNS.PanelInformation PanelInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DeviceInfoNS.PrintFunctionInformation PrintFunctionInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DeviceInfoNS.ScanFunctionInformation ScanFunctionInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DeviceInfoNS.ScannerInformation ScannerInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DeviceInfoNS.SupportFunction SupportFunction { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DeviceInfoNS.UserContact UserContact { get; set; }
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
    public class LogInfo
    {
        public int MaxSize { get; set; }
        public string OutputFolder { get; set; }
        public int OutputType { get; set; }
    }
    public class CheckDataInfo
    {
    }
    public class CommonLibrarySetting
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.CommonLibrarySettingNS.CheckDataInfo CheckDataInfo { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.CommonLibrarySettingNS.LogInfo LogInfo { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DeviceCommunicationSettingNS
{
    public class ProxySetting
    {
        public global::System.Net.NetworkCredential Credentials { get; set; }
        public bool Enable { get; set; }
        public string ProxyAddress { get; set; }
    }
    public class ProtocolVersion
    {
        public string Major { get; set; }
        public string Minor { get; set; }
    }
    public class OpenAPIVersion
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DeviceCommunicationSettingNS.ImplementVersion ImplementVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DeviceCommunicationSettingNS.ProtocolVersion ProtocolVersion { get; set; }
    }
    public class OpenAPIAuthentication
    {
        public string Password { get; set; }
        public string UserName { get; set; }
    }
    public class ImplementVersion
    {
        public string Core { get; set; }
        public string DeviceCustomize { get; set; }
    }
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
        public bool Ssl { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DeviceCommunicationSettingNS.OpenAPIAuthentication OpenAPIAuthentication { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DeviceCommunicationSettingNS.OpenAPIVersion OpenAPIVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DeviceCommunicationSettingNS.ProxySetting ProxySetting { get; set; }
        public int Port { get; set; }
        public int Timeout { get; set; }
        public string CertificateFile { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtAuthenticateNS
{
    public class ExtUserAttributeInfo
    {
        public string CompanyName { get; set; }
        public string DivisionName { get; set; }
        public string EmployeeId { get; set; }
        public string MailAddress { get; set; }
        public string PhoneNumber { get; set; }
        public string UserName { get; set; }
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class AuthenticationDevice
    {
        public string BioDataType { get; set; }
        public string CardType { get; set; }
        public string FwVersion { get; set; }
        public string Manufacturer { get; set; }
        public string Product { get; set; }
        public string SerialNum { get; set; }
    }
    public class ApplicationRegistration
    {
        public string Node { get; set; }
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class DevReqExtAuthenticate
    {
        public global::System.IO.Stream FileStream { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtAuthenticateNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.AnyParameterListNS.AnyParameterList AnyParameterList { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.AuthParameterListNS.AuthParameterList AuthParameterList { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.CustomValueNS.CustomValue CustomAuthValue { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.CustomValueNS.CustomValue CustomValue { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtAuthenticateNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtAuthenticateNS.AuthenticationDevice AuthenticationDevice { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtAuthenticateNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtAuthenticateNS.ExtUserAttributeInfo ExtUserAttributeInfo { get; set; }
        public string FileName { get; set; }
        public string Langcode { get; set; }
        public string Session { get; set; }
        public string SimpleAuthenticationRequest { get; set; }
        public string theSignedForm { get; set; }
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
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class ApplicationRegistration
    {
        public string Node { get; set; }
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class DevReqExtConfirmConnect
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtConfirmConnectNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtConfirmConnectNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtConfirmConnectNS.DeviceInformation DeviceInformation { get; set; }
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
    public class User
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string ServerName { get; set; }
        public string AuthenticationServerType { get; set; }
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class ApplicationRegistration
    {
        public string Node { get; set; }
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class DevReqExtGetAccountMap
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetAccountMapNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.AccountMapTypeNS.AccountMapType AccountMapType { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetAccountMapNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetAccountMapNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetAccountMapNS.User User { get; set; }
        public string CostCenterID { get; set; }
        public string FaxMapRequest { get; set; }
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
    public class Screen
    {
        public string ID { get; set; }
        public string Type { get; set; }
    }
    public class ObtainCondition
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetControlDataNS.Control Control { get; set; }
        public string Keyword { get; set; }
        public string Length { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetControlDataNS.Screen Screen { get; set; }
        public string Start { get; set; }
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class Control
    {
        public string ID { get; set; }
    }
    public class ApplicationRegistration
    {
        public string Node { get; set; }
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class DevReqExtGetControlData
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetControlDataNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetControlDataNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetControlDataNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetControlDataNS.ObtainCondition ObtainCondition { get; set; }
        public string Langcode { get; set; }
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
    public class User
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string ServerName { get; set; }
        public string AuthenticationServerType { get; set; }
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class ApplicationRegistration
    {
        public string Node { get; set; }
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class DevReqExtGetCostCenterResetScreen
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetCostCenterResetScreenNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetCostCenterResetScreenNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetCostCenterResetScreenNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetCostCenterResetScreenNS.User User { get; set; }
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
    public class User
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string ServerName { get; set; }
        public string AuthenticationServerType { get; set; }
    }
    public class TotalAccount
    {
        public string AccountLimit { get; set; }
    }
    public class Total
    {
        public string Limit { get; set; }
    }
    public class RequestAccountInfo
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetCounterTicketNS.TotalAccount TotalAccount { get; set; }
    }
    public class ReqestCounterInfo
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetCounterTicketNS.Color Color { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetCounterTicketNS.Monochrome Monochrome { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetCounterTicketNS.Total Total { get; set; }
        public string Type { get; set; }
    }
    public class Monochrome
    {
        public string Limit { get; set; }
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class Color
    {
        public string Limit { get; set; }
    }
    public class ApplicationRegistration
    {
        public string Node { get; set; }
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class DevReqExtGetCounterTicket
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetCounterTicketNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetCounterTicketNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetCounterTicketNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetCounterTicketNS.ReqestCounterInfo ReqestCounterInfo { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetCounterTicketNS.RequestAccountInfo RequestAccountInfo { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetCounterTicketNS.User User { get; set; }
        public string CostCenterID { get; set; }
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
    public class Screen
    {
        public string ID { get; set; }
        public string Type { get; set; }
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class ApplicationRegistration
    {
        public string Node { get; set; }
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class DevReqExtGetData
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetDataNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetDataNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetDataNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetDataNS.Screen Screen { get; set; }
        public string Langcode { get; set; }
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
    public class User
    {
        public string ID { get; set; }
        public string Name { get; set; }
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class ApplicationRegistration
    {
        public string Node { get; set; }
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class DevReqExtGetFunctionLimitation
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetFunctionLimitationNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetFunctionLimitationNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetFunctionLimitationNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetFunctionLimitationNS.User User { get; set; }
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
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class ApplicationRegistration
    {
        public string Node { get; set; }
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class DevReqExtGetScreen
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetScreenNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.EventInfoNS.EventInfo EventInfo { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetScreenNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetScreenNS.DeviceInformation DeviceInformation { get; set; }
        public string Langcode { get; set; }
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
    public class User
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string ServerName { get; set; }
        public string AuthenticationServerType { get; set; }
    }
    public class Track
    {
        public string ID { get; set; }
        public string Name { get; set; }
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class ApplicationRegistration
    {
        public string Node { get; set; }
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class DevReqExtGetUserConfiguration
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetUserConfigurationNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetUserConfigurationNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetUserConfigurationNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetUserConfigurationNS.Track Track { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtGetUserConfigurationNS.User User { get; set; }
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
    public class User
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string ServerName { get; set; }
        public string AuthenticationServerType { get; set; }
    }
    public class Track
    {
        public string ID { get; set; }
        public string Name { get; set; }
    }
    public class SpecialScanAddressChargeList
    {
        [System.Xml.Serialization.XmlElement]
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[] SpecialScanAddressCharge { get; set; }
    }
    public class SpecialPrintAddressCharge
    {
        public string Charge { get; set; }
        public string ID { get; set; }
    }
    public class ScanDocumentChargeList
    {
        [System.Xml.Serialization.XmlElement]
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[] ScanDocumentCharge { get; set; }
    }
    public class Scan
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtNotifyCounterNS.DestinationList DestinationList { get; set; }
        public string DocumentCount { get; set; }
        public string FileSize { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtNotifyCounterNS.ScanDocumentChargeList ScanDocumentChargeList { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressChargeList SpecialScanAddressChargeList { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.SpecialUserChargeNS.SpecialUserCharge SpecialUserCharge { get; set; }
        public string ID { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ScanColorTypeAccountNS.ScanColorTypeAccount ScanColorTypeAccount { get; set; }
    }
    public class Print
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.DocumentChargeListNS.DocumentChargeList DocumentChargeList { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FoldChargeNS.FoldCharge FoldCharge { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ChargeInfoNS.ChargeInfo PunchCharge { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge SpecialPrintAddressCharge { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.SpecialUserChargeNS.SpecialUserCharge SpecialUserCharge { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.StapleChargeNS.StapleCharge StapleCharge { get; set; }
    }
    public class NotifyJobInfo
    {
        public string ContinueStatus { get; set; }
        public string ErrorStatus { get; set; }
        public string JobID { get; set; }
        public string Type { get; set; }
    }
    public class LargeUser
    {
        public string ID { get; set; }
    }
    public class FaxDocumentChargeList
    {
        [System.Xml.Serialization.XmlElement]
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtNotifyCounterNS.FaxDocument[] FaxDocument { get; set; }
    }
    public class Fax
    {
        public string CommunicationCharge { get; set; }
        public string ConnectCharge { get; set; }
        public string DocumentCount { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtNotifyCounterNS.FaxDocumentChargeList FaxDocumentChargeList { get; set; }
        public string PhoneNumber { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.SpecialUserChargeNS.SpecialUserCharge SpecialUserCharge { get; set; }
    }
    public class ExecutionUser
    {
        public string ID { get; set; }
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class DestinationList
    {
        [System.Xml.Serialization.XmlElement]
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtNotifyCounterNS.Destination[] Destination { get; set; }
    }
    public class Copy
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.DocumentChargeListNS.DocumentChargeList DocumentChargeList { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FoldChargeNS.FoldCharge FoldCharge { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ChargeInfoNS.ChargeInfo PunchCharge { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.SpecialUserChargeNS.SpecialUserCharge SpecialUserCharge { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.StapleChargeNS.StapleCharge StapleCharge { get; set; }
    }
    public class ApplicationRegistration
    {
        public string Node { get; set; }
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class Account
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtNotifyCounterNS.Copy Copy { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtNotifyCounterNS.Fax Fax { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtNotifyCounterNS.Print Print { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtNotifyCounterNS.Scan Scan { get; set; }
    }
    public class Destination
    {
        public string Address { get; set; }
    }
    public class DevReqExtNotifyCounter
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtNotifyCounterNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.AnyParameterListNS.AnyParameterList AnyParameterList { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.CounterNS.Counter Counter { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ValueListListNS.ValueListList CacheCustomAuthSetting { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtNotifyCounterNS.Account Account { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtNotifyCounterNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtNotifyCounterNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtNotifyCounterNS.ExecutionUser ExecutionUser { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtNotifyCounterNS.LargeUser LargeUser { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtNotifyCounterNS.NotifyJobInfo NotifyJobInfo { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtNotifyCounterNS.Track Track { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtNotifyCounterNS.User User { get; set; }
        public string CostCenterID { get; set; }
        public string CounterFullFlag { get; set; }
        public string FileName { get; set; }
        public string NotifyCounterID { get; set; }
        public string ServerDownFlag { get; set; }
        public string UnitSize { get; set; }
        public string UserName { get; set; }
    }
    public class FaxDocument
    {
        public string Charge { get; set; }
        public string DocumentCount { get; set; }
        public string Resolution { get; set; }
        public string X { get; set; }
        public string Y { get; set; }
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
        public string Charge { get; set; }
        public string Code { get; set; }
        public string DocumentCount { get; set; }
        public string NetWorkFAX { get; set; }
        public string PullScan { get; set; }
        public string PushScan { get; set; }
        public string ScanColorType { get; set; }
    }
    public class SpecialScanAddressCharge
    {
        public string Charge { get; set; }
        public string ID { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtNotifyLogoutNS
{
    public class User
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string ServerName { get; set; }
        public string AuthenticationServerType { get; set; }
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class ApplicationRegistration
    {
        public string Node { get; set; }
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class DevReqExtNotifyLogout
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtNotifyLogoutNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtNotifyLogoutNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtNotifyLogoutNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtNotifyLogoutNS.User User { get; set; }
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
    public class User
    {
        public string ID { get; set; }
        public string Name { get; set; }
    }
    public class Rental
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.AccountLimitationNS.AccountLimitation AccountLimitation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.LimitationNS.Limitation BoxLimitation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.PrintLimitationNS.PrintLimitation PrintLimitation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.LimitationNS.Limitation GroupBoxLimitation { get; set; }
    }
    public class Remain
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.AccountLimitationNS.AccountLimitation AccountLimitation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.PrintLimitationNS.PrintLimitation PrintLimitation { get; set; }
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class CounterTicket
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtReturnCounterTicketNS.CacheCounter CacheCounter { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtReturnCounterTicketNS.Rental Rental { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtReturnCounterTicketNS.Remain Remain { get; set; }
    }
    public class CacheCounter
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.AccountLimitationNS.AccountLimitation AccountLimitation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.LimitationNS.Limitation BoxLimitation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.PrintLimitationNS.PrintLimitation PrintLimitation { get; set; }
    }
    public class ApplicationRegistration
    {
        public string Node { get; set; }
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class DevReqExtReturnCounterTicket
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtReturnCounterTicketNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtReturnCounterTicketNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtReturnCounterTicketNS.CounterTicket CounterTicket { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtReturnCounterTicketNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtReturnCounterTicketNS.User User { get; set; }
        public string CostCenterID { get; set; }
        public string NotifyCounterID { get; set; }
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
    public class User
    {
        public string ID { get; set; }
        public string Name { get; set; }
    }
    public class Track
    {
        public string ID { get; set; }
        public string Name { get; set; }
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class ApplicationRegistration
    {
        public string Node { get; set; }
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class DevReqExtSetDefaultApplication
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtSetDefaultApplicationNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.DefaultApplicationInfoNS.DefaultApplicationInfo DefaultApplicationInfo { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtSetDefaultApplicationNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtSetDefaultApplicationNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtSetDefaultApplicationNS.Track Track { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtSetDefaultApplicationNS.User User { get; set; }
        public string Langcode { get; set; }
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
    public class User
    {
        public string ID { get; set; }
        public string Name { get; set; }
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class ApplicationRegistration
    {
        public string ID { get; set; }
        public string No { get; set; }
        public string Node { get; set; }
    }
    public class DevReqExtSetMyPanelInfo
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtSetMyPanelInfoNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.MyPanelInfoNS.MyPanelInfo MyPanelInfo { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtSetMyPanelInfoNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtSetMyPanelInfoNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevReqExtSetMyPanelInfoNS.User User { get; set; }
        public string Langcode { get; set; }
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
    public class User
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string ServerName { get; set; }
        public string AuthenticationServerType { get; set; }
    }
    public class Track
    {
        public string ID { get; set; }
        public string Name { get; set; }
    }
    public class TouchAndPrint
    {
        public string LoginType { get; set; }
    }
    public class Screen
    {
        public string ID { get; set; }
    }
    public class CostCenter
    {
        public string CostCenterID { get; set; }
        public string CostCenterName { get; set; }
        public string CostCenterReconfigureSetting { get; set; }
    }
    public class AuthenticationState
    {
        public string State { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtAuthenticateNS.Screen Screen { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtAuthenticateNS.TouchAndPrint TouchAndPrint { get; set; }
        public string RegistrationScreen { get; set; }
        public string SimpleRegistType { get; set; }
        public string RegistPanelMessage { get; set; }
        public string URL { get; set; }
    }
    public class DevResExtAuthenticate
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ResultNS.Result Result { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.AnyParameterListNS.AnyParameterList AnyParameterList { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.AuthParameterListNS.AuthParameterList AuthParameterList { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.UserAuthorityNS.UserAuthority UserAuthority { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.UserDataInfoNS.UserDataInfo UserDataInfo { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.UserInformationNS.UserInformation UserInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtAuthenticateNS.AuthenticationState AuthenticationState { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtAuthenticateNS.CostCenter CostCenter { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtAuthenticateNS.Track Track { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtAuthenticateNS.User User { get; set; }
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
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.AccountMapNS.AccountMap AccountMap { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.AccountMapTypeNS.AccountMapType AccountMapType { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtGetControlDataNS
{
    public class SelectionData
    {
        public string EndFlag { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.SelectionDataNS.SelectionList SelectionList { get; set; }
        public string TotalItem { get; set; }
    }
    public class DevResExtGetControlData
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ResultNS.Result Result { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtGetControlDataNS.SelectionData SelectionData { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtGetCostCenterResetScreenNS
{
    public class DevResExtGetCostCenterResetScreen
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ResultNS.Result Result { get; set; }
        public string CostCenterResetScreenURL { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtGetCounterTicketNS
{
    public class User
    {
        public string ID { get; set; }
        public string Name { get; set; }
    }
    public class Rental
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.AccountLimitationNS.AccountLimitation AccountLimitation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.LimitationNS.Limitation BoxLimitation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.LimitationNS.Limitation GroupBoxLimitation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.PrintLimitationNS.PrintLimitation PrintLimitation { get; set; }
    }
    public class Remain
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.AccountLimitationNS.AccountLimitation AccountLimitation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.PrintLimitationNS.PrintLimitation PrintLimitation { get; set; }
    }
    public class CounterTicket
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtGetCounterTicketNS.Remain Remain { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtGetCounterTicketNS.Rental Rental { get; set; }
    }
    public class DevResExtGetCounterTicket
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ResultNS.Result Result { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtGetCounterTicketNS.CounterTicket CounterTicket { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtGetCounterTicketNS.User User { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtGetDataNS
{
    public class OptionalMessageList
    {
        public string ArraySize { get; set; }
        [System.Xml.Serialization.XmlElement]
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtGetDataNS.MessageButton[] MessageButton { get; set; }
    }
    public class OptionalMessageData
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.IconNS.Icon Icon { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtGetDataNS.OptionalMessageList OptionalMessageList { get; set; }
        public string Value { get; set; }
    }
    public class DevResExtGetData
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ResultNS.Result Result { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtGetDataNS.OptionalMessageData OptionalMessageData { get; set; }
        public string Type { get; set; }
    }
    public class MessageButton
    {
        public string ID { get; set; }
        public string Name { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtGetFunctionLimitationNS
{
    public class User
    {
        public string ID { get; set; }
    }
    public class DevResExtGetFunctionLimitation
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ResultNS.Result Result { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionLimitationNS.FunctionLimitation FunctionLimitation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtGetFunctionLimitationNS.User User { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtGetScreenNS
{
    public class DevResExtGetScreen
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ResultNS.Result Result { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ScreenNS.Screen Screen { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtGetUserConfigurationNS
{
    public class DevResExtGetUserConfiguration
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ResultNS.Result Result { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.DefaultApplicationInfoNS.DefaultApplicationInfo DefaultApplicationInfo { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.MyPanelInfoNS.MyPanelInfo MyPanelInfo { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtNotifyCounterNS
{
    public class User
    {
        public string ID { get; set; }
    }
    public class DevResExtNotifyCounter
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ResultNS.Result Result { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtNotifyCounterNS.User User { get; set; }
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
    public class User
    {
        public string ID { get; set; }
    }
    public class DevResExtReturnCounterTicket
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ResultNS.Result Result { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtReturnCounterTicketNS.User User { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevResExtSetDefaultApplicationNS
{
    public class DevResExtSetDefaultApplication
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ResultNS.Result Result { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.MessageNS.Message Message { get; set; }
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
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class ApplicationRegistration
    {
        public string Node { get; set; }
    }
    public class DevRptExtAuthenticationStatus
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevRptExtAuthenticationStatusNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.ResultNS.Result Result { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevRptExtAuthenticationStatusNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevRptExtAuthenticationStatusNS.DeviceInformation DeviceInformation { get; set; }
        public string CardType { get; set; }
        public string FileName { get; set; }
        public string NotifyTypeResult { get; set; }
        public string theSignedForm { get; set; }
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
    public class User
    {
        public string ID { get; set; }
        public string Name { get; set; }
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class ApplicationRegistration
    {
        public string Node { get; set; }
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class DevRptExtLogoutNotification
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevRptExtLogoutNotificationNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevRptExtLogoutNotificationNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevRptExtLogoutNotificationNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevRptExtLogoutNotificationNS.User User { get; set; }
        public string LogoutMethod { get; set; }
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
    public class User
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string ServerName { get; set; }
        public string AuthenticationServerType { get; set; }
    }
    public class Source
    {
        public string ID { get; set; }
    }
    public class Screen
    {
        public string ID { get; set; }
        public string Type { get; set; }
    }
    public class EventInfo
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevRptExtNotifyCloseScreenNS.Screen Screen { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevRptExtNotifyCloseScreenNS.Source Source { get; set; }
        public string Type { get; set; }
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class CloseInfo
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevRptExtNotifyCloseScreenNS.EventInfo EventInfo { get; set; }
        public string Reason { get; set; }
    }
    public class ApplicationRegistration
    {
        public string Node { get; set; }
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class DevRptExtNotifyCloseScreen
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevRptExtNotifyCloseScreenNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevRptExtNotifyCloseScreenNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevRptExtNotifyCloseScreenNS.CloseInfo CloseInfo { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevRptExtNotifyCloseScreenNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevRptExtNotifyCloseScreenNS.User User { get; set; }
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
    public class User
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string ServerName { get; set; }
        public string AuthenticationServerType { get; set; }
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class ApplicationRegistration
    {
        public string Node { get; set; }
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class DevRptExtNotifyCostCenterResettingResult
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevRptExtNotifyCostCenterResettingResultNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevRptExtNotifyCostCenterResettingResultNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevRptExtNotifyCostCenterResettingResultNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevRptExtNotifyCostCenterResettingResultNS.User User { get; set; }
        public string CostCenterID { get; set; }
        public string NotifyResetResult { get; set; }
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
    public class User
    {
        public string ID { get; set; }
    }
    public class HomeDirectories
    {
        public string AccessID { get; set; }
        public string Password { get; set; }
        public string Scan { get; set; }
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class ApplicationRegistration
    {
        public string Node { get; set; }
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class DevRptExtNotifySMBFBInfo
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevRptExtNotifySMBFBInfoNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Common.CustomValueNS.CustomValue CustomAuthValue { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevRptExtNotifySMBFBInfoNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevRptExtNotifySMBFBInfoNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevRptExtNotifySMBFBInfoNS.HomeDirectories HomeDirectories { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DevRptExtNotifySMBFBInfoNS.User User { get; set; }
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
        [System.Xml.Serialization.XmlElement]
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

namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.DeviceInfoNS
{
    public class UserContact
    {
    }
    public class SupportFunction
    {
    }
    public class ScannerInformation
    {
    }
    public class ScanFunctionInformation
    {
    }
    public class PrintFunctionInformation
    {
    }
    public class PanelInformation
    {
    }
    public class OpenAPIInformation
    {
    }
    public class NetworkInformation
    {
    }
    public class JobLogInformation
    {
    }
    public class InputStringLimitation
    {
    }
    public class HDD
    {
    }
    public class DeviceInformation
    {
    }
    public class Capability
    {
    }
    public class AuthenticationInformation
    {
    }
    public class AuthenticationDeviceList
    {
    }
}