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
    public class BoxProcessing
    {
        public string Type { get; set; }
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
        public static string CreateContentID(string p0) { throw new System.NotImplementedException(); }
    }
    public class Control
    {
        public string ID { get; set; }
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
    public class EmailAddress
    {
    }
    public enum ErrorCodeType { ApplicationError }
    public class Fault
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.detail detail { get; set; }
        public string faultcode { get; set; }
        public string faultstring { get; set; }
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
    public class MessageScreen : global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens.PanelScreen
    {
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
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.SslProtocolType SslProtocolType { get; set; }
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
        public string ID { get; set; }
        public string Type { get; set; }
    }
    public static class PanelConvert
    {
        public static global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.EventInfoNS.EventInfo ToEventInfo(global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens.ScreenEventInfo p0) { throw new System.NotImplementedException(); }
        public static global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens.ScreenEventInfo ToScreenEventInfo(object p0) { throw new System.NotImplementedException(); }
        public static global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueListList ToValueListList(global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens.InputControlValueCollection p0) { throw new System.NotImplementedException(); }
        public static global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens.InputControlValueCollection ToInputControlValueCollection(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ValueListListNS.ValueListList p0) { throw new System.NotImplementedException(); }
        public static global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.CustomValueNS.CustomValue ToCustomValue(global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens.PanelScreenValue p0) { throw new System.NotImplementedException(); }
        public static global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens.PanelScreenValue ToPanelScreenValue(object p0) { throw new System.NotImplementedException(); }
        public static global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetControlDataNS.SelectionData ToSelectionData(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.SelectionCollection p0) { throw new System.NotImplementedException(); }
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
    public class PanelDialogButtonCollection : System.Collections.ObjectModel.Collection<global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.PanelDialogButton>
    {
    }
    public static class PaperConverter
    {
        public static global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo ToMediaInfo(global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.PaperType p0) { throw new System.NotImplementedException(); }
        public static global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.PaperType ToPaperType(global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.MediaInfoNS.MediaInfo p0) { throw new System.NotImplementedException(); }
    }
    public class PaperTypeCollection : System.Collections.ObjectModel.Collection<global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.PaperType>
    {
    }
    public class PrintMap
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DocumentAccountListNS.DocumentAccountList DocumentAccountList { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FinishUpAccountNS.FinishUpAccount FinishUpAccount { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.GeneralDocumentAccountListNS.GeneralDocumentAccountList GeneralDocumentAccountList { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.SpecialAddressAccountListNS.SpecialAddressAccountList SpecialAddressAccountList { get; set; }
    }
    public class ProxySetting
    {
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
    public class SelectionCollection : System.Collections.ObjectModel.Collection<global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input.Selection>
    {
    }
    public class Source
    {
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
    public class TotalAccount
    {
        public string AccountLimit { get; set; }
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
    public class WelcomeNote
    {
        public global::DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.Texts[] Texts { get; set; }
        public bool Visible { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.Exceptions { }
