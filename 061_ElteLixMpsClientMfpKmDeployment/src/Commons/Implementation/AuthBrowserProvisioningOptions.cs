/*
 * Plain settings classes that carry everything needed to provision an authentication-browser
 * application, with no behaviour and no validation of their own. ApplicationConfiguration,
 * RegistrationSettings and IconSettings hold common fields, and the
 * AuthBrowserProvisioningOptions* classes extend them with server addresses, flags and icons.
 * AuthBrowserProvisioningOptions gathers these parts with operation switches, function limits, an
 * account map and a nested price table. Unset members keep C# defaults: false, 0, 0m or null, and
 * null for each nested object, so callers must fill the nested parts before reading through them.
 * PullPrintSetupHelper reads the server addresses, solution key path and SSO flag from this graph.
 */
namespace ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Implementation
{
    /// <summary>
    /// AppConfig, RegistrationSettings and IconSettings have no access modifier here, so they are
    /// private and only this class can reach them; callers instead use the public same-named
    /// properties that AuthBrowserProvisioningOptions declares with derived types.
    /// </summary>
    public class ApplicationProvisioningOptions
    {
        ApplicationConfiguration AppConfig { get; set; }
        RegistrationSettings RegistrationSettings { get; set; }
        IconSettings IconSettings { get; set; }
    }
    /// <summary>
    /// Identity, target node and version numbers shared by application configs;
    /// AuthBrowserProvisioningOptionsAppConfig adds the browser-specific fields.
    /// </summary>
    public class ApplicationConfiguration
    {
        public string Name { get; set; }
        public string Id { get; set; }
        public string MfpNode { get; set; }
        
        /// <summary>
        /// Major and minor are kept as separate ints; the pull-print helper joins them as decimal
        /// digit strings before comparing, so Major 3 with Minor 5 reads as 35.
        /// </summary>
        public int FunctionVersionMajor { get; set; }
        public int FunctionVersionMinor { get; set; }
        public string ClientCertificatePath { get; set; }

        public int SetupFunctionVersionMajor { get; set; }
        public int SetupFunctionVersionMinor { get; set; }

        public string IndexDotHtmlPathModified { get; set; }

    }

    public class RegistrationSettings
    {
        /// <summary>
        /// Proxy switch plus an address string; the helper copies ProxyAddress into the proxy
        /// bypass list, not into a proxy server field.
        /// </summary>
        public bool UseProxy { get; set; }
        public string ProxyAddress { get; set; }
       

    }
    public class IconSettings
    {
        public string BeaconIcon { get; set; }
        public string EvritroCloudIcon { get; set; }
        public string ApplicationIcon { get; set; }
    }
    /// <summary>
    /// Root object of the authentication-browser settings; its nested parts stay null until
    /// assigned, and the helper dereferences AppConfig and RegistrationSettings without null
    /// checks.
    /// </summary>
    public class AuthBrowserProvisioningOptions : ApplicationProvisioningOptions
    {

        public AuthBrowserProvisioningOptionsProvisioningOperations ProvisioningOperations { get; set; }
        public AuthBrowserProvisioningOptionsFunctionLimitations FunctionLimitations { get; set; }
        public AuthBrowserProvisioningOptionsAccountMap AccountMap { get; set; }
        public AuthBrowserProvisioningOptionsPriceTable PriceTable { get; set; }
        

        /// <summary>
        /// These public properties share their names with the base class's private ones and hide
        /// them, so any code holding this type gets the derived settings classes.
        /// </summary>
        public AuthBrowserProvisioningOptionsAppConfig AppConfig { get; set; }
        public AuthBrowserProvisioningOptionsRegistrationSettings RegistrationSettings { get; set; }

        public AuthBrowserProvisioningOptionsIconSettings IconSettings { get; set; }
    }

    public class AuthBrowserProvisioningOptionsAppConfig : ApplicationConfiguration
    {
        public string PanelButtonText { get; set; }
        /// <summary>
        /// The helper uses both server addresses, together with the port, timeout and SSL flag from
        /// the environment, to build the primary and secondary server entries.
        /// </summary>
        public string PrimaryServerAddress { get; set; }
        public string SecondaryServerAddress { get; set; }
        public string InitialUrl { get; set; }
        /// <summary>
        /// When the joined function version is 35 or more, the helper fails unless File.Exists
        /// finds this path, so a null or empty value also counts as missing.
        /// </summary>
        public string SolutionKeyFile { get; set; }
        public int GeneralBrowserFunctionVersionMajor { get; set; }
        public int GeneralBrowserFunctionVersionMinor { get; set; }

