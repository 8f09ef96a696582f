// Stand-in for DRADEVIO.OpenAPISDK.SequenceAuthLibrary: authentication sequence layer pieces the part lacks (IF data types, converters' helpers, bases).
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.AddressInfoNS
{
    public class AddressInfo
    {
        public string IPAddress { get; set; }
        public string MacAddress { get; set; }
        public AddressInfo Clone() { var o = (AddressInfo)MemberwiseClone(); return o; }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.CommonLibrarySettingNS
{
    public class CheckDataInfo
    {
    }
    public class CommonLibrarySetting
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.CommonLibrarySettingNS.LogInfo LogInfo { get; set; }
        public CommonLibrarySetting Clone() { var o = (CommonLibrarySetting)MemberwiseClone(); return o; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.CommonLibrarySettingNS.CheckDataInfo CheckDataInfo { get; set; }
    }
    public class LogInfo
    {
        public int MaxSize { get; set; }
        public string OutputFolder { get; set; }
        public int OutputType { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS
{
    public class OpenAPIAuthentication
    {
        public string Password { get; set; }
        public string UserName { get; set; }
    }
    public class OpenAPIVersion
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS.ImplementVersion ImplementVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS.ProtocolVersion ProtocolVersion { get; set; }
    }
    public class DeviceCommunicationSetting
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DeviceLoginSettingNS.DeviceLoginSetting DeviceLoginSetting { get; set; }
        public FunctionVersionSetting FunctionVersionSetting { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS.ReceiveSetting ReceiveSetting { get; set; }
        public SendSetting SendSetting { get; set; }
        public DeviceCommunicationSetting Clone() { return (DeviceCommunicationSetting)MemberwiseClone(); }
    }
    public class FunctionVersionSetting
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class ImplementVersion
    {
        public string Core { get; set; }
        public string DeviceCustomize { get; set; }
    }
    public class ProtocolVersion
    {
        public string Major { get; set; }
        public string Minor { get; set; }
    }
    public class ProxySetting
    {
        public global::System.Net.NetworkCredential Credentials { get; set; }
        public bool Enable { get; set; }
        public string ProxyAddress { get; set; }
    }
    public class ReceiveSetting
    {
        public string CertificateFilePath { get; set; }
        public bool ClientCertificateRequired { get; set; }
        public int KeepAliveTimeout { get; set; }
        public int Port { get; set; }
        public bool Ssl { get; set; }
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.SslProtocolType SslProtocolType { get; set; }
        public int Timeout { get; set; }
    }
    public class SendReceiveClientSetting
    {
    }
    public class SendSetting
    {
        public string CertificateFile { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS.OpenAPIAuthentication OpenAPIAuthentication { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS.OpenAPIVersion OpenAPIVersion { get; set; }
        public int Port { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS.ProxySetting ProxySetting { get; set; }
        public bool Ssl { get; set; }
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.SslProtocolType SslProtocolType { get; set; }
        public int Timeout { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary
{
    // The settings converters ask a possibly absent send/receive setting whether it is there.
    internal static class DeviceCommunicationSettingExtensions
    {
        public static bool IsNotNull(this global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS.SendSetting setting) { return setting != null; }
        public static bool IsNotNull(this global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS.ReceiveSetting setting) { return setting != null; }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceInfoNS
{
    public class JobLogInformation
    {
    }
    public class InputStringLimitation
    {
    }
    public class PrintFunctionInformation
    {
    }
    public class Capability
    {
    }
    public class AuthenticationDeviceList
    {
    }
    public class HDD
    {
    }
    public class SupportFunction
    {
    }
    public class UserContact
    {
    }
    public class ScanFunctionInformation
    {
    }
    public class NetworkInformation
    {
    }
    public class PanelInformation
    {
    }
    public class AuthenticationInformation
    {
    }
    public class OpenAPIInformation
    {
    }
    public class ScannerInformation
    {
    }
    public class DeviceInformation
    {
    }
    public class DeviceInfo
    {
        public DeviceInfo Clone() { return (DeviceInfo)MemberwiseClone(); }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceInfoNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceInfoNS.ScannerInformation ScannerInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceInfoNS.OpenAPIInformation OpenAPIInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceInfoNS.AuthenticationInformation AuthenticationInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceInfoNS.PanelInformation PanelInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceInfoNS.NetworkInformation NetworkInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceInfoNS.ScanFunctionInformation ScanFunctionInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceInfoNS.UserContact UserContact { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceInfoNS.SupportFunction SupportFunction { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceInfoNS.HDD HDD { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceInfoNS.AuthenticationDeviceList AuthenticationDeviceList { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceInfoNS.Capability Capability { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceInfoNS.PrintFunctionInformation PrintFunctionInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceInfoNS.InputStringLimitation InputStringLimitation { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceInfoNS.JobLogInformation JobLogInformation { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqAuthenticateNS
{
    public class Screen
    {
        public string ID { get; set; }
        public string Type { get; set; }
    }
    public class ApplicationRegistration
    {
        public string Node { get; set; }
        public string ID { get; set; }
        public string No { get; set; }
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
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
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
    public class ReqAuthenticate : global::DRADEVIO.OpenAPISDK.CommonLibrary.IF.DataModelsBase
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AnyParameterListNS.AnyParameterList AnyParameterList { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqAuthenticateNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqAuthenticateNS.AuthenticationDevice AuthenticationDevice { get; set; }
        public string AuthFromNotCustomizableClient { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthParameterListNS.AuthParameterList AuthParameterList { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.CustomValueNS.CustomValue CustomAuthValue { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.CustomValueNS.CustomValue CustomValue { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqAuthenticateNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqAuthenticateNS.ExtUserAttributeInfo ExtUserAttributeInfo { get; set; }
        [global::System.Xml.Serialization.XmlIgnore]
        public global::System.IO.Stream FileStream { get; set; }
        public string Langcode { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqAuthenticateNS.Screen Screen { get; set; }
        public string SimpleAuthenticationRequest { get; set; }
        public User User { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.UserAuthorityNS.UserAuthority UserAuthority { get; set; }
        public new string XmlSerialize() { return base.XmlSerialize(); }
        public string FileName { get; set; }
        public string Session { get; set; }
        public string theSignedForm { get; set; }
    }
    public class User
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string ServerName { get; set; }
        public string AuthenticationServerType { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeAuthenticationSettingNS
{
    public class AuthenticationInformation
    {
        public string AuthSetting { get; set; }
        public string BoxAdmin { get; set; }
        public string PublicInfo { get; set; }
        public string PublicSetting { get; set; }
    }
    public class ReqChangeAuthenticationSetting
    {
        public AuthenticationInformation AuthenticationInformation { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeScreenNS
{
    public class Screen
    {
        public string ID { get; set; }
        public string Type { get; set; }
    }
    public class OptionalMessageInfo
    {
        public string ID { get; set; }
        public string Type { get; set; }
    }
    public class ApplicationRegistration
    {
        public string ID { get; set; }
        public string No { get; set; }
        public string Node { get; set; }
    }
    public class ReqChangeScreen
    {
        public ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeScreenNS.Screen Screen { get; set; }
        public string URL { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeScreenNS.OptionalMessageInfo OptionalMessageInfo { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS
{
    public class BoxProcessing
    {
        public string Type { get; set; }
    }
    public class ReqClearUserProperties
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.User User { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.UserList UserList { get; set; }
        public string ClearAllProperties { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.BoxProcessing BoxProcessing { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.CacheProcessing CacheProcessing { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS.ProcessResultNotifyInformation ProcessResultNotifyInformation { get; set; }
    }
    public class User
    {
        public string ID { get; set; }
        public User Clone() { var o = (User)MemberwiseClone(); return o; }
        public string Name { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqConfirmConnectNS
{
    public class ApplicationRegistration
    {
        public string Node { get; set; }
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class ReqConfirmConnect : global::DRADEVIO.OpenAPISDK.CommonLibrary.IF.DataModelsBase
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqConfirmConnectNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqConfirmConnectNS.DeviceInformation DeviceInformation { get; set; }
        public new string XmlSerialize() { return base.XmlSerialize(); }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqConfirmNS
{
    public class ApplicationRegistration
    {
        public string ID { get; set; }
        public string No { get; set; }
        public string Node { get; set; }
    }
    public class ReqConfirm
    {
        public string Session { get; set; }
        public ApplicationRegistration ApplicationRegistration { get; set; }
        public string Item { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetAccountMapNS
{
    public class ApplicationRegistration
    {
        public string Node { get; set; }
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class ReqGetAccountMap : global::DRADEVIO.OpenAPISDK.CommonLibrary.IF.DataModelsBase
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapTypeNS.AccountMapType AccountMapType { get; set; }
        public ApplicationRegistration ApplicationRegistration { get; set; }
        public string CostCenterID { get; set; }
        public DeviceInformation DeviceInformation { get; set; }
        public User User { get; set; }
        public new string XmlSerialize() { return base.XmlSerialize(); }
        public string FaxMapRequest { get; set; }
    }
    public class User
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string ServerName { get; set; }
        public string AuthenticationServerType { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetControlDataNS
{
    public class Screen
    {
        public string ID { get; set; }
        public string Type { get; set; }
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
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class ObtainCondition
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetControlDataNS.Control Control { get; set; }
        public string Keyword { get; set; }
        public string Length { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetControlDataNS.Screen Screen { get; set; }
        public string Start { get; set; }
    }
    public class ReqGetControlData : global::DRADEVIO.OpenAPISDK.CommonLibrary.IF.DataModelsBase
    {
        public ApplicationRegistration ApplicationRegistration { get; set; }
        public DeviceInformation DeviceInformation { get; set; }
        public string Langcode { get; set; }
        public ObtainCondition ObtainCondition { get; set; }
        public new string XmlSerialize() { return base.XmlSerialize(); }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetCostCenterResetScreenNS
{
    public class ApplicationRegistration
    {
        public string Node { get; set; }
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class ReqGetCostCenterResetScreen : global::DRADEVIO.OpenAPISDK.CommonLibrary.IF.DataModelsBase
    {
        public ApplicationRegistration ApplicationRegistration { get; set; }
        public DeviceInformation DeviceInformation { get; set; }
        public User User { get; set; }
        public new string XmlSerialize() { return base.XmlSerialize(); }
    }
    public class User
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string ServerName { get; set; }
        public string AuthenticationServerType { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetCounterTicketNS
{
    public class TotalAccount
    {
        public string AccountLimit { get; set; }
    }
    public class ReqestCounterInfo
    {
        public Color Color { get; set; }
        public Monochrome Monochrome { get; set; }
        public Total Total { get; set; }
        public string Type { get; set; }
    }
    public class Monochrome
    {
        public string Limit { get; set; }
    }
    public class Color
    {
        public string Limit { get; set; }
    }
    public class Total
    {
        public string Limit { get; set; }
    }
    public class ApplicationRegistration
    {
        public string Node { get; set; }
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class ReqGetCounterTicket : global::DRADEVIO.OpenAPISDK.CommonLibrary.IF.DataModelsBase
    {
        public ApplicationRegistration ApplicationRegistration { get; set; }
        public string CostCenterID { get; set; }
        public DeviceInformation DeviceInformation { get; set; }
        public ReqestCounterInfo ReqestCounterInfo { get; set; }
        public RequestAccountInfo RequestAccountInfo { get; set; }
        public User User { get; set; }
        public new string XmlSerialize() { return base.XmlSerialize(); }
    }
    public class RequestAccountInfo
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetCounterTicketNS.TotalAccount TotalAccount { get; set; }
    }
    public class User
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string ServerName { get; set; }
        public string AuthenticationServerType { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetDataNS
{
    public class ObtainCondition
    {
    }
    public class Screen
    {
        public string ID { get; set; }
        public string Type { get; set; }
    }
    public class ApplicationRegistration
    {
        public string Node { get; set; }
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class ControlList
    {
    }
    public class ControlValueList
    {
        public string ID { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueListList ValueListList { get; set; }
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class ReqGetData : global::DRADEVIO.OpenAPISDK.CommonLibrary.IF.DataModelsBase
    {
        public ApplicationRegistration ApplicationRegistration { get; set; }
        public ControlValueList ControlValueList { get; set; }
        public DeviceInformation DeviceInformation { get; set; }
        public string Langcode { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetDataNS.Screen Screen { get; set; }
        public new string XmlSerialize() { return base.XmlSerialize(); }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetDataNS.ObtainCondition ObtainCondition { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetFunctionLimitationNS
{
    public class ApplicationRegistration
    {
        public string Node { get; set; }
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class ReqGetFunctionLimitation : global::DRADEVIO.OpenAPISDK.CommonLibrary.IF.DataModelsBase
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetFunctionLimitationNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetFunctionLimitationNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetFunctionLimitationNS.User User { get; set; }
        public new string XmlSerialize() { return base.XmlSerialize(); }
    }
    public class User
    {
        public string ID { get; set; }
        public string Name { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetScreenNS
{
    public class ApplicationRegistration
    {
        public string Node { get; set; }
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class ReqGetScreen : global::DRADEVIO.OpenAPISDK.CommonLibrary.IF.DataModelsBase
    {
        public ApplicationRegistration ApplicationRegistration { get; set; }
        public DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.EventInfoNS.EventInfo EventInfo { get; set; }
        public string Langcode { get; set; }
        public new string XmlSerialize() { return base.XmlSerialize(); }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserConfigurationNS
{
    public class ApplicationRegistration
    {
        public string Node { get; set; }
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class ReqGetUserConfiguration : global::DRADEVIO.OpenAPISDK.CommonLibrary.IF.DataModelsBase
    {
        public ApplicationRegistration ApplicationRegistration { get; set; }
        public DeviceInformation DeviceInformation { get; set; }
        public Track Track { get; set; }
        public User User { get; set; }
        public new string XmlSerialize() { return base.XmlSerialize(); }
    }
    public class Track
    {
        public string ID { get; set; }
        public string Name { get; set; }
    }
    public class User
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string ServerName { get; set; }
        public string AuthenticationServerType { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyAuthenticateNS
{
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
    public class AuthenticationState
    {
        public string RegistPanelMessage { get; set; }
        public string SimpleRegistType { get; set; }
        public string State { get; set; }
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.TouchAndPrint TouchAndPrint { get; set; }
    }
    public class ReqNotifyAuthenticate : global::DRADEVIO.OpenAPISDK.CommonLibrary.IF.DataModelsBase
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AnyParameterListNS.AnyParameterList AnyParameterList { get; set; }
        public ApplicationRegistration ApplicationRegistration { get; set; }
        public AuthenticationDevice AuthenticationDevice { get; set; }
        public AuthenticationState AuthenticationState { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AuthParameterListNS.AuthParameterList AuthParameterList { get; set; }
        public string ConfirmConnectType { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyAuthenticateNS.CostCenter CostCenter { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MessageNS.Message Message { get; set; }
        public Track Track { get; set; }
        public User User { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.UserAuthorityNS.UserAuthority UserAuthority { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.UserDataInfoNS.UserDataInfo UserDataInfo { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.UserInformationNS.UserInformation UserInformation { get; set; }
        public new string XmlSerialize() { return base.XmlSerialize(); }
    }
    public class Track
    {
        public string ID { get; set; }
        public string Name { get; set; }
    }
    public class User
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string ServerName { get; set; }
        public string AuthenticationServerType { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS
{
    public class NotifyJobInfo
    {
        public string ContinueStatus { get; set; }
        public string ErrorStatus { get; set; }
        public string JobID { get; set; }
        public string Type { get; set; }
    }
    public class Account
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Copy Copy { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Fax Fax { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Print Print { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Scan Scan { get; set; }
    }
    public class ApplicationRegistration
    {
        public string Node { get; set; }
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class Copy
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentChargeList DocumentChargeList { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FoldChargeNS.FoldCharge FoldCharge { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ChargeInfoNS.ChargeInfo PunchCharge { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialUserChargeNS.SpecialUserCharge SpecialUserCharge { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.StapleChargeNS.StapleCharge StapleCharge { get; set; }
    }
    public class Destination
    {
        public string Address { get; set; }
    }
    public class DestinationList
    {
        [System.Xml.Serialization.XmlElement]
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination[] Destination { get; set; }
        public void Add(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination p0) { Destination = global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInArray.Append(Destination, p0); }
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class ExecutionUser
    {
        public string ID { get; set; }
    }
    public class Fax
    {
        public string CommunicationCharge { get; set; }
        public string ConnectCharge { get; set; }
        public string DocumentCount { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocumentChargeList FaxDocumentChargeList { get; set; }
        public string PhoneNumber { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialUserChargeNS.SpecialUserCharge SpecialUserCharge { get; set; }
    }
    public class FaxDocument
    {
        public string Charge { get; set; }
        public string DocumentCount { get; set; }
        public string Resolution { get; set; }
        public string X { get; set; }
        public string Y { get; set; }
    }
    public class FaxDocumentChargeList
    {
        [System.Xml.Serialization.XmlElement]
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument[] FaxDocument { get; set; }
        public void Add(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.FaxDocument p0) { FaxDocument = global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInArray.Append(FaxDocument, p0); }
    }
    public class LargeUser
    {
        public string ID { get; set; }
    }
    public class Print
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentChargeListNS.DocumentChargeList DocumentChargeList { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FoldChargeNS.FoldCharge FoldCharge { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ChargeInfoNS.ChargeInfo PunchCharge { get; set; }
        public SpecialPrintAddressCharge SpecialPrintAddressCharge { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialUserChargeNS.SpecialUserCharge SpecialUserCharge { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.StapleChargeNS.StapleCharge StapleCharge { get; set; }
    }
    public class ReqNotifyCounter : global::DRADEVIO.OpenAPISDK.CommonLibrary.IF.DataModelsBase
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Account Account { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AnyParameterListNS.AnyParameterList AnyParameterList { get; set; }
        public ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueListList CacheCustomAuthSetting { get; set; }
        public string CostCenterID { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.CounterNS.Counter Counter { get; set; }
        public string CounterFullFlag { get; set; }
        public DeviceInformation DeviceInformation { get; set; }
        public ExecutionUser ExecutionUser { get; set; }
        public string FileName { get; set; }
        public LargeUser LargeUser { get; set; }
        public string NotifyCounterID { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.NotifyJobInfo NotifyJobInfo { get; set; }
        public string ServerDownFlag { get; set; }
        public Track Track { get; set; }
        public string UnitSize { get; set; }
        public User User { get; set; }
        public string UserName { get; set; }
        public new string XmlSerialize() { return base.XmlSerialize(); }
    }
    public class Scan
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.DestinationList DestinationList { get; set; }
        public string DocumentCount { get; set; }
        public string FileSize { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentChargeList ScanDocumentChargeList { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.SpecialScanAddressChargeList SpecialScanAddressChargeList { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialUserChargeNS.SpecialUserCharge SpecialUserCharge { get; set; }
        public string ID { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ScanColorTypeAccountNS.ScanColorTypeAccount ScanColorTypeAccount { get; set; }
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
    public class ScanDocumentChargeList
    {
        [System.Xml.Serialization.XmlElement]
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge[] ScanDocumentCharge { get; set; }
        public void Add(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge p0) { ScanDocumentCharge = global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInArray.Append(ScanDocumentCharge, p0); }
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
    public class SpecialScanAddressChargeList
    {
        [System.Xml.Serialization.XmlElement]
        public SpecialScanAddressCharge[] SpecialScanAddressCharge { get; set; }
        public void Add(SpecialScanAddressCharge p0) { SpecialScanAddressCharge = global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInArray.Append(SpecialScanAddressCharge, p0); }
    }
    public class Track
    {
        public string ID { get; set; }
        public string Name { get; set; }
    }
    public class User
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string ServerName { get; set; }
        public string AuthenticationServerType { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyLogoutNS
{
    public class ApplicationRegistration
    {
        public string Node { get; set; }
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class ReqNotifyLogout : global::DRADEVIO.OpenAPISDK.CommonLibrary.IF.DataModelsBase
    {
        public ApplicationRegistration ApplicationRegistration { get; set; }
        public DeviceInformation DeviceInformation { get; set; }
        public User User { get; set; }
        public new string XmlSerialize() { return base.XmlSerialize(); }
    }
    public class User
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string ServerName { get; set; }
        public string AuthenticationServerType { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyScreenDataNS
{
    public class Screen
    {
        public string ID { get; set; }
        public string Type { get; set; }
    }
    public class ApplicationRegistration
    {
        public string Node { get; set; }
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class ReqNotifyScreenData : global::DRADEVIO.OpenAPISDK.CommonLibrary.IF.DataModelsBase
    {
        public ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueListList ControlValueList { get; set; }
        public DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyScreenDataNS.Screen Screen { get; set; }
        public new string XmlSerialize() { return base.XmlSerialize(); }
        public string Langcode { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqReturnCounterTicketNS
{
    public class Remain
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountLimitationNS.AccountLimitation AccountLimitation { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintLimitationNS.PrintLimitation PrintLimitation { get; set; }
    }
    public class ApplicationRegistration
    {
        public string Node { get; set; }
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class CacheCounter
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountLimitationNS.AccountLimitation AccountLimitation { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LimitationNS.Limitation BoxLimitation { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintLimitationNS.PrintLimitation PrintLimitation { get; set; }
    }
    public class CounterTicket
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqReturnCounterTicketNS.CacheCounter CacheCounter { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqReturnCounterTicketNS.Rental Rental { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqReturnCounterTicketNS.Remain Remain { get; set; }
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class Rental
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountLimitationNS.AccountLimitation AccountLimitation { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LimitationNS.Limitation BoxLimitation { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintLimitationNS.PrintLimitation PrintLimitation { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LimitationNS.Limitation GroupBoxLimitation { get; set; }
    }
    public class ReqReturnCounterTicket : global::DRADEVIO.OpenAPISDK.CommonLibrary.IF.DataModelsBase
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqReturnCounterTicketNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public string CostCenterID { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqReturnCounterTicketNS.CounterTicket CounterTicket { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqReturnCounterTicketNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqReturnCounterTicketNS.User User { get; set; }
        public new string XmlSerialize() { return base.XmlSerialize(); }
        public string NotifyCounterID { get; set; }
    }
    public class User
    {
        public string ID { get; set; }
        public string Name { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetDefaultApplicationNS
{
    public class ApplicationRegistration
    {
        public string Node { get; set; }
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class ReqSetDefaultApplication : global::DRADEVIO.OpenAPISDK.CommonLibrary.IF.DataModelsBase
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetDefaultApplicationNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DefaultApplicationInfoNS.DefaultApplicationInfo DefaultApplicationInfo { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetDefaultApplicationNS.DeviceInformation DeviceInformation { get; set; }
        public string Langcode { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetDefaultApplicationNS.Track Track { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetDefaultApplicationNS.User User { get; set; }
        public new string XmlSerialize() { return base.XmlSerialize(); }
    }
    public class Track
    {
        public string ID { get; set; }
        public string Name { get; set; }
    }
    public class User
    {
        public string ID { get; set; }
        public string Name { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetAccountMapNS
{
    public class ResGetAccountMap : global::DRADEVIO.OpenAPISDK.CommonLibrary.IF.DataModelsBase
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.AccountMap AccountMap { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapTypeNS.AccountMapType AccountMapType { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ResultNS.Result Result { get; set; }
        public new string XmlSerialize() { return base.XmlSerialize(); }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetControlDataNS
{
    public class ResGetControlData : global::DRADEVIO.OpenAPISDK.CommonLibrary.IF.DataModelsBase
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ResultNS.Result Result { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetControlDataNS.SelectionData SelectionData { get; set; }
        public new string XmlSerialize() { return base.XmlSerialize(); }
    }
    public class SelectionData
    {
        public string EndFlag { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SelectionDataNS.SelectionList SelectionList { get; set; }
        public string TotalItem { get; set; }
    }
    public class SelectionList
    {
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetCostCenterResetScreenNS
{
    public class ResGetCostCenterResetScreen : global::DRADEVIO.OpenAPISDK.CommonLibrary.IF.DataModelsBase
    {
        public string CostCenterResetScreenURL { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ResultNS.Result Result { get; set; }
        public new string XmlSerialize() { return base.XmlSerialize(); }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetCounterTicketNS
{
    public class Remain
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountLimitationNS.AccountLimitation AccountLimitation { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintLimitationNS.PrintLimitation PrintLimitation { get; set; }
    }
    public class Rental
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountLimitationNS.AccountLimitation AccountLimitation { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LimitationNS.Limitation BoxLimitation { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.LimitationNS.Limitation GroupBoxLimitation { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.PrintLimitationNS.PrintLimitation PrintLimitation { get; set; }
    }
    public class CounterTicket
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetCounterTicketNS.Remain Remain { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetCounterTicketNS.Rental Rental { get; set; }
    }
    public class ResGetCounterTicket : global::DRADEVIO.OpenAPISDK.CommonLibrary.IF.DataModelsBase
    {
        public CounterTicket CounterTicket { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ResultNS.Result Result { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetCounterTicketNS.User User { get; set; }
        public new string XmlSerialize() { return base.XmlSerialize(); }
    }
    public class User
    {
        public string ID { get; set; }
        public string Name { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS
{
    public class ControlList
    {
        [System.Xml.Serialization.XmlElement]
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control[] Control { get; set; }
        public void Add(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control p0) { Control = global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInArray.Append(Control, p0); }
    }
    public class DisplayControl
    {
        public string ID { get; set; }
    }
    public class MessageButton
    {
        public string ID { get; set; }
        public string Name { get; set; }
    }
    public class OptionalMessageData
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.IconNS.Icon Icon { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.OptionalMessageList OptionalMessageList { get; set; }
        public string Value { get; set; }
    }
    public class OptionalMessageList
    {
        public string ArraySize { get; set; }
        [System.Xml.Serialization.XmlElement]
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton[] MessageButton { get; set; }
        public void Add(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.MessageButton p0) { MessageButton = global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInArray.Append(MessageButton, p0); }
    }
    public class ResGetData : global::DRADEVIO.OpenAPISDK.CommonLibrary.IF.DataModelsBase
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.ControlList ControlList { get; set; }
        public DisplayControl DisplayControl { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MessageNS.Message Message { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.OptionalMessageData OptionalMessageData { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ResultNS.Result Result { get; set; }
        public ReturnScreen ReturnScreen { get; set; }
        public string Type { get; set; }
        public new string XmlSerialize() { return base.XmlSerialize(); }
    }
    public class ReturnScreen
    {
        public string Type { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserPropertiesNS
{
    public class AttributeInfoExistenceResult
    {
        public string BoxInformation { get; set; }
        public string CacheInformation { get; set; }
        public string ID { get; set; }
    }
    public class BoxUserList
    {
        [System.Xml.Serialization.XmlElement]
        public string[] ID { get; set; }
    }
    public class CacheUserList
    {
        [System.Xml.Serialization.XmlElement]
        public string[] ID { get; set; }
    }
    public class EachAttributeAcquisitionDetail
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserPropertiesNS.BoxUserList BoxUserList { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserPropertiesNS.CacheUserList CacheUserList { get; set; }
    }
    public class EachUserAcquisitionDetail
    {
        [System.Xml.Serialization.XmlElement]
        public AttributeInfoExistenceResult[] AttributeInfoExistenceResult { get; set; }
    }
    public class ID
    {
    }
    public class ResGetUserProperties
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserPropertiesNS.EachAttributeAcquisitionDetail EachAttributeAcquisitionDetail { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserPropertiesNS.EachUserAcquisitionDetail EachUserAcquisitionDetail { get; set; }
        public string GetDetailType { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResResetCostCenterNS
{
    public class ResResetCostCenter
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptAuthenticationStatusNS
{
    public class RptAuthenticationStatus
    {
        public ApplicationRegistration ApplicationRegistration { get; set; }
        public string CardType { get; set; }
        public DeviceInformation DeviceInformation { get; set; }
        public string FileName { get; set; }
        public string NotifyTypeResult { get; set; }
        public string theSignedForm { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS
{
    public class BoxInformation
    {
        public string BoxProcessResult { get; set; }
        public string BoxProcessType { get; set; }
        public string NoOfBoxProcessed { get; set; }
    }
    public class CacheInformation
    {
        public string CacheProcessResult { get; set; }
        public string CacheProcessType { get; set; }
        public string NoOfCacheProcessed { get; set; }
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class ProcessResult
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.BoxInformation BoxInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.CacheInformation CacheInformation { get; set; }
    }
    public class ProcessResultInfo
    {
        [System.Xml.Serialization.XmlElement]
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.UserInformation[] UserInformation { get; set; }
        public void Add(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.UserInformation p0) { UserInformation = global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInArray.Append(UserInformation, p0); }
    }
    public class RptClearUserPropertiesResult : global::DRADEVIO.OpenAPISDK.CommonLibrary.IF.DataModelsBase
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.DeviceInformation DeviceInformation { get; set; }
        public ProcessResultInfo ProcessResultInfo { get; set; }
        public new string XmlSerialize() { return base.XmlSerialize(); }
    }
    public class UserInformation
    {
        public string ID { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.ProcessResult ProcessResult { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptLogoutNotificationNS
{
    public class ApplicationRegistration
    {
        public string Node { get; set; }
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class RptLogoutNotification : global::DRADEVIO.OpenAPISDK.CommonLibrary.IF.DataModelsBase
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptLogoutNotificationNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptLogoutNotificationNS.DeviceInformation DeviceInformation { get; set; }
        public string LogoutMethod { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptLogoutNotificationNS.User User { get; set; }
        public new string XmlSerialize() { return base.XmlSerialize(); }
    }
    public class User
    {
        public string ID { get; set; }
        public string Name { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifyCloseScreenNS
{
    public class Screen
    {
        public string ID { get; set; }
        public string Type { get; set; }
    }
    public class Source
    {
        public string ID { get; set; }
    }
    public class ApplicationRegistration
    {
        public string Node { get; set; }
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class CloseInfo
    {
        public EventInfo EventInfo { get; set; }
        public string Reason { get; set; }
    }
    public class EventInfo
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifyCloseScreenNS.Screen Screen { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifyCloseScreenNS.Source Source { get; set; }
        public string Type { get; set; }
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class RptNotifyCloseScreen : global::DRADEVIO.OpenAPISDK.CommonLibrary.IF.DataModelsBase
    {
        public ApplicationRegistration ApplicationRegistration { get; set; }
        public CloseInfo CloseInfo { get; set; }
        public DeviceInformation DeviceInformation { get; set; }
        public User User { get; set; }
        public new string XmlSerialize() { return base.XmlSerialize(); }
    }
    public class User
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string ServerName { get; set; }
        public string AuthenticationServerType { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifyCostCenterResettingResultNS
{
    public class ApplicationRegistration
    {
        public string Node { get; set; }
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class RptNotifyCostCenterResettingResult : global::DRADEVIO.OpenAPISDK.CommonLibrary.IF.DataModelsBase
    {
        public ApplicationRegistration ApplicationRegistration { get; set; }
        public string CostCenterID { get; set; }
        public DeviceInformation DeviceInformation { get; set; }
        public string NotifyResetResult { get; set; }
        public User User { get; set; }
        public new string XmlSerialize() { return base.XmlSerialize(); }
    }
    public class User
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string ServerName { get; set; }
        public string AuthenticationServerType { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifySMBFBInfoNS
{
    public class ApplicationRegistration
    {
        public string Node { get; set; }
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class CustomAuthValue
    {
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class HomeDirectories
    {
        public string AccessID { get; set; }
        public string Password { get; set; }
        public string Scan { get; set; }
    }
    public class RptNotifySMBFBInfo : global::DRADEVIO.OpenAPISDK.CommonLibrary.IF.DataModelsBase
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifySMBFBInfoNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.CustomValueNS.CustomValue CustomAuthValue { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifySMBFBInfoNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifySMBFBInfoNS.HomeDirectories HomeDirectories { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifySMBFBInfoNS.User User { get; set; }
        public new string XmlSerialize() { return base.XmlSerialize(); }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS
{
    public class Fault
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.detail detail { get; set; }
        public string faultcode { get; set; }
        public string faultstring { get; set; }
    }
    public class detail
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ResultNS.Result Result { get; set; }
    }
    public class ErrorInfoList
    {
        [System.Xml.Serialization.XmlElement]
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo[] StatusErrorInfo { get; set; }
        public void Add(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.StatusErrorInfo p0) { StatusErrorInfo = global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.StandInArray.Append(StatusErrorInfo, p0); }
    }
    public class StatusErrorInfo
    {
        public StatusErrorInfo Clone() { var o = (StatusErrorInfo)MemberwiseClone(); return o; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.Fault Fault { get; set; }
        public string ProcessName { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ResultNS.Result Result { get; set; }
        public string StatusID { get; set; }
    }
    public class StatusInfo : global::DRADEVIO.OpenAPISDK.CommonLibrary.IF.DataModelsBase
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS.ErrorInfoList ErrorInfoList { get; set; }
        public string TotalStatus { get; set; }
        public new string XmlSerialize() { return base.XmlSerialize(); }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResultNS { }
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceFunctionInfoNS { }
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.JobInfoNS { }
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ProcessStatusNS { }
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.AuthTokenInfoNS { }
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.AddressBookCommonInfoNS { }
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.AddressAuthorityQueryResultNS { }
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DestinationInfoNS { }
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.AddressBasicInfoNS { }
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.AddressDetailInfoNS { }
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.AddressListNS { }
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.AddressNumberListNS { }
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.EnabledInfoNS { }
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.CommonPropertyInfoNS { }
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.PrintAttributeInfoNS { }
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.UserInfoNS { }
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Log { }
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ErrorInfoNS { }
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqLoginNS { }
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqLogoutNS { }
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqLogoutUserNS { }
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Configuration { }
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.comnCommon { }
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.MessageAuth.V4_10 { }
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifyCloseScreenResNS { }

