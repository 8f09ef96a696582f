// Stand-in for DRADEVIO.OpenAPISDK.MessageAuth4_5Library: version MessageAuth4_5Library message data types (IF) the sequence layer converts to and from.
namespace DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.AddressInfoNS
{
    public class AddressInfo
    {
        public string IPAddress { get; set; }
        public string MacAddress { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.AppReqExtNotifyAuthenticateNS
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
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.AppReqExtNotifyAuthenticateNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.AppReqExtNotifyAuthenticateNS.AuthenticationDevice AuthenticationDevice { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.AppReqExtNotifyAuthenticateNS.AuthenticationState AuthenticationState { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.AppReqExtNotifyAuthenticateNS.Track Track { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.AppReqExtNotifyAuthenticateNS.User User { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.AnyParameterListNS.AnyParameterList AnyParameterList { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.AuthParameterListNS.AuthParameterList AuthParameterList { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.MessageNS.Message Message { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.UserDataInfoNS.UserDataInfo UserDataInfo { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.UserInformationNS.UserInformation UserInformation { get; set; }
        public string ConfirmConnectType { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.AppReqExtUserLogoutNS
{
    public class ApplicationRegistration
    {
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class AppReqExtUserLogout
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.AppReqExtUserLogoutNS.ApplicationRegistration ApplicationRegistration { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.AppResExtGetDeviceInfoNS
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
    public class AppResExtGetDeviceInfo
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.ResultNS.Result Result { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.AppResExtGetDeviceInfoNS.AuthenticationDeviceList AuthenticationDeviceList { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.AppResExtGetDeviceInfoNS.AuthenticationInformation AuthenticationInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.AppResExtGetDeviceInfoNS.Capability Capability { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.AppResExtGetDeviceInfoNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.AppResExtGetDeviceInfoNS.HDD HDD { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.AppResExtGetDeviceInfoNS.InputStringLimitation InputStringLimitation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.AppResExtGetDeviceInfoNS.JobLogInformation JobLogInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.AppResExtGetDeviceInfoNS.NetworkInformation NetworkInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.AppResExtGetDeviceInfoNS.OpenAPIInformation OpenAPIInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.AppResExtGetDeviceInfoNS.PanelInformation PanelInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.AppResExtGetDeviceInfoNS.PrintFunctionInformation PrintFunctionInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.AppResExtGetDeviceInfoNS.ScanFunctionInformation ScanFunctionInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.AppResExtGetDeviceInfoNS.ScannerInformation ScannerInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.AppResExtGetDeviceInfoNS.SupportFunction SupportFunction { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.AppResExtGetDeviceInfoNS.UserContact UserContact { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.CommonLibrarySettingNS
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
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.CommonLibrarySettingNS.CheckDataInfo CheckDataInfo { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.CommonLibrarySettingNS.LogInfo LogInfo { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DeviceCommunicationSettingNS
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
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DeviceCommunicationSettingNS.ImplementVersion ImplementVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DeviceCommunicationSettingNS.ProtocolVersion ProtocolVersion { get; set; }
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
    public class FunctionVersionSetting
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class DeviceCommunicationSetting
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DeviceCommunicationSettingNS.ReceiveSetting ReceiveSetting { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DeviceCommunicationSettingNS.SendSetting SendSetting { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DeviceCommunicationSettingNS.FunctionVersionSetting FunctionVersionSetting { get; set; }
    }
    public class ReceiveSetting
    {
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.SslProtocolType SslProtocolType { get; set; }
        public bool ClientCertificateRequired { get; set; }
        public bool Ssl { get; set; }
        public int KeepAliveTimeout { get; set; }
        public int Port { get; set; }
        public int Timeout { get; set; }
        public string CertificateFilePath { get; set; }
    }
    public class SendSetting
    {
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.SslProtocolType SslProtocolType { get; set; }
        public bool Ssl { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DeviceCommunicationSettingNS.OpenAPIAuthentication OpenAPIAuthentication { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DeviceCommunicationSettingNS.OpenAPIVersion OpenAPIVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DeviceCommunicationSettingNS.ProxySetting ProxySetting { get; set; }
        public int Port { get; set; }
        public int Timeout { get; set; }
        public string CertificateFile { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtAuthenticateNS
{
    public class User
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string ServerName { get; set; }
        public string AuthenticationServerType { get; set; }
    }
    public class Screen
    {
        public string ID { get; set; }
        public string Type { get; set; }
    }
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
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.AnyParameterListNS.AnyParameterList AnyParameterList { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.AuthParameterListNS.AuthParameterList AuthParameterList { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.CustomValueNS.CustomValue CustomAuthValue { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.CustomValueNS.CustomValue CustomValue { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtAuthenticateNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtAuthenticateNS.AuthenticationDevice AuthenticationDevice { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtAuthenticateNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtAuthenticateNS.ExtUserAttributeInfo ExtUserAttributeInfo { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtAuthenticateNS.Screen Screen { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtAuthenticateNS.User User { get; set; }
        public string FileName { get; set; }
        public string Langcode { get; set; }
        public string Session { get; set; }
        public string theSignedForm { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtConfirmConnectNS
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
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtConfirmConnectNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtConfirmConnectNS.DeviceInformation DeviceInformation { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtGetAccountMapNS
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
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.AccountMapTypeNS.AccountMapType AccountMapType { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtGetAccountMapNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtGetAccountMapNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtGetAccountMapNS.User User { get; set; }
        public string FaxMapRequest { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtGetControlDataNS
{
    public class Screen
    {
        public string ID { get; set; }
        public string Type { get; set; }
    }
    public class ObtainCondition
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtGetControlDataNS.Control Control { get; set; }
        public string Keyword { get; set; }
        public string Length { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtGetControlDataNS.Screen Screen { get; set; }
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
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtGetControlDataNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtGetControlDataNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtGetControlDataNS.ObtainCondition ObtainCondition { get; set; }
        public string Langcode { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtGetCounterTicketNS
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
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtGetCounterTicketNS.TotalAccount TotalAccount { get; set; }
    }
    public class ReqestCounterInfo
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtGetCounterTicketNS.Color Color { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtGetCounterTicketNS.Monochrome Monochrome { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtGetCounterTicketNS.Total Total { get; set; }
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
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtGetCounterTicketNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtGetCounterTicketNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtGetCounterTicketNS.ReqestCounterInfo ReqestCounterInfo { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtGetCounterTicketNS.RequestAccountInfo RequestAccountInfo { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtGetCounterTicketNS.User User { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtGetDataNS
{
    public class Screen
    {
        public string ID { get; set; }
        public string Type { get; set; }
    }
    public class ObtainCondition
    {
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class ControlValueList
    {
        public string ID { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.ValueListListNS.ValueListList ValueListList { get; set; }
    }
    public class ApplicationRegistration
    {
        public string Node { get; set; }
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class DevReqExtGetData
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtGetDataNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtGetDataNS.ControlValueList ControlValueList { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtGetDataNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtGetDataNS.ObtainCondition ObtainCondition { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtGetDataNS.Screen Screen { get; set; }
        public string Langcode { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtGetFunctionLimitationNS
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
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtGetFunctionLimitationNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtGetFunctionLimitationNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtGetFunctionLimitationNS.User User { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtGetScreenNS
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
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.EventInfoNS.EventInfo EventInfo { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtGetScreenNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtGetScreenNS.DeviceInformation DeviceInformation { get; set; }
        public string Langcode { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtGetUserConfigurationNS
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
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtGetUserConfigurationNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtGetUserConfigurationNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtGetUserConfigurationNS.Track Track { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtGetUserConfigurationNS.User User { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyCounterNS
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
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[] SpecialScanAddressCharge { get; set; }
    }
    public class ScanDocumentChargeList
    {
        [System.Xml.Serialization.XmlElement]
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[] ScanDocumentCharge { get; set; }
    }
    public class Scan
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyCounterNS.DestinationList DestinationList { get; set; }
        public string DocumentCount { get; set; }
        public string FileSize { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyCounterNS.ScanDocumentChargeList ScanDocumentChargeList { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressChargeList SpecialScanAddressChargeList { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.SpecialUserChargeNS.SpecialUserCharge SpecialUserCharge { get; set; }
        public string ID { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.ScanColorTypeAccountNS.ScanColorTypeAccount ScanColorTypeAccount { get; set; }
    }
    public class Print
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.DocumentChargeListNS.DocumentChargeList DocumentChargeList { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.FoldChargeNS.FoldCharge FoldCharge { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.ChargeInfoNS.ChargeInfo PunchCharge { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge SpecialPrintAddressCharge { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.SpecialUserChargeNS.SpecialUserCharge SpecialUserCharge { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.StapleChargeNS.StapleCharge StapleCharge { get; set; }
    }
    public class NotifyJobInfo
    {
        public string ContinueStatus { get; set; }
        public string ErrorStatus { get; set; }
        public string JobID { get; set; }
        public string Type { get; set; }
    }
    public class FaxDocumentChargeList
    {
        [System.Xml.Serialization.XmlElement]
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyCounterNS.FaxDocument[] FaxDocument { get; set; }
    }
    public class Fax
    {
        public string CommunicationCharge { get; set; }
        public string ConnectCharge { get; set; }
        public string DocumentCount { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyCounterNS.FaxDocumentChargeList FaxDocumentChargeList { get; set; }
        public string PhoneNumber { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.SpecialUserChargeNS.SpecialUserCharge SpecialUserCharge { get; set; }
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class DestinationList
    {
        [System.Xml.Serialization.XmlElement]
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyCounterNS.Destination[] Destination { get; set; }
    }
    public class Copy
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.DocumentChargeListNS.DocumentChargeList DocumentChargeList { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.FoldChargeNS.FoldCharge FoldCharge { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.ChargeInfoNS.ChargeInfo PunchCharge { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.SpecialUserChargeNS.SpecialUserCharge SpecialUserCharge { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.StapleChargeNS.StapleCharge StapleCharge { get; set; }
    }
    public class ApplicationRegistration
    {
        public string Node { get; set; }
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class Account
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyCounterNS.Copy Copy { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyCounterNS.Fax Fax { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyCounterNS.Print Print { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyCounterNS.Scan Scan { get; set; }
    }
    public class Destination
    {
        public string Address { get; set; }
    }
    public class DevReqExtNotifyCounter
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.AnyParameterListNS.AnyParameterList AnyParameterList { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.CounterNS.Counter Counter { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.ValueListListNS.ValueListList CacheCustomAuthSetting { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyCounterNS.Account Account { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyCounterNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyCounterNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyCounterNS.NotifyJobInfo NotifyJobInfo { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyCounterNS.Track Track { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyCounterNS.User User { get; set; }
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
    public class SpecialPrintAddressCharge
    {
        public string Charge { get; set; }
        public string ID { get; set; }
    }
    public class SpecialScanAddressCharge
    {
        public string Charge { get; set; }
        public string ID { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyLogoutNS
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
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyLogoutNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyLogoutNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyLogoutNS.User User { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyScreenDataNS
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
    public class DevReqExtNotifyScreenData
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.ValueListListNS.ValueListList ControlValueList { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyScreenDataNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyScreenDataNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtNotifyScreenDataNS.Screen Screen { get; set; }
        public string Langcode { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtReturnCounterTicketNS
{
    public class User
    {
        public string ID { get; set; }
        public string Name { get; set; }
    }
    public class Rental
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.AccountLimitationNS.AccountLimitation AccountLimitation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.LimitationNS.Limitation BoxLimitation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.PrintLimitationNS.PrintLimitation PrintLimitation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.LimitationNS.Limitation GroupBoxLimitation { get; set; }
    }
    public class Remain
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.AccountLimitationNS.AccountLimitation AccountLimitation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.PrintLimitationNS.PrintLimitation PrintLimitation { get; set; }
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class CounterTicket
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtReturnCounterTicketNS.CacheCounter CacheCounter { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtReturnCounterTicketNS.Rental Rental { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtReturnCounterTicketNS.Remain Remain { get; set; }
    }
    public class CacheCounter
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.AccountLimitationNS.AccountLimitation AccountLimitation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.LimitationNS.Limitation BoxLimitation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.PrintLimitationNS.PrintLimitation PrintLimitation { get; set; }
    }
    public class ApplicationRegistration
    {
        public string Node { get; set; }
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class DevReqExtReturnCounterTicket
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtReturnCounterTicketNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtReturnCounterTicketNS.CounterTicket CounterTicket { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtReturnCounterTicketNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtReturnCounterTicketNS.User User { get; set; }
        public string NotifyCounterID { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtSetDefaultApplicationNS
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
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.DefaultApplicationInfoNS.DefaultApplicationInfo DefaultApplicationInfo { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtSetDefaultApplicationNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtSetDefaultApplicationNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtSetDefaultApplicationNS.Track Track { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtSetDefaultApplicationNS.User User { get; set; }
        public string Langcode { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtSetMyPanelInfoNS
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
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.MyPanelInfoNS.MyPanelInfo MyPanelInfo { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtSetMyPanelInfoNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtSetMyPanelInfoNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevReqExtSetMyPanelInfoNS.User User { get; set; }
        public string Langcode { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtAuthenticateNS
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
    public class AuthenticationState
    {
        public string State { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtAuthenticateNS.Screen Screen { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtAuthenticateNS.TouchAndPrint TouchAndPrint { get; set; }
        public string RegistrationScreen { get; set; }
        public string SimpleRegistType { get; set; }
        public string RegistPanelMessage { get; set; }
        public string URL { get; set; }
    }
    public class DevResExtAuthenticate
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.ResultNS.Result Result { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.AnyParameterListNS.AnyParameterList AnyParameterList { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.AuthParameterListNS.AuthParameterList AuthParameterList { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.MessageNS.Message Message { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.UserDataInfoNS.UserDataInfo UserDataInfo { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.UserInformationNS.UserInformation UserInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtAuthenticateNS.AuthenticationState AuthenticationState { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtAuthenticateNS.Track Track { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtAuthenticateNS.User User { get; set; }
        public string ParameterReset { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtConfirmConnectNS
{
    public class DevResExtConfirmConnect
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtGetAccountMapNS
{
    public class DevResExtGetAccountMap
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.ResultNS.Result Result { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.AccountMapNS.AccountMap AccountMap { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.AccountMapTypeNS.AccountMapType AccountMapType { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtGetControlDataNS
{
    public class SelectionData
    {
        public string EndFlag { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.SelectionDataNS.SelectionList SelectionList { get; set; }
        public string TotalItem { get; set; }
    }
    public class DevResExtGetControlData
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.ResultNS.Result Result { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtGetControlDataNS.SelectionData SelectionData { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtGetCounterTicketNS
{
    public class User
    {
        public string ID { get; set; }
        public string Name { get; set; }
    }
    public class Rental
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.AccountLimitationNS.AccountLimitation AccountLimitation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.LimitationNS.Limitation BoxLimitation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.LimitationNS.Limitation GroupBoxLimitation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.PrintLimitationNS.PrintLimitation PrintLimitation { get; set; }
    }
    public class Remain
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.AccountLimitationNS.AccountLimitation AccountLimitation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.PrintLimitationNS.PrintLimitation PrintLimitation { get; set; }
    }
    public class CounterTicket
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtGetCounterTicketNS.Remain Remain { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtGetCounterTicketNS.Rental Rental { get; set; }
    }
    public class DevResExtGetCounterTicket
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.ResultNS.Result Result { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtGetCounterTicketNS.CounterTicket CounterTicket { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtGetCounterTicketNS.User User { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtGetDataNS
{
    public class ReturnScreen
    {
        public string Type { get; set; }
    }
    public class OptionalMessageList
    {
        public string ArraySize { get; set; }
        [System.Xml.Serialization.XmlElement]
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtGetDataNS.MessageButton[] MessageButton { get; set; }
    }
    public class OptionalMessageData
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.IconNS.Icon Icon { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtGetDataNS.OptionalMessageList OptionalMessageList { get; set; }
        public string Value { get; set; }
    }
    public class DisplayControl
    {
        public string ID { get; set; }
    }
    public class ControlList
    {
        [System.Xml.Serialization.XmlElement]
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.ControlNS.Control[] Control { get; set; }
    }
    public class DevResExtGetData
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.ResultNS.Result Result { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.MessageNS.Message Message { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtGetDataNS.ControlList ControlList { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtGetDataNS.DisplayControl DisplayControl { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtGetDataNS.OptionalMessageData OptionalMessageData { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtGetDataNS.ReturnScreen ReturnScreen { get; set; }
        public string Type { get; set; }
    }
    public class MessageButton
    {
        public string ID { get; set; }
        public string Name { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtGetFunctionLimitationNS
{
    public class User
    {
        public string ID { get; set; }
    }
    public class DevResExtGetFunctionLimitation
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.ResultNS.Result Result { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.FunctionLimitationNS.FunctionLimitation FunctionLimitation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtGetFunctionLimitationNS.User User { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtGetScreenNS
{
    public class PreCheck
    {
        public string Enable { get; set; }
    }
    public class DevResExtGetScreen
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.ResultNS.Result Result { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.ScreenNS.Screen Screen { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtGetScreenNS.PreCheck PreCheck { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtGetUserConfigurationNS
{
    public class DevResExtGetUserConfiguration
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.ResultNS.Result Result { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.DefaultApplicationInfoNS.DefaultApplicationInfo DefaultApplicationInfo { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.MyPanelInfoNS.MyPanelInfo MyPanelInfo { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtNotifyCounterNS
{
    public class User
    {
        public string ID { get; set; }
    }
    public class DevResExtNotifyCounter
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.ResultNS.Result Result { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtNotifyCounterNS.User User { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtNotifyLogoutNS
{
    public class DevResExtNotifyLogout
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtNotifyScreenDataNS
{
    public class DevResExtNotifyScreenData
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtReturnCounterTicketNS
{
    public class User
    {
        public string ID { get; set; }
    }
    public class DevResExtReturnCounterTicket
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.ResultNS.Result Result { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtReturnCounterTicketNS.User User { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtSetDefaultApplicationNS
{
    public class DevResExtSetDefaultApplication
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.ResultNS.Result Result { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.MessageNS.Message Message { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevResExtSetMyPanelInfoNS
{
    public class DevResExtSetMyPanelInfo
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevRptExtAuthenticationStatusNS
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
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.ResultNS.Result Result { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevRptExtAuthenticationStatusNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevRptExtAuthenticationStatusNS.DeviceInformation DeviceInformation { get; set; }
        public string CardType { get; set; }
        public string FileName { get; set; }
        public string NotifyTypeResult { get; set; }
        public string theSignedForm { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevRptExtNotifyCloseScreenNS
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
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevRptExtNotifyCloseScreenNS.Screen Screen { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevRptExtNotifyCloseScreenNS.Source Source { get; set; }
        public string Type { get; set; }
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class CloseInfo
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevRptExtNotifyCloseScreenNS.EventInfo EventInfo { get; set; }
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
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevRptExtNotifyCloseScreenNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevRptExtNotifyCloseScreenNS.CloseInfo CloseInfo { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevRptExtNotifyCloseScreenNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.DevRptExtNotifyCloseScreenNS.User User { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuth4_5Library.IF.StatusInfoNS
{
    public class StatusErrorInfo
    {
    }
}
