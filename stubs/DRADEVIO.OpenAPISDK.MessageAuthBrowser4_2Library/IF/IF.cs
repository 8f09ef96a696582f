// Stand-in for DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library: version MessageAuthBrowser4_2Library message data types (IF) the sequence layer converts to and from.
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.AddressInfoNS
{
    public class AddressInfo
    {
        public string IPAddress { get; set; }
        public string MacAddress { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.AppReqExtNotifyAuthenticateNS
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
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.AppReqExtNotifyAuthenticateNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.AppReqExtNotifyAuthenticateNS.AuthenticationDevice AuthenticationDevice { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.AppReqExtNotifyAuthenticateNS.AuthenticationState AuthenticationState { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.AppReqExtNotifyAuthenticateNS.Track Track { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.AppReqExtNotifyAuthenticateNS.User User { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.AnyParameterListNS.AnyParameterList AnyParameterList { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.AuthParameterListNS.AuthParameterList AuthParameterList { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.MessageNS.Message Message { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.UserDataInfoNS.UserDataInfo UserDataInfo { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.UserInformationNS.UserInformation UserInformation { get; set; }
        public string ConfirmConnectType { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.AppReqExtUserLogoutNS
{
    public class ApplicationRegistration
    {
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class AppReqExtUserLogout
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.AppReqExtUserLogoutNS.ApplicationRegistration ApplicationRegistration { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.CommonLibrarySettingNS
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
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.CommonLibrarySettingNS.CheckDataInfo CheckDataInfo { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.CommonLibrarySettingNS.LogInfo LogInfo { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DeviceCommunicationSettingNS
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
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DeviceCommunicationSettingNS.ImplementVersion ImplementVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DeviceCommunicationSettingNS.ProtocolVersion ProtocolVersion { get; set; }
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
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
    }
    public class DeviceCommunicationSetting
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DeviceCommunicationSettingNS.ReceiveSetting ReceiveSetting { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DeviceCommunicationSettingNS.SendSetting SendSetting { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DeviceCommunicationSettingNS.FunctionVersionSetting FunctionVersionSetting { get; set; }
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
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DeviceCommunicationSettingNS.OpenAPIAuthentication OpenAPIAuthentication { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DeviceCommunicationSettingNS.OpenAPIVersion OpenAPIVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DeviceCommunicationSettingNS.ProxySetting ProxySetting { get; set; }
        public int Port { get; set; }
        public int Timeout { get; set; }
        public string CertificateFile { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtNotifyCounterNS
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
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressCharge[] SpecialScanAddressCharge { get; set; }
    }
    public class SpecialPrintAddressCharge
    {
        public string Charge { get; set; }
        public string ID { get; set; }
    }
    public class ScanDocumentChargeList
    {
        [System.Xml.Serialization.XmlElement]
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtNotifyCounterNS.ScanDocumentCharge[] ScanDocumentCharge { get; set; }
    }
    public class Scan
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtNotifyCounterNS.DestinationList DestinationList { get; set; }
        public string DocumentCount { get; set; }
        public string FileSize { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtNotifyCounterNS.ScanDocumentChargeList ScanDocumentChargeList { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtNotifyCounterNS.SpecialScanAddressChargeList SpecialScanAddressChargeList { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.SpecialUserChargeNS.SpecialUserCharge SpecialUserCharge { get; set; }
        public string ID { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.ScanColorTypeAccountNS.ScanColorTypeAccount ScanColorTypeAccount { get; set; }
    }
    public class Print
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.DocumentChargeListNS.DocumentChargeList DocumentChargeList { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.FoldChargeNS.FoldCharge FoldCharge { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.ChargeInfoNS.ChargeInfo PunchCharge { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtNotifyCounterNS.SpecialPrintAddressCharge SpecialPrintAddressCharge { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.SpecialUserChargeNS.SpecialUserCharge SpecialUserCharge { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.StapleChargeNS.StapleCharge StapleCharge { get; set; }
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
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtNotifyCounterNS.FaxDocument[] FaxDocument { get; set; }
    }
    public class Fax
    {
        public string CommunicationCharge { get; set; }
        public string ConnectCharge { get; set; }
        public string DocumentCount { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtNotifyCounterNS.FaxDocumentChargeList FaxDocumentChargeList { get; set; }
        public string PhoneNumber { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.SpecialUserChargeNS.SpecialUserCharge SpecialUserCharge { get; set; }
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class DestinationList
    {
        [System.Xml.Serialization.XmlElement]
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtNotifyCounterNS.Destination[] Destination { get; set; }
    }
    public class Copy
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.DocumentChargeListNS.DocumentChargeList DocumentChargeList { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.FoldChargeNS.FoldCharge FoldCharge { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.ChargeInfoNS.ChargeInfo PunchCharge { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.SpecialUserChargeNS.SpecialUserCharge SpecialUserCharge { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.StapleChargeNS.StapleCharge StapleCharge { get; set; }
    }
    public class ApplicationRegistration
    {
        public string Node { get; set; }
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class Account
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtNotifyCounterNS.Copy Copy { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtNotifyCounterNS.Fax Fax { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtNotifyCounterNS.Print Print { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtNotifyCounterNS.Scan Scan { get; set; }
    }
    public class Destination
    {
        public string Address { get; set; }
    }
    public class DevReqExtNotifyCounter
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.AnyParameterListNS.AnyParameterList AnyParameterList { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.CounterNS.Counter Counter { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.ValueListListNS.ValueListList CacheCustomAuthSetting { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtNotifyCounterNS.Account Account { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtNotifyCounterNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtNotifyCounterNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtNotifyCounterNS.NotifyJobInfo NotifyJobInfo { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtNotifyCounterNS.Track Track { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtNotifyCounterNS.User User { get; set; }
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
    public class SpecialScanAddressCharge
    {
        public string Charge { get; set; }
        public string ID { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtNotifyLogoutNS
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
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtNotifyLogoutNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtNotifyLogoutNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtNotifyLogoutNS.User User { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtReturnCounterTicketNS
{
    public class User
    {
        public string ID { get; set; }
        public string Name { get; set; }
    }
    public class Rental
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.AccountLimitationNS.AccountLimitation AccountLimitation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.LimitationNS.Limitation BoxLimitation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.PrintLimitationNS.PrintLimitation PrintLimitation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.LimitationNS.Limitation GroupBoxLimitation { get; set; }
    }
    public class Remain
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.AccountLimitationNS.AccountLimitation AccountLimitation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.PrintLimitationNS.PrintLimitation PrintLimitation { get; set; }
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class CounterTicket
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtReturnCounterTicketNS.CacheCounter CacheCounter { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtReturnCounterTicketNS.Rental Rental { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtReturnCounterTicketNS.Remain Remain { get; set; }
    }
    public class CacheCounter
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.AccountLimitationNS.AccountLimitation AccountLimitation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.LimitationNS.Limitation BoxLimitation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.PrintLimitationNS.PrintLimitation PrintLimitation { get; set; }
    }
    public class ApplicationRegistration
    {
        public string Node { get; set; }
        public string ID { get; set; }
        public string No { get; set; }
    }
    public class DevReqExtReturnCounterTicket
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtReturnCounterTicketNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtReturnCounterTicketNS.CounterTicket CounterTicket { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtReturnCounterTicketNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtReturnCounterTicketNS.User User { get; set; }
        public string NotifyCounterID { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtSetDefaultApplicationNS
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
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.DefaultApplicationInfoNS.DefaultApplicationInfo DefaultApplicationInfo { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtSetDefaultApplicationNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtSetDefaultApplicationNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtSetDefaultApplicationNS.Track Track { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtSetDefaultApplicationNS.User User { get; set; }
        public string Langcode { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtSetMyPanelInfoNS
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
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.MyPanelInfoNS.MyPanelInfo MyPanelInfo { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtSetMyPanelInfoNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtSetMyPanelInfoNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevReqExtSetMyPanelInfoNS.User User { get; set; }
        public string Langcode { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevResExtGetDataNS
{
    public class MessageButton
    {
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevResExtNotifyCounterNS
{
    public class User
    {
        public string ID { get; set; }
    }
    public class DevResExtNotifyCounter
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.ResultNS.Result Result { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevResExtNotifyCounterNS.User User { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevResExtNotifyLogoutNS
{
    public class DevResExtNotifyLogout
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevResExtReturnCounterTicketNS
{
    public class User
    {
        public string ID { get; set; }
    }
    public class DevResExtReturnCounterTicket
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.ResultNS.Result Result { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevResExtReturnCounterTicketNS.User User { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevResExtSetDefaultApplicationNS
{
    public class DevResExtSetDefaultApplication
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.ResultNS.Result Result { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.MessageNS.Message Message { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevResExtSetMyPanelInfoNS
{
    public class DevResExtSetMyPanelInfo
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.ResultNS.Result Result { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevRptExtNotifyCloseScreenNS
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
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevRptExtNotifyCloseScreenNS.Screen Screen { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevRptExtNotifyCloseScreenNS.Source Source { get; set; }
        public string Type { get; set; }
    }
    public class DeviceInformation
    {
        public string DeviceID { get; set; }
    }
    public class CloseInfo
    {
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevRptExtNotifyCloseScreenNS.EventInfo EventInfo { get; set; }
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
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.Common.FunctionVersionNS.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevRptExtNotifyCloseScreenNS.ApplicationRegistration ApplicationRegistration { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevRptExtNotifyCloseScreenNS.CloseInfo CloseInfo { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevRptExtNotifyCloseScreenNS.DeviceInformation DeviceInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.DevRptExtNotifyCloseScreenNS.User User { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_2Library.IF.StatusInfoNS
{
    public class StatusErrorInfo
    {
    }
}
