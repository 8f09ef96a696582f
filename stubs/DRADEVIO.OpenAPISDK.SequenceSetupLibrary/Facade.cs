// Stand-in for DRADEVIO.OpenAPISDK.SequenceSetupLibrary: setup sequence layer used by the KM setup jobs.
namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade
{
    public enum ApplicationAuthenticationType { Basic, Both }
    public class ApplicationProxy
    {
        public string BypassAddresses { get; set; }
        public bool UseProxy { get; set; }
    }
    public class AuthenticationBrowserApplicationInfo : global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.ApplicationSettingInfo
    {
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ApplicationProxy ApplicationProxy { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ApplicationProxy();
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.AuthenticationScreen AuthenticationScreen { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.AuthenticationScreen();
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.Browser Browser { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.Browser();
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.BrowserHardKey BrowserHardKey { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.BrowserHardKey();
        public bool CacheAuthenticationDeviceData { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.CounterLimit CounterLimit { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.CounterLimit();
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.CounterNotify CounterNotify { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.CounterNotify();
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.DefaultApplication DefaultApplication { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.DefaultApplication();
        public bool EnableAdminPrivilegeLoginUse { get; set; }
        public bool EnableAuthentication { get; set; }
        public bool EnableCacheFunction { get; set; }
        public bool EnableCounterNotify { get; set; }
        public bool EnableDefaultApplication { get; set; }
        public bool EnableFunctionLimit { get; set; }
        public bool EnableLogoutNotification { get; set; }
        public bool EnableMyPanel { get; set; }
        public bool EnableNetworkDeviceAuthentication { get; set; }
        public bool EnableSingleSignOn { get; set; }
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.FunctionVersion FunctionVersion { get; set; } = new global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.FunctionVersion();
        public string ID { get; set; }
        public string MfpNode { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.MyPanel MyPanel { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.MyPanel();
        public string Name { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ServerInfo PrimaryServer { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ServerInfo();
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ServerInfo SecondaryServer { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ServerInfo();
        public bool UseExtendedJavaScript { get; set; }
    }
    public class AuthenticationDeviceInfo
    {
        public string FirmwareVersion { get; set; }
        public bool Installed { get; set; }
        public string Manufacturer { get; set; }
        public string Product { get; set; }
        public string SerialNo { get; set; }
    }
    public class AuthenticationDeviceLoginInfo
    {
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.AuthenticationDeviceInfo AuthenticationDeviceInfo { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.AuthenticationDeviceInfo();
        public bool AutoLogoutLoginControl { get; set; }
        public bool LoginFromAuthDevice { get; set; }
    }
    public class AuthenticationDevices
    {
        private readonly System.Collections.Generic.List<global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input.AuthenticationDeviceSetting> m_Items = new System.Collections.Generic.List<global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input.AuthenticationDeviceSetting>();
        public void Add(global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input.AuthenticationDeviceSetting p0) { m_Items.Add(p0); }
    }
    public class AuthenticationScreen
    {
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.AuthenticationDevices AuthenticationDevices { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.AuthenticationDevices();
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.CustomButton CustomButton { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.CustomButton();
        public string ID { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.InputControls InputControls { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.InputControls();
        public global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input.LangCode LangCode { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.LinkButton LinkButton { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.LinkButton();
        public string Message { get; set; }
        public string Title { get; set; }
    }
    public class BoxLimitInfo
    {
        public bool Enabled { get; set; }
        public int Rental { get; set; }
    }
    public class Browser
    {
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.CookieType Cookie { get; set; }
        public bool DisplayStatusBar { get; set; }
        public bool EnableLocalAccess { get; set; }
        public bool EnablePrimaryLocalAccess { get; set; }
        public bool EnableSecondaryLocalAccess { get; set; }
        public string FolderID { get; set; }
        public string LocalContents { get; set; }
        public string PrimaryLocalContents { get; set; }
        public string SecondaryLocalContents { get; set; }
        public int TimeOut { get; set; }
    }
    public class BrowserCertificate
    {
        public object CertificateID { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.SubjectDN SubjectDN { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.SubjectDN();
    }
    public class BrowserCertificateCollection : System.Collections.ObjectModel.Collection<global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.BrowserCertificate>
    {
    }
    public class BrowserHardKey
    {
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.BrowserHardKeyOperationType Box { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.BrowserHardKeyOperationType Copy { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.BrowserHardKeyOperationType EnlargeDisplay { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.BrowserHardKeyOperationType FaxScan { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.BrowserHardKeyOperationType Guide { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.BrowserHardKeyOperationType Interrupt { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.BrowserHardKeyOperationType Preview { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.BrowserHardKeyOperationType Program { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.BrowserHardKeyOperationType[] Registration { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.BrowserHardKeyOperationType[4];
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.BrowserHardKeyOperationType Start { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.BrowserHardKeyOperationType Stop { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.BrowserHardKeyOperationType Universal { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.BrowserHardKeyOperationType VoiceGuide { get; set; }
    }
    public enum BrowserHardKeyOperationType { Manual, Use, NOT_WORK, OperationEnabled }
    public class CacheFunctionSetting
    {
        public int CacheInfoValidatePeriod { get; set; }
        public bool CacheInfoValidateSetting { get; set; }
        public int ConnectionRetryIntervalTime { get; set; }
        public bool Enable { get; set; }
        public bool EnableConnectionRetryInterval { get; set; }
        public bool OverwriteUserInformation { get; set; }
    }
    public class CertificateType
    {
        public static string ApplicationCertificate { get; set; }
        public static string ServerAndCa { get; set; }
    }
    public class ChargeLimitInfo
    {
        public bool Enabled { get; set; }
        public decimal Rental { get; set; }
    }
    public class ClientProtocol
    {
        public string CertificateFile { get; set; }
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.FunctionVersion FunctionVersion { get; set; } = new global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.FunctionVersion();
    }
    public enum CookieType { CookieInformationRequestEnabled, None, ALL, Deletable }
    public class CounterLimit
    {
        public bool AutoDeleteOverflowJobs { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.CreditLimit CreditLimit { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.CreditLimit();
        public int JobExpiryTime { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input.LimitType LimitType { get; set; }
    }
    public class CounterNotify
    {
        public global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input.CounterNotifyTimingType NotifyTiming { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input.SpecialUserCounterNotificationType SpecialUserCounterNotification { get; set; }
    }
    public class CreditLimit
    {
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.DisplayBalance DisplayBalance { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.DisplayBalance();
    }
    public class CustomButton
    {
        public bool Enable { get; set; }
    }
    public class DefaultApplication
    {
        public bool AllowUserEdit { get; set; }
    }
    public class DeleteApplicationRequest
    {
        public int ApplicationNo { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol ClientProtocol { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol();
        public bool HasNackError { get; set; }
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError NackError { get; set; }
        public string Send(string p0, string p1) { HasNackError = true; NackError = new global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError { ErrorCode = "NotConnected", Description = "Not connected to the device." }; return default; }
    }
    public class DeleteBrowserCertificateRequest
    {
        public uint CertificateID { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol ClientProtocol { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol();
        public bool HasNackError { get; set; }
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError NackError { get; set; }
        public void Send(string p0, string p1) { HasNackError = true; NackError = new global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError { ErrorCode = "NotConnected", Description = "Not connected to the device." }; }
    }
    public class DeleteIconRequest
    {
        public string ApplicationID { get; set; }
        public int ApplicationNo { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol ClientProtocol { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol();
        public bool HasNackError { get; set; }
        public string IconType { get; set; }
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError NackError { get; set; }
        public bool Send(object p0, object p1) { HasNackError = true; NackError = new global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError { ErrorCode = "NotConnected", Description = "Not connected to the device." }; return default; }
    }
    public class DisplayBalance
    {
        public global::DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input.DisplayBalanceType DisplayBalanceType { get; set; }
        public bool Enable { get; set; }
    }
    public class ErrorInfomation
    {
        public string ErrorMessage { get; set; }
        public string ErrorResource { get; set; }
    }
    public class FunctionLimitationSetting
    {
        public bool AllowAddressManualInput { get; set; }
        public bool AllowAddressManualInputFax { get; set; }
        public bool AllowBox { get; set; }
        public bool AllowColorPrint { get; set; }
        public bool AllowColorSend { get; set; }
        public bool AllowCopy { get; set; }
        public bool AllowFax { get; set; }
        public bool AllowMobileReception { get; set; }
        public bool AllowMonochromePrint { get; set; }
        public bool AllowPrint { get; set; }
        public bool AllowPrintSend { get; set; }
        public bool AllowPublicUserColorPrint { get; set; }
        public bool AllowScan { get; set; }
        public bool AllowScanToUsb { get; set; }
        public bool AllowWebBrowser { get; set; }
    }
    public class GeneralBrowserApplicationInfo : global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.ApplicationSettingInfo
    {
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ApplicationProxy ApplicationProxy { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ApplicationProxy();
        public string AppNode { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.AuthenticationDeviceLoginInfo AuthenticationDeviceLoginInfo { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.AuthenticationDeviceLoginInfo();
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ApplicationAuthenticationType AuthenticationType { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.Browser Browser { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.Browser();
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.BrowserHardKey BrowserHardKey { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.BrowserHardKey();
        public bool EnableJobNotify { get; set; }
        public bool EnablePullPrintJob { get; set; }
        public bool EnableScanJob { get; set; }
        public bool EnableSingleSignOn { get; set; }
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.FunctionVersion FunctionVersion { get; set; } = new global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.FunctionVersion();
        public string ID { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ServerInfo JobNotifyServer { get; set; }
        public string MfpNode { get; set; }
        public string Name { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ServerInfo PrimaryServer { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ServerInfo();
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ServerInfo SecondaryServer { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ServerInfo();
        public bool WithRelayServerAuthentication { get; set; }
    }
    public class GetBrowserCertificateInfosRequest
    {
        public string CertificateType { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol ClientProtocol { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol();
        public bool HasNackError { get; set; }
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError NackError { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.BrowserCertificateCollection Send(string p0, string p1) { HasNackError = true; NackError = new global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError { ErrorCode = "NotConnected", Description = "Not connected to the device." }; return default; }
    }
    public class HttpResultInfo
    {
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ErrorInfomation ErrorInfomation { get; set; }
        public bool TotalStatus { get; set; }
    }
    public class IconType
    {
        public static string ListIcon { get; set; }
        public static string LogoIcon { get; set; }
    }
    public class InputControls
    {
        private readonly System.Collections.Generic.List<object> m_Items = new System.Collections.Generic.List<object>();
        public void Add(object p0) { m_Items.Add(p0); }
    }
    public class LinkButton
    {
        public bool Enable { get; set; }
        public string ID { get; set; }
        public string Name { get; set; }
        public string NextScreenID { get; set; }
    }
    public class LoginAdminRequest
    {
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol ClientProtocol { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol();
        public bool HasNackError { get; set; }
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError NackError { get; set; }
        public bool Send(object p0, string p1) { HasNackError = true; NackError = new global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError { ErrorCode = "NotConnected", Description = "Not connected to the device." }; return default; }
    }
    public class LogoutAdminRequest
    {
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol ClientProtocol { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol();
        public bool HasNackError { get; set; }
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError NackError { get; set; }
        public bool Send(object p0) { HasNackError = true; NackError = new global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError { ErrorCode = "NotConnected", Description = "Not connected to the device." }; return default; }
    }
    public class MyPanel
    {
        public bool AllowProgramMemoryShortcutEdit { get; set; }
        public bool AllowUserEdit { get; set; }
    }
    public class PullPrintBrowserApplicationInfo : global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.ApplicationSettingInfo
    {
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.Browser Browser { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.Browser();
        public string ID { get; set; }
        public string Name { get; set; }
    }
    public class ServerDownCounterLimitationSettingInfo
    {
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ChargeLimitInfo Charge { get; set; }
        public bool Enable { get; set; }
        public bool OverwriteUserInformation { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.BoxLimitInfo UserBox { get; set; }
    }
    public class SetApplicationButtonNameRequest
    {
        public string ButtonName { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol ClientProtocol { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol();
        public bool HasNackError { get; set; }
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError NackError { get; set; }
        public bool Send(string p0, string p1) { HasNackError = true; NackError = new global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError { ErrorCode = "NotConnected", Description = "Not connected to the device." }; return default; }
    }
    public class SetApplicationListIconRequest
    {
        public string ApplicationID { get; set; }
        public int ApplicationNo { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol ClientProtocol { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol();
        public bool HasNackError { get; set; }
        public string IconType { get; set; }
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError NackError { get; set; }
        public bool Send(object p0, object p1, string p2) { HasNackError = true; NackError = new global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError { ErrorCode = "NotConnected", Description = "Not connected to the device." }; return default; }
    }
    public class SetApplicationLogoIconRequest
    {
        public string ApplicationID { get; set; }
        public int ApplicationNo { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol ClientProtocol { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol();
        public bool HasNackError { get; set; }
        public string IconType { get; set; }
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError NackError { get; set; }
        public bool Send(string p0, string p1, string p2) { HasNackError = true; NackError = new global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError { ErrorCode = "NotConnected", Description = "Not connected to the device." }; return default; }
    }
    public class SetApplicationRequest
    {
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.ApplicationSettingInfo Application { get; set; }
        public bool AutoNumbering { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol ClientProtocol { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol();
        public bool HasNackError { get; set; }
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError NackError { get; set; }
        public int Send(string p0, string p1, string p2, ref string p3) { HasNackError = true; NackError = new global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError { ErrorCode = "NotConnected", Description = "Not connected to the device." }; return default; }
        public int Send(string p0, string p1, string p2) { HasNackError = true; NackError = new global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError { ErrorCode = "NotConnected", Description = "Not connected to the device." }; return default; }
    }
    public class SetBrowserCertificateRequest
    {
        public string CertificateType { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol ClientProtocol { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol();
        public bool HasNackError { get; set; }
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError NackError { get; set; }
        public string Password { get; set; }
        public int Send(string p0, string p1, object p2) { HasNackError = true; NackError = new global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError { ErrorCode = "NotConnected", Description = "Not connected to the device." }; return default; }
    }
    public class SetCacheFunctionSettingRequest
    {
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.CacheFunctionSetting CacheFunctionSetting { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.CacheFunctionSetting();
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol ClientProtocol { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol();
        public bool HasNackError { get; set; }
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError NackError { get; set; }
        public bool Send(string p0, string p1) { HasNackError = true; NackError = new global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError { ErrorCode = "NotConnected", Description = "Not connected to the device." }; return default; }
    }
    public class SetChargeConfigurationSettingRequest
    {
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol ClientProtocol { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol();
        public bool HasNackError { get; set; }
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError NackError { get; set; }
        private object m_Setting;
        public void Parse(global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqSetAccountMapConfigurationNS.ReqSetAccountMapConfiguration p0) { m_Setting = p0; }
        public bool Send(string p0, string p1) { HasNackError = true; NackError = new global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError { ErrorCode = "NotConnected", Description = "Not connected to the device." }; return default; }
    }
    public class SetFunctionLimitationSettingRequest
    {
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol ClientProtocol { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol();
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.FunctionLimitationSetting FunctionLimitationSetting { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.FunctionLimitationSetting();
        public bool HasNackError { get; set; }
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError NackError { get; set; }
        public bool Send(string p0, string p1) { HasNackError = true; NackError = new global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError { ErrorCode = "NotConnected", Description = "Not connected to the device." }; return default; }
    }
    public class SetLogoutSettingRequest
    {
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol ClientProtocol { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol();
        public bool HasNackError { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.LogoutSetting LogoutSetting { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.LogoutSetting();
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError NackError { get; set; }
        public bool Send(string p0, string p1) { HasNackError = true; NackError = new global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError { ErrorCode = "NotConnected", Description = "Not connected to the device." }; return default; }
    }
    public class SetPrintWithoutAuthSettingRequest
    {
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol ClientProtocol { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol();
        public bool HasNackError { get; set; }
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError NackError { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.PrintWithoutAuthSetting PrintWithoutAuthSetting { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.PrintWithoutAuthSetting();
        public bool Send(string p0, string p1) { HasNackError = true; NackError = new global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError { ErrorCode = "NotConnected", Description = "Not connected to the device." }; return default; }
    }
    public class SetServerDownCounterLimitSettingRequest
    {
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol ClientProtocol { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol();
        public bool HasNackError { get; set; }
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError NackError { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ServerDownCounterLimitationSettingInfo ServerDownCounterLimitationSettingInfo { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ServerDownCounterLimitationSettingInfo();
        public bool Send(string p0, string p1) { HasNackError = true; NackError = new global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError { ErrorCode = "NotConnected", Description = "Not connected to the device." }; return default; }
    }
    public class SetSpecialUserChargeSettingRequest
    {
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol ClientProtocol { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol();
        public bool HasNackError { get; set; }
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError NackError { get; set; }
        private object m_Setting;
        public void Parse(object p0) { m_Setting = p0; }
        public bool Send(string p0, string p1) { HasNackError = true; NackError = new global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError { ErrorCode = "NotConnected", Description = "Not connected to the device." }; return default; }
    }
    public class SubjectDN
    {
        public string CommonName { get; set; }
        public string OrganizationalUnit { get; set; }
    }
}
namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade
{
    public class ServerInfo
    {
        public string Address { get; set; }
        public int PortNo { get; set; }
        public int TimeOut { get; set; }
        public bool Ssl { get; set; }
    }
    public class LogoutSetting
    {
        public bool DisplayConfirmationScreen { get; set; }
    }
    public class PrintWithoutAuthSetting
    {
        public bool Allow { get; set; }
        public bool AllowColorLimitation { get; set; }
    }
}
