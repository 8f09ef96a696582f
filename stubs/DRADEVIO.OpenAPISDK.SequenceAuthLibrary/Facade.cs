// Stand-in for DRADEVIO.OpenAPISDK.SequenceAuthLibrary: authentication sequence layer pieces the part lacks (IF data types, converters' helpers, bases).
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    public class Account
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Copy Copy { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Fax Fax { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Print Print { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Scan Scan { get; set; }
    }
    public class ApplicationRegistration
    {
        public string ID { get; set; }
        public string No { get; set; }
        public string Node { get; set; }
    }
    public class AttributeInfoExistenceResult
    {
        public string BoxInformation { get; set; }
        public string CacheInformation { get; set; }
        public string ID { get; set; }
    }
    public class AuthenticationDevice
    {
        public string FwVersion { get; set; }
        public string Manufacturer { get; set; }
        public string Product { get; set; }
        public string SerialNum { get; set; }
    }
    public class AuthenticationInformation
    {
        public string AuthSetting { get; set; }
        public string BoxAdmin { get; set; }
        public string PublicInfo { get; set; }
        public string PublicSetting { get; set; }
    }
    public class AuthenticationState
    {
        public string RegistPanelMessage { get; set; }
        public string SimpleRegistType { get; set; }
        public string State { get; set; }
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.TouchAndPrint TouchAndPrint { get; set; }
    }
    public class BoxProcessing
    {
    }
    public class CloseInfo
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.EventInfo EventInfo { get; set; }
        public string Reason { get; set; }
    }
    public class Color
    {
        public string Entry { get; set; }
        public string Limit { get; set; }
    }
    public class ColorPrintDetail
    {
        public string CopyDetail { get; set; }
        public string PrintDetail { get; set; }
        public string PrintSendDetail { get; set; }
    }
    public class ColorSendDetail
    {
        public string FaxDetail { get; set; }
        public string ScanDetail { get; set; }
    }
    public enum ConfirmType { Device, LoginStatus }
    public static class ContentIDCreater
    {
        public static object CreateContentID(string p0) { throw new System.NotImplementedException(); }
    }
    public class Control
    {
        public string ID { get; set; }
    }
    public class Copy
    {
    }
    public class CounterTicket
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.Remain Remain { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.Rental Rental { get; set; }
    }
    public class DefaultApplicationRegistration
    {
        public string Name { get; set; }
    }
    public class Destination
    {
        public string Address { get; set; }
    }
    public class detail
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ResultNS.Result Result { get; set; }
    }
    public class DevReportEventArgs : System.EventArgs
    {
        public DevReportEventArgs(string p0, string p1, global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.FunctionVersion p2) { }
        public DevReportEventArgs() { }
    }
    public class DevRequestEventArgs : System.EventArgs
    {
        public DevRequestEventArgs(string p0, string p1, global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.FunctionVersion p2) { }
        public DevRequestEventArgs() { }
        public string IPAddress { get; set; }
    }
    public class DocumentAccount
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ColorTypeAccountNS.ColorTypeAccount ColorTypeAccount { get; set; }
        public string ID { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoListNS.MediaInfoList MediaInfoList { get; set; }
    }
    public class Email
    {
    }
    public class EmailAddress
    {
    }
    public enum ErrorCodeType { ApplicationError }
    public class EventInfo
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.Screen Screen { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.Source Source { get; set; }
        public string Type { get; set; }
    }
    public class ExecutionUser
    {
        public string ID { get; set; }
    }
    public class ExtUserAttributeInfo
    {
    }
    public class Fault
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.detail detail { get; set; }
        public object faultcode { get; set; }
        public object faultstring { get; set; }
    }
    public class Fax
    {
    }
    public class FaxDocumentAccountList
    {
    }
    public class FaxMap
    {
        public string CommunicationAccount { get; set; }
        public string ConnectAccount { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccountList FaxDocumentAccountList { get; set; }
    }
    public class FaxMapList
    {
        public string ArraySize { get; set; }
        public string FaxMap { get; set; }
        public void Add(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxMap p0) { throw new System.NotImplementedException(); }
    }
    public class GeneralDocumentAccount
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ColorTypeAccountNS.ColorTypeAccount ColorTypeAccount { get; set; }
        public string ID { get; set; }
    }
    public class HomeDirectories
    {
    }
    public class IAppRequest
    {
    }
    public class IDevReport
    {
    }
    public class IDevRequest
    {
    }
    public class IDevResponse
    {
    }
    public class InputControlValue
    {
        public InputControlValue(object p0, object p1) { }
        public InputControlValue() { }
        public string ControlID { get; set; }
        public bool IsStaticMultipleSelection { get; set; }
        public string Value { get; set; }
        public object GetValueStringArray() { throw new System.NotImplementedException(); }
    }
    public class IOpenAPIClient
    {
    }
    public class LargeUser
    {
        public string ID { get; set; }
    }
    public class MessageScreen
    {
    }
    public class Monochrome
    {
        public string Entry { get; set; }
        public string Limit { get; set; }
    }
    public class MyPanelInfo
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MyPanelInfoNS.MyPanelInfo ToMyPanelInfo() { throw new System.NotImplementedException(); }
        public void Parse(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MyPanelInfoNS.MyPanelInfo p0) { throw new System.NotImplementedException(); }
    }
    public class NotifyJobInfo
    {
        public string ContinueStatus { get; set; }
        public string ErrorStatus { get; set; }
        public string JobID { get; set; }
        public string Type { get; set; }
    }
    public class ObtainCondition
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.Control Control { get; set; }
        public string Keyword { get; set; }
        public string Length { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.Screen Screen { get; set; }
        public string Start { get; set; }
    }
    public class OpenAPIAuthentication
    {
        public string Password { get; set; }
        public string UserName { get; set; }
    }
    public class OpenAPIAuthenticationSetting
    {
        public string LoginName { get; set; }
        public string Password { get; set; }
    }
    public class OpenAPIClientProtocol
    {
        public string CertificateFile { get; set; }
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.FunctionVersion FunctionVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.OpenAPIAuthenticationSetting OpenAPIAuthentication { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.OpenAPIVersionSetting OpenAPIVersion { get; set; }
        public int Port { get; set; }
        public global::System.Net.NetworkCredential ProxyCredentials { get; set; }
        public global::System.Uri ProxyUri { get; set; }
        public int RequestTimeout { get; set; }
        public bool Ssl { get; set; }
        public string SslProtocolType { get; set; }
        public bool UseDeviceDescription { get; set; }
    }
    public class OpenAPIVersion
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS.ImplementVersion ImplementVersion { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS.ProtocolVersion ProtocolVersion { get; set; }
    }
    public class OpenAPIVersionSetting
    {
        public int Major { get; set; }
        public int Minor { get; set; }
    }
    public class OptionalMessageInfo
    {
    }
    public class OutputLimitation
    {
        public string ColorPrint { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.ColorPrintDetail ColorPrintDetail { get; set; }
        public string ColorSend { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.ColorSendDetail ColorSendDetail { get; set; }
        public string MonochromePrint { get; set; }
    }
    public static class PanelConvert
    {
        public static object ToEventInfo(global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens.ScreenEventInfo p0) { throw new System.NotImplementedException(); }
        public static global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens.ScreenEventInfo ToScreenEventInfo(object p0) { throw new System.NotImplementedException(); }
        public static object ToValueListList(global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens.InputControlValueCollection p0) { throw new System.NotImplementedException(); }
        public static global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens.InputControlValueCollection ToInputControlValueCollection(object p0) { throw new System.NotImplementedException(); }
        public static object ToCustomValue(global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens.PanelScreenValue p0) { throw new System.NotImplementedException(); }
        public static global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens.PanelScreenValue ToPanelScreenValue(object p0) { throw new System.NotImplementedException(); }
        public static object ToSelectionData(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.SelectionCollection p0) { throw new System.NotImplementedException(); }
        public static object ToControl(global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input.InputControl p0) { throw new System.NotImplementedException(); }
        public static object ToInputControl(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control p0) { throw new System.NotImplementedException(); }
        public static global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ScreenNS.Screen ToScreen(object p0) { throw new System.NotImplementedException(); }
        public static global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens.PanelScreen ToPanelScreen(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ScreenNS.Screen p0) { throw new System.NotImplementedException(); }
    }
    public class PanelDialogButton
    {
        public PanelDialogButton(object p0, object p1) { }
        public PanelDialogButton() { }
        public string ID { get; set; }
        public string Name { get; set; }
    }
    public class PanelDialogButtonCollection
    {
        public int Count { get; set; }
        public void Add(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.PanelDialogButton p0) { throw new System.NotImplementedException(); }
    }
    public static class PaperConverter
    {
        public static object ToMediaInfo(global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.PaperType p0) { throw new System.NotImplementedException(); }
        public static global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.PaperType ToPaperType(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo p0) { throw new System.NotImplementedException(); }
    }
    public class PaperTypeCollection
    {
        public int Count { get; set; }
        public void Add(object p0) { throw new System.NotImplementedException(); }
    }
    public class Print
    {
    }
    public class PrintMap
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccountList DocumentAccountList { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FinishUpAccountNS.FinishUpAccount FinishUpAccount { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccountList GeneralDocumentAccountList { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccountList SpecialAddressAccountList { get; set; }
    }
    public class PrivilegeSetting
    {
        public string Admin { get; set; }
        public string BoxAdmin { get; set; }
    }
    public class ProcessResultInfo
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.UserInformationNS.UserInformation[] UserInformation { get; set; }
        public void Add(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS.UserInformation p0) { throw new System.NotImplementedException(); }
    }
    public class ProxySetting
    {
    }
    public class ReferenceLevel
    {
        public string Level { get; set; }
    }
    public class RelayAuthenticationServerInfo
    {
        public string ServerName { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.AuthenticationServerType ServerType { get; set; }
    }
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
    public class ReqestCounterInfo
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.Color Color { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.Monochrome Monochrome { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.Total Total { get; set; }
        public string Type { get; set; }
    }
    public class RequestAccountInfo
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.TotalAccount TotalAccount { get; set; }
    }
    public class Scan
    {
    }
    public class ScanDocumentAccount
    {
        public string ID { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ScanColorTypeAccountNS.ScanColorTypeAccount ScanColorTypeAccount { get; set; }
    }
    public class ScanDocumentAccountList
    {
        public string ArraySize { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.ScanDocumentAccount[] ScanDocumentAccount { get; set; }
        public void Add(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.ScanDocumentAccount p0) { throw new System.NotImplementedException(); }
    }
    public class ScanMap
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.ScanDocumentAccountList ScanDocumentAccountList { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccountList SpecialAddressAccountList { get; set; }
    }
    public class Screen
    {
        public string ID { get; set; }
        public string Type { get; set; }
    }
    public class SelectionCollection
    {
        public int Count { get; set; }
        public void Clear() { throw new System.NotImplementedException(); }
        public void Add(global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input.Selection p0) { throw new System.NotImplementedException(); }
    }
    public class SendSetting
    {
        public string CertificateFile { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.OpenAPIAuthentication OpenAPIAuthentication { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.OpenAPIVersion OpenAPIVersion { get; set; }
        public int Port { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS.ProxySetting ProxySetting { get; set; }
        public bool Ssl { get; set; }
        public string SslProtocolType { get; set; }
        public int Timeout { get; set; }
        public bool IsNotNull() { throw new System.NotImplementedException(); }
    }
    public class Source
    {
        public string ID { get; set; }
    }
    public class SpecialAddressAccount
    {
        public string Account { get; set; }
        public string ID { get; set; }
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
    public class StatusErrorInfo
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.Fault Fault { get; set; }
        public string ProcessName { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ResultNS.Result Result { get; set; }
        public string StatusID { get; set; }
    }
    public class Texts
    {
    }
    public class Total
    {
        public string Entry { get; set; }
        public string Limit { get; set; }
    }
    public class TotalAccount
    {
        public string AccountLimit { get; set; }
    }
    public class Track
    {
        public string ID { get; set; }
        public string Name { get; set; }
    }
    public class UserCardInfo
    {
        public UserCardInfo(object p0, object p1, object p2, object p3, object p4, object p5) { }
        public UserCardInfo() { }
        public string CompanyName { get; set; }
        public string DivisionName { get; set; }
        public string EmployeeId { get; set; }
        public string MailAddress { get; set; }
        public string PhoneNumber { get; set; }
        public string UserName { get; set; }
    }
    public class UserInfo
    {
        public global::System.Net.Mail.MailAddress EmailAddress { get; set; }
        public string HelloMessage { get; set; }
        public string ScanToHomeDirectory { get; set; }
        public string SMBAccessID { get; set; }
        public string SMBPassword { get; set; }
        public string TrackID { get; set; }
        public string TrackName { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.UserAuthorityType UserAuthorityType { get; set; }
        public string UserID { get; set; }
        public string UserName { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.WelcomeNote WelcomeNote { get; set; }
    }
    public class ValueList
    {
        public object ID { get; set; }
        public object Value { get; set; }
        public void Add(object p0) { throw new System.NotImplementedException(); }
    }
    public class WelcomeNote
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.Texts[] Texts { get; set; }
        public bool Visible { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.Exceptions { }
