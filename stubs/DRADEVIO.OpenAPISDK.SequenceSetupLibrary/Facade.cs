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
        public static string ApplicationCertificate { get; set; } = "ApplicationCertificate";
        public static string ServerAndCa { get; set; } = "ServerAndCa";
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
        // The device's port, SSL and timeout start from the process-wide client defaults.
        public int Port { get; set; } = global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.SDKServicePointManager.Client.Port;
        public bool Ssl { get; set; } = global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.SDKServicePointManager.Client.Ssl;
        public int RequestTimeout { get; set; } = global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.SDKServicePointManager.Client.RequestTimeout;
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
        public string Send(string p0, string p1)
        {
            global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS.AppResExtDeleteApplication response;
            NackError = SetupConnection.SendAsAdmin(p0, p1, ClientProtocol, new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS.AppReqExtDeleteApplication { ApplicationRegistration = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS.ApplicationRegistration { No = ApplicationNo } }, out response);
            HasNackError = NackError != null;
            if (HasNackError)
            {
                return null;
            }
            // The device names the application it removed; an answer without it still confirms the number sent.
            return response.ApplicationRegistration != null && !string.IsNullOrEmpty(response.ApplicationRegistration.ID) ? response.ApplicationRegistration.ID : ApplicationNo.ToString();
        }
    }
    public class DeleteBrowserCertificateRequest
    {
        public uint CertificateID { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol ClientProtocol { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol();
        public bool HasNackError { get; set; }
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError NackError { get; set; }
        public void Send(string p0, string p1)
        {
            global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS.AppResExtDeleteBrowserCertificate response;
            NackError = SetupConnection.SendAsAdmin(p0, p1, ClientProtocol, new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS.AppReqExtDeleteBrowserCertificate { CertificateID = CertificateID }, out response);
            HasNackError = NackError != null;
        }
    }
    public class DeleteIconRequest
    {
        public string ApplicationID { get; set; }
        public int ApplicationNo { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol ClientProtocol { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol();
        public bool HasNackError { get; set; }
        public string IconType { get; set; }
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError NackError { get; set; }
        public bool Send(object p0, object p1)
        {
            global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS.AppResExtDeleteIcon response;
            NackError = SetupConnection.SendAsAdmin(System.Convert.ToString(p0), System.Convert.ToString(p1), ClientProtocol, new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS.AppReqExtDeleteIcon { ApplicationRegistration = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS.ApplicationRegistration { ID = ApplicationID, No = ApplicationNo }, IconType = IconType }, out response);
            HasNackError = NackError != null;
            return !HasNackError;
        }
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
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.BrowserCertificateCollection Send(string p0, string p1)
        {
            global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS.AppResExtGetBrowserCertificateInfos response;
            NackError = SetupConnection.SendAsAdmin(p0, p1, ClientProtocol, new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS.AppReqExtGetBrowserCertificateInfos { CertificateType = CertificateType }, out response);
            HasNackError = NackError != null;
            if (HasNackError)
            {
                return null;
            }
            global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.BrowserCertificateCollection certificates = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.BrowserCertificateCollection();
            foreach (global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS.CertificateInfo info in response.CertificateInfoList ?? new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS.CertificateInfo[0])
            {
                certificates.Add(new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.BrowserCertificate { CertificateID = info.CertificateID, SubjectDN = info.SubjectDN ?? new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.SubjectDN() });
            }
            return certificates;
        }
    }
    public class HttpResultInfo
    {
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ErrorInfomation ErrorInfomation { get; set; }
        public bool TotalStatus { get; set; }
    }
    public class IconType
    {
        public static string ListIcon { get; set; } = "ListIcon";
        public static string LogoIcon { get; set; } = "LogoIcon";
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
        public bool Send(object p0, string p1)
        {
            NackError = SetupConnection.LoginAdmin(System.Convert.ToString(p0), ClientProtocol, p1);
            HasNackError = NackError != null;
            return !HasNackError;
        }
    }
    public class LogoutAdminRequest
    {
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol ClientProtocol { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol();
        public bool HasNackError { get; set; }
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError NackError { get; set; }
        public bool Send(object p0)
        {
            NackError = SetupConnection.LogoutAdmin(System.Convert.ToString(p0), ClientProtocol);
            HasNackError = NackError != null;
            return !HasNackError;
        }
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
        public bool Send(string p0, string p1)
        {
            global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS.AppResExtSetApplicationButtonName response;
            NackError = SetupConnection.SendAsAdmin(p0, p1, ClientProtocol, new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS.AppReqExtSetApplicationButtonName { ButtonName = ButtonName }, out response);
            HasNackError = NackError != null;
            return !HasNackError;
        }
    }
    public class SetApplicationListIconRequest
    {
        public string ApplicationID { get; set; }
        public int ApplicationNo { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol ClientProtocol { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol();
        public bool HasNackError { get; set; }
        public string IconType { get; set; }
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError NackError { get; set; }
        public bool Send(object p0, object p1, string p2)
        {
            global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS.AppResExtSetApplicationIcon response;
            NackError = SetupConnection.SendAsAdmin(System.Convert.ToString(p0), System.Convert.ToString(p1), ClientProtocol, new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS.AppReqExtSetApplicationIcon { ApplicationRegistration = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS.ApplicationRegistration { ID = ApplicationID, No = ApplicationNo }, IconType = IconType ?? global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.IconType.ListIcon, Icon = SetupConnection.Content(p2) }, out response);
            HasNackError = NackError != null;
            return !HasNackError;
        }
    }
    public class SetApplicationLogoIconRequest
    {
        public string ApplicationID { get; set; }
        public int ApplicationNo { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol ClientProtocol { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol();
        public bool HasNackError { get; set; }
        public string IconType { get; set; }
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError NackError { get; set; }
        public bool Send(string p0, string p1, string p2)
        {
            global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS.AppResExtSetApplicationIcon response;
            NackError = SetupConnection.SendAsAdmin(p0, p1, ClientProtocol, new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS.AppReqExtSetApplicationIcon { ApplicationRegistration = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS.ApplicationRegistration { ID = ApplicationID, No = ApplicationNo }, IconType = IconType ?? global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.IconType.LogoIcon, Icon = SetupConnection.Content(p2) }, out response);
            HasNackError = NackError != null;
            return !HasNackError;
        }
    }
    public class SetApplicationRequest
    {
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.ApplicationSettingInfo Application { get; set; }
        public bool AutoNumbering { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol ClientProtocol { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol();
        public bool HasNackError { get; set; }
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError NackError { get; set; }
        public int Send(string p0, string p1, string p2, ref string p3)
        {
            global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS.AppResExtSetApplication response;
            int no = Send(p0, p1, p2, out response);
            if (response != null && !HasNackError)
            {
                p3 = response.RemainingContentAreaSize;
            }
            return no;
        }
        public int Send(string p0, string p1, string p2)
        {
            global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS.AppResExtSetApplication response;
            return Send(p0, p1, p2, out response);
        }
        private int Send(string p0, string p1, string p2, out global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS.AppResExtSetApplication response)
        {
            NackError = SetupConnection.SendAsAdmin(p0, p1, ClientProtocol, new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS.AppReqExtSetApplication { Application = SetupConnection.Element(Application), AutoNumbering = AutoNumbering, SolutionKey = p2 }, out response);
            HasNackError = NackError != null;
            return HasNackError || response.ApplicationRegistration == null ? 0 : response.ApplicationRegistration.No;
        }
    }
    public class SetBrowserCertificateRequest
    {
        public string CertificateType { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol ClientProtocol { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol();
        public bool HasNackError { get; set; }
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError NackError { get; set; }
        public string Password { get; set; }
        public int Send(string p0, string p1, object p2)
        {
            global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS.AppResExtSetBrowserCertificate response;
            NackError = SetupConnection.SendAsAdmin(p0, p1, ClientProtocol, new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS.AppReqExtSetBrowserCertificate { CertificateType = CertificateType, Password = Password, Certificate = SetupConnection.Content(p2) }, out response);
            HasNackError = NackError != null;
            return HasNackError ? 0 : (int)response.CertificateID;
        }
    }
    public class SetCacheFunctionSettingRequest
    {
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.CacheFunctionSetting CacheFunctionSetting { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.CacheFunctionSetting();
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol ClientProtocol { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol();
        public bool HasNackError { get; set; }
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError NackError { get; set; }
        public bool Send(string p0, string p1)
        {
            global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS.AppResExtSetCacheFunctionSetting response;
            NackError = SetupConnection.SendAsAdmin(p0, p1, ClientProtocol, new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS.AppReqExtSetCacheFunctionSetting { CacheFunctionSetting = CacheFunctionSetting }, out response);
            HasNackError = NackError != null;
            return !HasNackError;
        }
    }
    public class SetChargeConfigurationSettingRequest
    {
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol ClientProtocol { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol();
        public bool HasNackError { get; set; }
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError NackError { get; set; }
        private global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqSetAccountMapConfigurationNS.ReqSetAccountMapConfiguration m_Setting;
        public void Parse(global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqSetAccountMapConfigurationNS.ReqSetAccountMapConfiguration p0) { m_Setting = p0; }
        public bool Send(string p0, string p1)
        {
            global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS.AppResExtSetChargeConfigurationSetting response;
            NackError = SetupConnection.SendAsAdmin(p0, p1, ClientProtocol, new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS.AppReqExtSetChargeConfigurationSetting { AccountMapConfiguration = m_Setting }, out response);
            HasNackError = NackError != null;
            return !HasNackError;
        }
    }
    public class SetFunctionLimitationSettingRequest
    {
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol ClientProtocol { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol();
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.FunctionLimitationSetting FunctionLimitationSetting { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.FunctionLimitationSetting();
        public bool HasNackError { get; set; }
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError NackError { get; set; }
        public bool Send(string p0, string p1)
        {
            global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS.AppResExtSetFunctionLimitationSetting response;
            NackError = SetupConnection.SendAsAdmin(p0, p1, ClientProtocol, new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS.AppReqExtSetFunctionLimitationSetting { FunctionLimitationSetting = FunctionLimitationSetting }, out response);
            HasNackError = NackError != null;
            return !HasNackError;
        }
    }
    public class SetLogoutSettingRequest
    {
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol ClientProtocol { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol();
        public bool HasNackError { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.LogoutSetting LogoutSetting { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.LogoutSetting();
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError NackError { get; set; }
        public bool Send(string p0, string p1)
        {
            global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS.AppResExtSetLogoutSetting response;
            NackError = SetupConnection.SendAsAdmin(p0, p1, ClientProtocol, new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS.AppReqExtSetLogoutSetting { LogoutSetting = LogoutSetting }, out response);
            HasNackError = NackError != null;
            return !HasNackError;
        }
    }
    public class SetPrintWithoutAuthSettingRequest
    {
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol ClientProtocol { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol();
        public bool HasNackError { get; set; }
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError NackError { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.PrintWithoutAuthSetting PrintWithoutAuthSetting { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.PrintWithoutAuthSetting();
        public bool Send(string p0, string p1)
        {
            global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS.AppResExtSetPrintWithoutAuthSetting response;
            NackError = SetupConnection.SendAsAdmin(p0, p1, ClientProtocol, new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS.AppReqExtSetPrintWithoutAuthSetting { PrintWithoutAuthSetting = PrintWithoutAuthSetting }, out response);
            HasNackError = NackError != null;
            return !HasNackError;
        }
    }
    public class SetServerDownCounterLimitSettingRequest
    {
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol ClientProtocol { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol();
        public bool HasNackError { get; set; }
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError NackError { get; set; }
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ServerDownCounterLimitationSettingInfo ServerDownCounterLimitationSettingInfo { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ServerDownCounterLimitationSettingInfo();
        public bool Send(string p0, string p1)
        {
            global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS.AppResExtSetServerDownCounterLimitSetting response;
            NackError = SetupConnection.SendAsAdmin(p0, p1, ClientProtocol, new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS.AppReqExtSetServerDownCounterLimitSetting { ServerDownCounterLimitationSettingInfo = ServerDownCounterLimitationSettingInfo }, out response);
            HasNackError = NackError != null;
            return !HasNackError;
        }
    }
    public class SetSpecialUserChargeSettingRequest
    {
        public global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol ClientProtocol { get; set; } = new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ClientProtocol();
        public bool HasNackError { get; set; }
        public global::DRADEVIO.OpenAPISDK.CommonLibrary.Facade.NackError NackError { get; set; }
        private global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqSetAccountMapConfigurationNS.ReqSetAccountMapConfiguration m_Setting;
        public void Parse(object p0) { m_Setting = (global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqSetAccountMapConfigurationNS.ReqSetAccountMapConfiguration)p0; }
        public bool Send(string p0, string p1)
        {
            global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS.AppResExtSetSpecialUserChargeSetting response;
            NackError = SetupConnection.SendAsAdmin(p0, p1, ClientProtocol, new global::DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SetupMessageNS.AppReqExtSetSpecialUserChargeSetting { AccountMapConfiguration = m_Setting }, out response);
            HasNackError = NackError != null;
            return !HasNackError;
        }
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