        public string IndexDotHtmlPath { get; set; }

        public string OpenApiUsername { get; set; }
        public string OpenApiPassword { get; set; }

    }

    /// <summary>
    /// Switches that choose provisioning steps; all default to false, so a step runs only after it
    /// is set explicitly.
    /// </summary>
    public class AuthBrowserProvisioningOptionsProvisioningOperations
    {
        public bool RegisterIcons { get; set; }
        public bool SetBrowserCertificate { get; set; }
        public bool SetAccountMap { get; set; }
        public bool SetAccountMapSettingsForSpecialUserAccount { get; set; }
        public bool SetLogoutConfirmationScreen { get; set; }
        public bool SetPrintWithoutAuthentication { get; set; }
        public bool SetCacheFunction { get; set; }
        public bool SetFunctionLimitsForPublicUse { get; set; }
        public bool SetFunctionLimits { get; set; }
    }

    /// <summary>
    /// Per-function allow and enable flags; a default instance has every flag false.
    /// </summary>
    public class AuthBrowserProvisioningOptionsFunctionLimitations
    {
        public bool AllowCopy { get; set; }
        public bool AllowPrint { get; set; }
        public bool AllowScan { get; set; }
        public bool AllowFax { get; set; }
        public bool AllowCopyPrintColour { get; set; }
        public bool AllowScanFaxColour { get; set; }
        public bool AllowUserBox { get; set; }
        public bool AllowPrintSend { get; set; }
        public bool AllowScanToUsb { get; set; }
        public bool AllowUsbMemoryReading { get; set; }
        public bool AllowWebBrowser { get; set; }
        /// <summary>
        /// The only non-boolean limit here; no range is enforced, and 0 is the default.
        /// </summary>
        public int ReferenceLevel { get; set; }
        public bool EnableColorPrintCopyDetail { get; set; }
        public bool EnableColorPrintPrintDetail { get; set; }
        public bool EnableColorPrintPrintSendDetail { get; set; }
        public bool EnableColorSendScanDetail { get; set; }
        public bool EnableColorSendFaxDetail { get; set; }
        public bool AllowFileUpload { get; set; }
        public bool AllowFileDownload { get; set; }
        public bool EnableAdminPrivilegeSetting { get; set; }
        public bool AllowAddressManual { get; set; }
        public bool AllowMobileReception { get; set; }
        public bool AllowPublicUserColorPrint { get; set; }
        public bool AllowPublicUserMonochromePrint { get; set; }
    }

    /// <summary>
    /// Nullable flags separate "not configured" (null) from an explicit false; the helper turns a
    /// null SsoEnable into false.
    /// </summary>
    public class AuthBrowserProvisioningOptionsRegistrationSettings: RegistrationSettings
    {
        public bool? ShowLoginConfirmationScreen { get; set; }
        public bool? ShowLogoutConfirmationScreen { get; set; }
        public bool? EnableMyPanel { get; set; }
        public bool? EnableMyPanelEdit { get; set; }
        public bool? EnableProgramMemoryEdit { get; set; }
        public bool? MakeDefaultAuthApp { get; set; }
        public bool? AllowDefaultAuthAppEdit { get; set; }
        public bool? EnableCounterNotifyEveryJob { get; set; }
        public bool? EnableCounterNotifyCumulative { get; set; }
        public bool? EnableOpenApiAuth { get; set; }
        public bool? AllowPrintWithoutAuth { get; set; }
        public bool? EnablePublicUser { get; set; }
        public bool? EnablePublicUserLoggedOnByDefault { get; set; }
        public bool? EnableBoxAdmin { get; set; }
        public bool? EnableFunctionLimits { get; set; }

        public bool? EnableCacheFunction { get; set; }
        

        public bool? SsoEnable { get; set; }

        /// <summary>
        /// Free-form string; this class puts no format on it.
        /// </summary>
        public string DeleteTiming { get; set; }

    }

    public class AuthBrowserProvisioningOptionsIconSettings : IconSettings
    {
        public string UserNameIcon { get; set; }
        public string PasswordIcon { get; set; }
        public string ArrowIcon { get; set; }
        public string BlankSquareIcon { get; set; }
        public string CheckIcon { get; set; }
        public string InfoIcon { get; set; }
    }

    public class AuthBrowserProvisioningOptionsAccountMap
    {

        public string Currency { get; set; }
        public int DecimalPlaces { get; set; }
        public decimal Multiplier0 { get; set; }
        public decimal Multiplier1 { get; set; }
        public decimal Multiplier2 { get; set; }
        public decimal Multiplier3 { get; set; }
        public bool CopyEnabled { get; set; }
        public bool PrintEnabled { get; set; }
        public bool ScanEnabled { get; set; }
        public bool FaxLine1Enabled { get; set; }
        public bool FaxLine2Enabled { get; set; }
        public bool FaxLine3Enabled { get; set; }
        public bool FaxLine4Enabled { get; set; }
    }

    /// <summary>
    /// Charges split by job kind; each sub-table is a separate object that stays null until it is
    /// assigned.
    /// </summary>
    public class AuthBrowserProvisioningOptionsPriceTable
    {
        public string Currency { get; set; }
        public int DecimalPlaces { get; set; }

        public AuthBrowserProvisioningOptionsPriceTableCopy Copy { get; set; }
        public AuthBrowserProvisioningOptionsPriceTableScan Scan { get; set; }
        public AuthBrowserProvisioningOptionsPriceTableFax Fax { get; set; }
        public AuthBrowserProvisioningOptionsPriceTableAdditionalCharges AdditionalCharges { get; set; }
        public AuthBrowserProvisioningOptionsPriceTablePageSizeMultipliers PageSizeMultipliers { get; set; }

    }

    public class AuthBrowserProvisioningOptionsPriceTableCopy
    {
        /// <summary>
        /// decimal keeps base-10 amounts such as 0.10 exact, which double would round in binary.
        /// </summary>
        public decimal CopyBlackSimplex { get; set; }
        public decimal CopyBlackDuplex { get; set; }
        public decimal CopyFullSimplex { get; set; }
        public decimal CopyFullDuplex { get; set; }
        public decimal CopyMonoSimplex { get; set; }
        public decimal CopyMonoDuplex { get; set; }
        public decimal CopyNoImageSimplex { get; set; }
        public decimal CopyNoImageDuplex { get; set; }
    }
    public class AuthBrowserProvisioningOptionsPriceTableScan
    {
        public decimal ScanBlackNetworkFax { get; set; }
        public decimal ScanBlackPull { get; set; }
        public decimal ScanBlackPush { get; set; }
        public decimal ScanGrayNetworkFax { get; set; }
        public decimal ScanGrayPull { get; set; }
        public decimal ScanGrayPush { get; set; }
        public decimal ScanColourNetworkFax { get; set; }
        public decimal ScanColourPull { get; set; }
        public decimal ScanColourPush { get; set; }
    }
    public class AuthBrowserProvisioningOptionsPriceTableFax
    {
        public decimal Standard { get; set; }
        public decimal Fine { get; set; }
        public decimal SuperFine { get; set; }
        public decimal UltraFine { get; set; }
    }

    public class AuthBrowserProvisioningOptionsPriceTableAdditionalCharges
    {
        public decimal Booklet { get; set; }
        public decimal Folding { get; set; }
        public decimal HolePunching { get; set; }
        public decimal StapleOnePoint { get; set; }
        public decimal StapleMultiPoint { get; set; }
    }

    /// <summary>
    /// Multipliers grouped by page size band; a default of 0 is not the same as a neutral factor of
    /// 1.
    /// </summary>
    public class AuthBrowserProvisioningOptionsPriceTablePageSizeMultipliers
    {
        public decimal A5AndUnder { get; set; }
        public decimal UpToA4 { get; set; }
        public decimal UpToA3 { get; set; }
        public decimal AboveA3 { get; set; }
    }
}
