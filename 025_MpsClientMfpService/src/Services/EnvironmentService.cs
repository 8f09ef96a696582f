/*
 * Builds a single settings object for the service host at construction time and exposes it through
 * many vendor and feature environment interfaces. Most values come from a non-empty MPSCLIENTMFP_
 * environment variable, then the config reader, then a hard-coded default, all through
 * ConfigOrDefault. The constructor builds the base URL first and derives the HP, WebDAV and
 * authentication addresses from it. It then reads vendor settings and the beacon-supplied service
 * endpoints and proxy, and finally loads files: CanonSettings.xml (the technician key is encrypted
 * in place after the first valid plain read), per-vendor scan defaults from JSON, and an optional
 * SMTP XML file. Conversion and file errors are logged and rethrown, so a bad value stops
 * construction. LogAttributes runs last and dumps the interface properties, masking the sensitive
 * ones.
 */
namespace Mps.Client.Mfp.Service.Services
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.IO;
    using System.IO.Abstractions;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Net;
    using System.Net.NetworkInformation;
    using System.Text.Json;
    using System.Xml;
    using System.Xml.Linq;
    using Newtonsoft.Json.Linq;
    using global::ElteLix.Mps.Client.Mfp.Hp.Commons.Interfaces;
    using global::Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
    using global::Mps.Client.Mfp.Service.Commons.Implementation;
    using global::Mps.Client.Mfp.Service.Commons.Interfaces;
    using global::Mps.Client.Mfp.Service.Commons.Scan.Implementation;
    using global::ElteLix.Mps.Client.Mfp.Ricoh.Deployment.Commons;
    using global::Mps.Client.Mfp.SecureJobIndexerProxy.Implementations;
    using global::ElteLix.Mps.Client.Mfp.Common.Implementation;
    using global::ElteLix.Mps.Client.Mfp.Constants;
    using global::Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
    using global::ElteLix.Mps.Client.Mfp.Interfaces;
    using global::ElteLix.Mps.Client.Mfp.Types;
    using global::ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Interface;
    using global::Mps.Client.Mfp.Service.Commons.WebDav.Interfaces;
    using global::Mps.Client.Mfp.Service.Commons.StreamBasedScanWorkflow.Interfaces;
    using global::Mps.Client.Mfp.SignalRHost.Interfaces;
    using global::Evritro.MpsClientMfpLibCommons.Commons.Web.Interface;
    using global::Mps.Client.Mfp.Xerox.Utils.Interface;

    public class EnvironmentService :
        IDeploymentEnvironment,
        IAccessoriesEnvironment,
        IStatisticsEnvironment,
        IAuthServiceEnvironment,
        ICanonEnvironment,
        IKmEnvironment,
        global::Mps.Client.Mfp.Km.Commons.Interface.IKmEnvironment,
        IRicohEnvironment,
        IXeroxEnvironment,
        IWebServiceEnvironment,
        ISecurePullPrintEnvironment,
        IMetricsEnvironment,
        ILoggingEnvironment,
        ICacheControlEnvironment,
        IGatewayEnvironment,
        IBackChannelEnvironment,
        IThrottlingEnvironment,
        ITouchlessEnvironment,
        IExecutionEnvironment,
        IDebuggingEnvironment,
        IHpHomeDeviceAuthEnvironment,
        IWebDavEnvironment,
        IScanServiceEnvironment,
        ISessionTtlEnvironment,
        ITelemetryEnvironment,
        IFeatureFlaggingEnvironment,
        ISmtpConfigurationEnvironment,
        ITemporaryFileStorageEnvironment
    {
        /// <summary>
        /// Folder name under the system temp path that DefaultWebDavPath builds, and so the local
        /// directory that WebDavPath points to.
        /// </summary>
        private const string TempScanFilesRoot = "TempScanFiles";
        /// <summary>
        /// Relative to the application base directory and read by GetDefaultScanOptions; one JSON
        /// file holds a section per vendor, keyed by the vendor enum name.
        /// </summary>
        private const string DefaultScanOptionsFilePath = "App_Data/DefaultScanOptions.json";
        /// <summary>
        /// Relative to the installLocation setting; GetSmtpSettings reads it, and writes a template
        /// in its place when file use is enabled but the file does not exist.
        /// </summary>
        private const string SmtpConfigurationFilePath = "App_Data/SmtpConfigurationSettings.xml";
        private const int DefaultSmtpPort = 587;
        /// <summary>
        /// In megabytes; ReadFromFile multiplies it by 1024 * 1024, so 5 becomes 5,242,880 bytes.
        /// </summary>
        private const int DefaultMaximumFileSize = 5;
        /// <summary>
        /// Fixed port used in the default pull-print URL; only the pullPrintUrl setting can change
        /// it, and only by replacing the whole URL.
        /// </summary>
        private const int _pullPrintPort = 8081;
        private const string _pullPrintServiceName = "MfpPullPrintApp";
        /// <summary>
        /// Both relative paths are combined with the appdataLocation setting to form KeyDataPath
        /// and CommunicationsConfigPath.
        /// </summary>
        private const string RegistrationKeyPath = "Registration/Key.dat";
        private const string CommunicationConfigPath = "Configuration/Communication.json";

        /// <summary>
        /// Evaluated once per process from the temp path, and every instance's WebDavPath is set to
        /// this value.
        /// </summary>
        private static readonly string DefaultWebDavPath = Path.Combine(Path.GetTempPath(), TempScanFilesRoot);
        private static readonly string _machineName = Environment.MachineName;
        /// <summary>
        /// Static initialisers run once, before the first constructor, so the domain lookup happens
        /// a single time per process; TestFqdn is the fallback for the baseFqdn setting.
        /// </summary>
        private static readonly string TestDomain = IPGlobalProperties.GetIPGlobalProperties().DomainName;
        /// <summary>
        /// Lower-cased machine name joined to the domain name with a dot.
        /// </summary>
        private static readonly string TestFqdn = _machineName.ToLower() + "." + TestDomain;
        private static readonly string TestBranding = "insights";
        private static readonly string TestDeploymentServiceAddress = "/Mps.Client.Mfp/MfpDeployment/MfpDeployment.svc";
        /// <summary>
        /// Default folder for CanonSettings.xml, used when the CanonSettings section has no
        /// configPath setting.
        /// </summary>
        private static readonly string DefaultCanonConfigPath = "C:\\ProgramData\\ElteLix\\Sentry Print Service";
        private static readonly string DefaulTechnicianAccessKey = "";
        /// <summary>
        /// These HP service paths are relative; the constructor appends each one to BaseUrl, which
        /// always ends in a slash.
        /// </summary>
        private static readonly string HpAccessoriesService = "hp/AccessoriesCallbackHandler/AccessoriesCallbackHandler.svc";
        private static readonly string HpAuthenticationService = "hp/AuthenticationAgentService/AuthenticationAgentService.svc";
        private static readonly string HpAuthSession = "hp/AuthSession";
        private static readonly string HpAuthorizationService = "hp/AuthorizationAgentService/AuthorizationAgentService.svc";
        private static readonly string HpStatisticsService = "hp/StatisticsAgentService/StatisticsAgentService.svc";
        private static readonly string HpDeviceAuthBasePath = "hp/authentication";

        /// <summary>
        /// Names whose values are written as "****" both in the environment-override log of
        /// ConfigOrDefault and in LogAttributes. The comparer ignores case, so the camelCase config
        /// keys, such as "sharedSignalrKey", match as well as the property names.
        /// </summary>
        private static readonly HashSet<string> SensitiveSettingNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "TechnicianAccessKey",
            "SharedSignalrKey",
            "BackplaneConnectionString",
        };

        /// <summary>
        /// Every file read and write in this class goes through this abstraction; it is assigned
        /// before GetCanonSettings runs, because that method already uses it.
        /// </summary>
        private readonly IFileSystem _fileSystem;

        public bool EnableMetrics { get; }
        public string StatsdServerName { get; }
        public int StatsdStatsdPort { get; }
        public string StatsdPrefix { get; }

        public string DeploymentServiceAddress { get; }

        public string ChromeDriverPath { get; }

        public string AccessoriesServiceAddress { get; }

        public string StatisticsServiceAddress { get; }

        public bool WriteHpStatisticsLogFiles { get; }

        public string AuthenticationWebAddress { get; set; }

        public string AuthSessionAddress { get; set; }

        public string AuthenticationServiceAddress { get; }

        public string AuthorizationServiceAddress { get; }

        public string DeviceAuthenticationBaseAddress { get; }

        public bool UsePermissionsStore { get; }

        public string BaseUrl { get; }
        public string TelemetryServiceUrl { get; }

        public string FeatureFlaggingServiceUrl { get; }

        public string BrandingSkin { get; }

        public string ImfpDataServiceUri { get; }

        public string SecurePrintDashboardUri { get; }

        public string IdentityServiceUri { get; }

        /// <summary>
        /// Null when the jobRequestLimit setting is blank; any other text must parse as an int, or
        /// construction throws.
        /// </summary>
        public int? JobRequestLimit { get; }

        public int? NetworkTimeout { get; }

        /// <summary>
        /// Assigned first in the constructor, because ConfigOrDefault logs through it for overrides
        /// and conversion errors.
        /// </summary>
        private ILogProvider LogProvider { get; set; }

        public bool EnableCommonClientFinishingUI { get; private set; }

        public bool? EnableCardRegistration { get; }

        public bool? PollRetryCardReaderRegistration { get; private set; }

        /// <summary>
        /// The constructor sets this to false, and afterwards only SetSecurePrintFailoverForced
        /// changes it.
        /// </summary>
        public bool SecurePrintFailoverForced { get; private set; }

        private System.Diagnostics.FileVersionInfo AssemblyFileVersionInfo { get; set; }

        /// <summary>
        /// The constructor overwrites this initializer and sets null when the setting is blank.
        /// </summary>
        public bool? RicohForceLogoutIfUserBalanceInsufficient { get; private set; } = false;

        /// <summary>
        /// Null when the beacon configuration has no login API endpoint; otherwise it is that
        /// endpoint joined with "connect/userinfo".
        /// </summary>
        public Uri ClientInfoUri { get; }

        public bool UseCloudAuthentication { get; }

        public bool LoadUserInfo { get; }

        public bool DisableNonExistUser { get; private set; }

        public string KeyDataPath { get; }

        public string CommunicationsConfigPath { get; }

        /// <summary>
        /// Null unless the beacon communication config has a proxy whose Enabled flag is true.
        /// </summary>
        public WebProxy WebProxy { get; }

        public bool IsCloudBasedSiteService { get; }

        public bool EnableLDAPSupport { get; }

        /// <summary>
        /// Must be assigned before GetSmtpSettings is called, because that method reads this
        /// property to decide whether to use the SMTP file.
        /// </summary>
        public bool? FetchSmtpConfigurationFromFileEnabled { get; private set; } = false;

        /// <summary>
        /// Null unless file use is enabled and the SMTP file exists with ConfigurationActive set to
        /// true.
        /// </summary>
        public ScanToEmailSettings ScanToEmailSettings { get; private set; }

        public string AuthCardTapLabel { get; private set; }

        public bool? EnableUiHelp { get; private set; }

        public bool? LocalLoginAttemptLoggingEnable { get; private set; }

        /// <summary>
        /// Set only for cloud-based site services, and otherwise left null.
        /// </summary>
        public string AuthUrl { get; private set; }

        public bool? DisableXeroxSNMPSpeedImprovement { get; private set; }

        public bool? HpAccessoriesLocalCardSwipeImprovement { get; private set; }

        public bool? Mfp24CardTypeMissingErrorCorrection { get; private set; }

        public bool? HpCallbackLogoutDisabled { get; private set; }

        public bool? HpCallbackLoginDisabled { get; private set; }

        public string CustomerBranding { get; private set; }

        public string MasterConfigFilePath { get; private set; }

        public string DefaultJbaConfigFilePath { get; private set; }

        public string RequireRebootDeviceFilePath { get; private set; }

        /// <summary>
        /// Comes from CanonSettings.xml rather than the config reader. It holds the usable plain
        /// key, or an empty string when the stored key is rejected.
        /// </summary>
        public string TechnicianAccessKey { get; private set; }

        [Obsolete("Environment is no longer used to enable profiling.")]
        public bool? IsProfilingEnabled { get; }

        /// <summary>
        /// Parsed by enum name from the openApiLogLevel setting without going through
        /// ConfigOrDefault, so no environment override applies to it.
        /// </summary>
        public DRADEVIO.OpenAPISDK.SequenceSetupLibrary.LogLevel OpenApiLogLevel { get; }

        public int RemoteDevicePort { get; }

        public int AuthListeningPort { get; }

        public int PullPrintListeningPort { get; }

        public int GeneralBrowserListeningPort { get; }

        public string OpenApiHost { get; }

        public int NetAuthDeviceListeningPort { get; }

        public bool UseSsl { get; }

        public int ServerTimeOut { get; }

        public string ClientCertificateFilePath { get; }

        public string OpenApiCertificateFilePath { get; }

        public string SolutionKeyFilePath { get; }

        public string AuthenticationWebApiAddress { get; set; }

        public bool DebugPullPrint { get; }

        public string PullPrintUrl { get; }

        public bool RemoveExistingAuthApps { get; }

        public bool UseRedisBackplane { get; private set; }

        public string BackplaneEventKey { get; private set; }

        public string BackplaneConnectionString { get; private set; }

        public string SharedSignalrKey { get; private set; }

        public int SiteServiceCacheExpiryInSeconds { get; }

        public bool ShouldUseSlidingCacheExpiration { get; }

        /// <summary>
        /// Split on commas from a setting, without trimming, by PopulateFunctionVersions.
        /// </summary>
        public List<string> SetupFunctionVersions { get; }

        public List<string> AuthBrowserFunctionVersions { get; }

        public List<string> PullPrintFunctionVersions { get; }

        public bool SslEnabledForWebDAV { get; }

        /// <summary>
        /// Not a separate setting: the constructor copies the base port into it.
        /// </summary>
        public int WebDAVPortNumber { get; }

        /// <summary>
        /// Relative folder name that the constructor appends to BaseUrl to form WebDavBaseUrl.
        /// </summary>
        public string ScannedFileDirectory { get; }

        /// <summary>
        /// Read from the same isCloudBasedSiteService key as IsCloudBasedSiteService, so the two
        /// properties always agree.
        /// </summary>
        public bool IsCloudMode { get; }

        public string CustomCardReaderMask { get; }

        public int CustomCardReaderShift { get; }

        public bool CustomCardReaderReverse { get; }

        public bool CustomCardReaderForceKeystroking { get; }

        public bool IncludeVerbose { get; }

        public string DebugMFPAssetId { get; }

        public string DebugMFPExpiration { get; }

        public string Gatewayurl { get; private set; }

        public int? GatewayLongPollingTimeout { get; private set; }

        public bool ThrottlingEnabled { get; private set; }

        public int AllowedConnectionsPerMinute { get; private set; }

        public bool? IsTouchlessPrintEnabled { get; private set; }

        public int? TouchlessPrintUIDelaySeconds { get; private set; }

        public bool EnableSingleSignOn { get; }

        public int CardSwipeTransmitDelay { get; }

        public bool? ForceOnPremiseHpHomeDeviceAuthViaOxpd { get; private set; }

        /// <summary>
        /// Taken from the process file version that IAssemblyOperations returns, not from config.
        /// </summary>
        public string AssemblyVersion { get; private set; }

        public string AssemblyMajorVersion { get; private set; }

        public string HostName { get; private set; }

        public bool EnableMocks { get; private set; }

        public bool EnableDebug { get; private set; }

        /// <summary>
        /// Base WebDAV URL.
        /// </summary>
        public string WebDavBaseUrl { get; private set; }

        /// <summary>
        /// Always DefaultWebDavPath, the local directory for scanned files.
        /// </summary>
        public string WebDavPath { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the session timeout is enabled.
        /// </summary>
        public bool? EnableUserAuthTtl { get; private set; }

        /// <summary>
        /// Gets the timeout duration in seconds.
        /// </summary>
        public int? UserAuthTtl { get; private set; }
        /// <summary>
        /// Null when keepaliveInterval is blank; otherwise parsed as an int, and unparsable text
        /// throws.
        /// </summary>
        public int? KeepaliveInterval { get; private set; }

        /// <summary>
        /// Default Scan Options for KM from config file.
        /// </summary>
        public ScanAttributesConfiguration KmDefaultScanOptions { get; set; }

        /// <summary>
        /// Default Scan Options for Solvimex from config file.
        /// </summary>
        public ScanAttributesConfiguration SolvimexDefaultScanOptions { get; set; }

        /// <summary>
        /// Default Scan Options for HP from config file.
        /// </summary>
        public ScanAttributesConfiguration HpDefaultScanOptions { get; set; }

        /// <summary>
        /// Gets a value indicating whether temporary file storage is used for scan jobs.
        /// </summary>
        public bool? UseTemporaryFileStorage { get; private set; }

        /// <summary>
        /// Fills every property in one pass, and the order matters. LogProvider and the file system
        /// are set first, BaseUrl before every address derived from it, and
        /// FetchSmtpConfigurationFromFileEnabled before GetSmtpSettings. LogAttributes runs last.
        /// Any conversion, parse or file error propagates, so no instance is created.
        /// </summary>
        public EnvironmentService(
            IConfigurationReader configReader,
            IBeaconCommunicationSettings beaconCommunicationSettings,
            IFileSystem fileSystem,
            ILogProvider logProvider,
            IAssemblyOperations assemblyOperations)
        {
            this.LogProvider = logProvider;

            // Read before any setting so that AssemblyVersion and AssemblyMajorVersion can be
            // derived from it later.
            this.AssemblyFileVersionInfo = assemblyOperations.GetProcessVersion();

            this._fileSystem = fileSystem;

            // base
            string scheme = this.ConfigOrDefault<string>(configReader, "generalSettings", "baseScheme", "https");
            // Each value uses a non-empty MPSCLIENTMFP_ environment variable first, then the
            // config reader, then the default given here.
            string baseFqdn = this.ConfigOrDefault<string>(configReader, "generalSettings", "baseFqdn", TestFqdn);
            int port = this.ConfigOrDefault<int>(configReader, "generalSettings", "basePort", 4321);

            this.BaseUrl = scheme + "://" + baseFqdn + (port != 80 ? string.Format(":{0}", port) : string.Empty) + "/";
            // The null-conditional chain yields null when the communication config, its services
            // or the telemetry entry is absent.
            this.TelemetryServiceUrl = beaconCommunicationSettings.CommunicationConfig?.Services?.TelemetryService?.Endpoint.ToString();
            this.FeatureFlaggingServiceUrl = beaconCommunicationSettings.CommunicationConfig?.Services?.FeatureFlags?.Endpoint.ToString();
            this.LogProvider.Runtime.LogVerbose(Vendor.BASE, $"EnvironmentService - Telemetry service URL: {this.TelemetryServiceUrl}");
            string deploymentSvcPath = this.ConfigOrDefault<string>(configReader, "generalSettings", "deploymentSvcAddress", TestDeploymentServiceAddress);
            // BaseUrl ends with "/", so the configured path is appended unchanged.
            this.DeploymentServiceAddress = this.BaseUrl + deploymentSvcPath;
            this.ChromeDriverPath = this.ConfigOrDefault<string>(configReader, "generalSettings", "chromeDriverPath", null);
            // Reads the same customerBranding key as CustomerBranding below but with a different
            // default, so the two properties differ only when the setting is absent.
            this.BrandingSkin = this.ConfigOrDefault<string>(configReader, "generalSettings", "customerBranding", TestBranding);

            string jobRequestLimit = this.ConfigOrDefault<string>(configReader, "generalSettings", "jobRequestLimit", null);
            // Blank or whitespace text gives null, "25" gives 25, and text such as "abc" throws a
            // FormatException out of the constructor. The same rule applies to the other nullable
            // int settings below.
            this.JobRequestLimit = !string.IsNullOrWhiteSpace(jobRequestLimit) ? (int?)int.Parse(jobRequestLimit) : null;

            string networkTimeout = this.ConfigOrDefault<string>(configReader, "generalSettings", "networkTimeout", null);
            this.NetworkTimeout = !string.IsNullOrWhiteSpace(networkTimeout) ? (int?)int.Parse(networkTimeout) : null;

            // Hard-coded, with no setting behind it.
            this.LoadUserInfo = true;
            this.EnableCommonClientFinishingUI = this.ConfigOrDefault<bool>(configReader, "generalSettings", "enableCommonClientFinishingUI", false);
            // ConfigOrDefault<bool> returns false rather than null, so this nullable property is
            // never null; the next line behaves the same way.
            this.LocalLoginAttemptLoggingEnable = this.ConfigOrDefault<bool>(configReader, "generalSettings", "localLoginAttemptLoggingEnable", false);
            this.DisableXeroxSNMPSpeedImprovement = this.ConfigOrDefault<bool>(configReader, "generalSettings", "DisableXeroxSNMPSpeedImprovement", false);

            // Sesion timeout settings
            string? enableUserAuthTtlValue = this.ConfigOrDefault<string>(configReader, "generalSettings", "enableUserAuthTtl", null);
            // bool.Parse accepts "true" or "false" in any letter case, with surrounding
            // whitespace; any other text throws, and blank text gives null.
            this.EnableUserAuthTtl = !string.IsNullOrWhiteSpace(enableUserAuthTtlValue) ? (bool?)bool.Parse(enableUserAuthTtlValue) : null;

            string? userAuthTtlValue = this.ConfigOrDefault<string>(configReader, "generalSettings", "userAuthTtl", null);
            this.UserAuthTtl = !string.IsNullOrWhiteSpace(userAuthTtlValue) ? (int?)int.Parse(userAuthTtlValue) : null;

            string? keepaliveIntervalValue = this.ConfigOrDefault<string>(configReader, "generalSettings", "keepaliveInterval", null);
            this.KeepaliveInterval = !string.IsNullOrWhiteSpace(keepaliveIntervalValue) ? (int?)int.Parse(keepaliveIntervalValue) : null;

            this.EnableMetrics = this.ConfigOrDefault<bool>(configReader, "generalSettings", "enableMetrics", false);
            this.StatsdServerName = this.ConfigOrDefault<string>(configReader, "generalSettings", "statsdServerName", "");
            this.StatsdStatsdPort = this.ConfigOrDefault<int>(configReader, "generalSettings", "statsdPort", 8125);
            this.StatsdPrefix = this.ConfigOrDefault<string>(configReader, "generalSettings", "statsdPrefix", "Evritro.Mps");
            this.CustomerBranding = this.ConfigOrDefault<string>(configReader, "generalSettings", "customerBranding", "theme");

            // hp
            this.AccessoriesServiceAddress = this.BaseUrl + HpAccessoriesService;
            this.AuthenticationServiceAddress = this.BaseUrl + HpAuthenticationService;
            this.AuthSessionAddress = this.BaseUrl + HpAuthSession;
            this.AuthorizationServiceAddress = this.BaseUrl + HpAuthorizationService;
            this.StatisticsServiceAddress = this.BaseUrl + HpStatisticsService;
            this.DeviceAuthenticationBaseAddress = this.BaseUrl + HpDeviceAuthBasePath;
            this.WriteHpStatisticsLogFiles = this.ConfigOrDefault<bool>(configReader, "statisticsSettings", "WriteXmlFiles", false);
            this.UsePermissionsStore = this.ConfigOrDefault<bool>(configReader, "Hewlett-PackardSettings", "usePermissionsStore", false);

            // Get Xerox settings
            this.GetXeroxSettings(configReader);

            // Get Canon settings
            this.GetCanonSettings(configReader);

            // Get Ricoh settings
            this.GeRicohSettings(configReader);

            // sentry web service
            this.WebDAVPortNumber = port;
            // Exact, case-sensitive comparison, so a scheme written "HTTPS" counts as no SSL.
            this.SslEnabledForWebDAV = scheme == "https";
            this.ScannedFileDirectory = "ScannedFiles";
            this.IsCloudMode = this.ConfigOrDefault<bool>(configReader, "generalSettings", "isCloudBasedSiteService", false);
            this.AuthenticationWebApiAddress = this.BaseUrl ?? "";

            // km
            var openApiLogLevelSetting = configReader.GetSetting("Konica-MinoltaSettings", "openApiLogLevel");

            string pullPrintBaseUrl = string.Format("{0}://{1}:{2}/{3}/", scheme, baseFqdn, _pullPrintPort, _pullPrintServiceName);

            // A blank value gives ERROR. Enum.Parse is case-sensitive here and throws for a name
            // that is not a LogLevel member.
            this.OpenApiLogLevel = !string.IsNullOrEmpty(openApiLogLevelSetting) ?
                (DRADEVIO.OpenAPISDK.SequenceSetupLibrary.LogLevel)Enum.Parse(typeof(DRADEVIO.OpenAPISDK.SequenceSetupLibrary.LogLevel), openApiLogLevelSetting) :
                DRADEVIO.OpenAPISDK.SequenceSetupLibrary.LogLevel.ERROR;

            this.RemoteDevicePort = this.ConfigOrDefault<int>(configReader, "Konica-MinoltaSettings", "remoteDevicePort", 50003);
            this.AuthListeningPort = this.ConfigOrDefault<int>(configReader, "Konica-MinoltaSettings", "authListeningPort", 50004);
            this.PullPrintListeningPort = this.ConfigOrDefault<int>(configReader, "Konica-MinoltaSettings", "pullPrintListeningPort", 50006);
            this.GeneralBrowserListeningPort = this.ConfigOrDefault<int>(configReader, "Konica-MinoltaSettings", "generalBrowserListeningPort", 50007);
            this.NetAuthDeviceListeningPort = this.ConfigOrDefault<int>(configReader, "Konica-MinoltaSettings", "netAuthDeviceListeningPort", 50005);

            this.OpenApiHost = baseFqdn;
            // The default follows the base scheme, so an https base turns SSL on unless useSsl
            // says otherwise.
            this.UseSsl = this.ConfigOrDefault<bool>(configReader, "Konica-MinoltaSettings", "useSsl", scheme == "https");
            this.ServerTimeOut = this.ConfigOrDefault<int>(configReader, "Konica-MinoltaSettings", "serverTimeOut", 60);

            // The client and OpenAPI certificate paths resolve to the same KMCertificate.p12 file.
            this.ClientCertificateFilePath = AppDataLocator.GetFile(Vendor.KM, "KMCertificate.p12");
            this.OpenApiCertificateFilePath = AppDataLocator.GetFile(Vendor.KM, "KMCertificate.p12");
            this.SolutionKeyFilePath = AppDataLocator.GetFile(Vendor.KM, "SolutionKey.dat");

            this.DebugPullPrint = this.ConfigOrDefault<bool>(configReader, "Konica-MinoltaSettings", "debugPullPrint", false);
            this.PullPrintUrl = this.ConfigOrDefault<string>(configReader, "Konica-MinoltaSettings", "pullPrintUrl", pullPrintBaseUrl);

            // DradeVio function versions default to "5.1,4.1" for setup and auth, and to
            // "4.1" for pull print.
            this.SetupFunctionVersions = PopulateFunctionVersions(configReader.GetSetting("Konica-MinoltaSettings", "setupFunctionVersions"), "5.1,4.1");
            // Like the line above, these function-version settings are read straight from the
            // config reader, so environment overrides do not apply.
            this.AuthBrowserFunctionVersions = PopulateFunctionVersions(configReader.GetSetting("Konica-MinoltaSettings", "authBrowserFunctionVersions"), "5.1,4.1");
            this.PullPrintFunctionVersions = PopulateFunctionVersions(configReader.GetSetting("Konica-MinoltaSettings", "pullPrintFunctionVersions"), "4.1");

            // Read as raw text and passed on unchanged to whoever uses the mask.
            this.CustomCardReaderMask = this.ConfigOrDefault<string>(configReader, "Konica-MinoltaSettings", "customCardReaderMask", "\u202D0x000001FFFE000000");
            this.CustomCardReaderShift = this.ConfigOrDefault<int>(configReader, "Konica-MinoltaSettings", "customCardReaderShift", 25);
            this.CustomCardReaderReverse = this.ConfigOrDefault<bool>(configReader, "Konica-MinoltaSettings", "customCardReaderReverse", false);
            this.CustomCardReaderForceKeystroking = this.ConfigOrDefault<bool>(configReader, "Konica-MinoltaSettings", "customCardReaderForceKeystroking", false);

            this.RemoveExistingAuthApps = this.ConfigOrDefault<bool>(configReader, "Konica-MinoltaSettings", "removeExistingAuthApps", false);
            this.EnableSingleSignOn = this.ConfigOrDefault<bool>(configReader, "Konica-MinoltaSettings", "enableSingleSignOn", true);
            this.CardSwipeTransmitDelay = this.ConfigOrDefault<int>(configReader, "generalSettings", "kmCardSwipeTransmitDelay", 0);

            // Each of these URIs is null when its service entry is missing from the beacon
            // configuration.
            this.ImfpDataServiceUri = beaconCommunicationSettings.CommunicationConfig?.Services?.SecurePrinterApi?.Endpoint.ToString();
            this.SecurePrintDashboardUri = beaconCommunicationSettings.CommunicationConfig?.Services?.SecurePrintDashboardApi?.Endpoint.ToString();
            this.IdentityServiceUri = beaconCommunicationSettings.CommunicationConfig?.Services?.IdentityAuthority?.Endpoint.ToString();

            Uri? loginApiEndpoint = beaconCommunicationSettings.CommunicationConfig?.Services?.LoginApi?.Endpoint;
            this.ClientInfoUri = loginApiEndpoint != null ? this.CombineUri(loginApiEndpoint, "connect/userinfo") : null;

            this.UseCloudAuthentication = this.ConfigOrDefault<bool>(configReader, "generalSettings", "useCloudAuthentication", true);
            this.EnableLDAPSupport = this.ConfigOrDefault<bool>(configReader, "generalSettings", "enableLDAPSupport", true);
            string? enableCardRegistration = this.ConfigOrDefault<string>(configReader, "generalSettings", "enableCardRegistration", null);
            this.EnableCardRegistration = !string.IsNullOrWhiteSpace(enableCardRegistration) ? (bool?)bool.Parse(enableCardRegistration) : null;

            this.SecurePrintFailoverForced = false;

            // Same key as IsCloudMode above; the flag also decides whether AuthUrl is set.
            this.IsCloudBasedSiteService = this.ConfigOrDefault<bool>(configReader, "generalSettings", "isCloudBasedSiteService", false);
            if (this.IsCloudBasedSiteService)
            {
                // Only present for cloud sites (login API)
                this.AuthUrl = beaconCommunicationSettings.CommunicationConfig?.Services?.MfpClientAuthentication?.Endpoint.ToString();
            }

            // Communication settings
            var appDataLocation = configReader.GetSetting("generalSettings", "appdataLocation");
            // appdataLocation is read straight from the config reader, with no default and no
            // environment override.
            this.KeyDataPath = this._fileSystem.Path.Combine(appDataLocation, RegistrationKeyPath);
            this.CommunicationsConfigPath = this._fileSystem.Path.Combine(appDataLocation, CommunicationConfigPath);
            var proxy = beaconCommunicationSettings.CommunicationConfig?.Proxy;
            if (proxy?.Enabled == true)
            {
                // Credentials are attached only when a username is configured; otherwise the proxy
                // gets no explicit credentials.
                this.WebProxy = new WebProxy(proxy.Url);
                if (proxy.Username != null)
                {
                    this.WebProxy.Credentials = new NetworkCredential(proxy.Username, proxy.Password);
                }
            }

            this.AuthCardTapLabel = this.ConfigOrDefault<string>(configReader, "generalSettings", "authCardTapLabel", null);
            string? enableUiHelp = this.ConfigOrDefault<string>(configReader, "generalSettings", "enableUiHelp", null);
            this.EnableUiHelp = !string.IsNullOrWhiteSpace(enableUiHelp) ? (bool?)bool.Parse(enableUiHelp) : null;

            string pollRetryCardReaderRegistration = this.ConfigOrDefault<string>(
                configReader, "generalSettings", "pollRetryCardReaderRegistration", null);

            this.PollRetryCardReaderRegistration = !string.IsNullOrWhiteSpace(pollRetryCardReaderRegistration)
                ? (bool?)bool.Parse(pollRetryCardReaderRegistration) : null;

            string hpAccessoriesLocalCardSwipeImprovement = this.ConfigOrDefault<string>(
                configReader, "generalSettings", "hpAccessoriesLocalCardSwipeImprovement", null);
            // Unlike most nullable flags here, a blank setting gives true rather than null, so
            // only an explicit "false" turns this off.
            this.HpAccessoriesLocalCardSwipeImprovement = string.IsNullOrWhiteSpace(hpAccessoriesLocalCardSwipeImprovement)
                || bool.Parse(hpAccessoriesLocalCardSwipeImprovement);

            // This fix is only needed for non-optimal environments.
            // As such, it is disabled by default.
            string mfp24CardTypeMissingErrorCorrection =
                this.ConfigOrDefault<string>(configReader, "generalSettings", "mfp24CardTypeMissingErrorCorrection", null);

            this.Mfp24CardTypeMissingErrorCorrection = !string.IsNullOrWhiteSpace(mfp24CardTypeMissingErrorCorrection)
                ? (bool?)bool.Parse(mfp24CardTypeMissingErrorCorrection) : null;

            string hpCallbackLogoutDisabled = this.ConfigOrDefault<string>(
                configReader, "generalSettings", "hpCallbackLogoutDisabled", null);

            this.HpCallbackLogoutDisabled = !string.IsNullOrWhiteSpace(hpCallbackLogoutDisabled)
                ? (bool?)bool.Parse(hpCallbackLogoutDisabled) : null;

            string hpCallbackLoginDisabled = this.ConfigOrDefault<string>(
                configReader, "generalSettings", "hpCallbackLoginDisabled", null);

            // Blank means true here as well; only an explicit "false" leaves HP callback login
            // enabled.
            this.HpCallbackLoginDisabled = string.IsNullOrWhiteSpace(hpCallbackLoginDisabled)
                || bool.Parse(hpCallbackLoginDisabled);

            this.UseRedisBackplane = this.ConfigOrDefault<bool>(
                configReader, "Hewlett-PackardSettings", "useRedisBackplane", false);

            this.BackplaneEventKey = this.ConfigOrDefault<string>(
                configReader, "Hewlett-PackardSettings", "backplaneEventKey", "");

            // The default is empty, and the value is masked in every log through
            // SensitiveSettingNames.
            this.BackplaneConnectionString = this.ConfigOrDefault<string>(
                configReader, "Hewlett-PackardSettings", "backplaneConnectionString", "");

            this.SharedSignalrKey = this.ConfigOrDefault<string>(
                configReader, "Hewlett-PackardSettings", "sharedSignalrKey", "");

            // The default of 600 seconds is ten minutes.
            this.SiteServiceCacheExpiryInSeconds = this.ConfigOrDefault<int>(
                configReader, "generalSettings", "cacheExpiryInSeconds", 600);

            this.ShouldUseSlidingCacheExpiration = this.ConfigOrDefault<bool>(
                configReader, "generalSettings", "shouldUseSlidingCacheExpiration", true);

            this.IncludeVerbose = this.ConfigOrDefault<bool>(configReader, "LoggingSettings", "IncludeVerbose", false);
            this.DebugMFPAssetId = this.ConfigOrDefault<string>(configReader, "LoggingSettings", "DebugMFPAssetId", null);
            this.DebugMFPExpiration = this.ConfigOrDefault<string>(configReader, "LoggingSettings", "DebugMFPExpiration", null);

            this.Gatewayurl = this.ConfigOrDefault<string>(
                configReader, "generalSettings", "apiGatewayUrl", null);

            string gatewayLongPollingTimeout = this.ConfigOrDefault<string>(
                configReader, "generalSettings", "apiGatewayLongPollingTimeout", null);

            // Same nullable-int rule as jobRequestLimit: blank gives null, and other text must
            // parse.
            this.GatewayLongPollingTimeout = !string.IsNullOrWhiteSpace(gatewayLongPollingTimeout) ? (int?)int.Parse(gatewayLongPollingTimeout) : null;

            this.ThrottlingEnabled = this.ConfigOrDefault<bool>(
                configReader, "generalSettings", "throttlingEnabled", true);

            // Defaults to 12 connections per minute when throttling is enabled.
            this.AllowedConnectionsPerMinute = this.ConfigOrDefault<int>(
                configReader, "generalSettings", "allowedConnectionsPerMinute", 12);

            string touchlessPrintEnabled = this.ConfigOrDefault<string>(
                configReader, "generalSettings", "touchlessPrintEnabled", null);

            this.IsTouchlessPrintEnabled = !string.IsNullOrWhiteSpace(touchlessPrintEnabled)
                ? (bool?)bool.Parse(touchlessPrintEnabled) : null;

            string touchlessPrintUIDelaySeconds = this.ConfigOrDefault<string>(
                configReader, "generalSettings", "touchlessPrintUIDelaySeconds", null);

            this.TouchlessPrintUIDelaySeconds = !string.IsNullOrWhiteSpace(touchlessPrintUIDelaySeconds)
                ? (int?)int.Parse(touchlessPrintUIDelaySeconds) : null;

            this.AssemblyVersion = this.AssemblyFileVersionInfo.FileVersion;
            this.AssemblyMajorVersion = this.AssemblyFileVersionInfo.FileMajorPart.ToString();
            this.HostName = _machineName;
            this.EnableMocks = this.ConfigOrDefault<bool>(configReader, "generalSettings", "enableMocks", false);
            this.EnableDebug = this.ConfigOrDefault<bool>(configReader, "generalSettings", "enableDebug", false);

            string forceOnPremiseHpHomeDeviceAuthViaOxpd = this.ConfigOrDefault<string>(
                configReader, "generalSettings", "forceOnPremiseHpHomeDeviceAuthViaOxpd", null);

            this.ForceOnPremiseHpHomeDeviceAuthViaOxpd = !string.IsNullOrWhiteSpace(forceOnPremiseHpHomeDeviceAuthViaOxpd)
                ? (bool?)bool.Parse(forceOnPremiseHpHomeDeviceAuthViaOxpd) : null;

            string forceRicohLogout = this.ConfigOrDefault<string>(
                configReader, "generalSettings", "RicohForceLogoutIfUserBalanceInsufficient", null);

            this.RicohForceLogoutIfUserBalanceInsufficient = !string.IsNullOrWhiteSpace(forceRicohLogout)
                ? (bool?)bool.Parse(forceRicohLogout) : null;

            this.WebDavBaseUrl = this.BaseUrl + this.ScannedFileDirectory + "/";
            this.WebDavPath = DefaultWebDavPath;

            // Each call rereads and reparses the JSON file, and a vendor without a section gets
            // null.
            this.KmDefaultScanOptions = this.GetDefaultScanOptions(Vendor.KM);
            this.SolvimexDefaultScanOptions = this.GetDefaultScanOptions(Vendor.Solvimex);
            this.HpDefaultScanOptions = this.GetDefaultScanOptions(Vendor.HP);
            string fetchSmtpConfigurationFromFile = this.ConfigOrDefault<string>(
            configReader, "generalSettings", "useSmtpConfigurationFile", null);
            // Assigned here because GetSmtpSettings, called a few lines below, reads this
            // property.
            this.FetchSmtpConfigurationFromFileEnabled = !string.IsNullOrWhiteSpace(fetchSmtpConfigurationFromFile) ?
                (bool?)bool.Parse(fetchSmtpConfigurationFromFile) : null;
            // installLocation is read straight from the config reader, with no default or
            // environment override.
            var installLocation = configReader.GetSetting("generalSettings", "installLocation");
            var smtpConfigurationFile = this._fileSystem.Path.Combine(installLocation, SmtpConfigurationFilePath);
            this.ScanToEmailSettings = this.GetSmtpSettings(configReader, smtpConfigurationFile);

            string useTemporaryFileStorage = this.ConfigOrDefault<string>(
                configReader, "generalSettings", "useTemporaryFileStorage", null);

            // Blank means true, so temporary file storage stays on unless it is set to "false".
            this.UseTemporaryFileStorage = string.IsNullOrWhiteSpace(useTemporaryFileStorage) || bool.Parse(useTemporaryFileStorage);
            this.LogProvider.Runtime.LogVerbose(Vendor.BASE, $"EnvironmentService - Temporary File Storage Enabled: {this.UseTemporaryFileStorage}");

            // Runs last so that the logged values reflect the fully built instance.
            this.LogAttributes();
        }

        /// <summary>
        /// The only member that changes SecurePrintFailoverForced after construction.
        /// </summary>
        public void SetSecurePrintFailoverForced(bool isSecurePrintFailoverForced)
        {
            this.SecurePrintFailoverForced = isSecurePrintFailoverForced;
        }

        /// <summary>
        /// Dumps settings by reflection. For each interface the class implements, it reads every
        /// property of that name on the class and writes it to the runtime log and the console,
        /// masking sensitive names and flattening collections.
        /// </summary>
        private void LogAttributes()
        {
            var configType = this.GetType();
            // GetInterfaces also returns inherited interfaces, so a property can appear under more
            // than one heading.
            var interfaces = configType.GetInterfaces();

            LogProvider.Runtime.LogVerbose(Vendor.BASE,
                "Sentry Service Configuration:");

            foreach (var inter in interfaces)
            {
                var properties = inter.GetProperties();

                // Marker interfaces with no properties produce no heading at all.
                if (properties.Length == 0)
                {
                    continue; // Skip if there are no properties at all
                }

                LogProvider.Runtime.LogVerbose(Vendor.BASE, $"  --- {inter.Name} ----");

                Console.WriteLine($"  --- {inter.Name} ----");

                foreach (var propInfo in properties)
                {
                    // Looks up the class's own property by name, including non-public ones, so
                    // each value is read through the implementation; indexed properties are
                    // skipped.
                    var property = configType.GetProperty(propInfo.Name, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    if (property != null && property.CanRead && property.GetIndexParameters().Length == 0)
                    {
                        object? value;

                        try
                        {
                            // The getter runs on this instance, so any getter logic runs during
                            // logging.
                            value = property.GetValue(this);
                        }
                        catch (Exception ex)
                        {
                            // A throwing getter does not stop the dump; the exception message is
                            // printed as the value instead.
                            value = $"    <Error: {ex.Message}>";
                        }

                        // Masking is by property name and applies only to non-null values, so a
                        // null sensitive value prints as blank.
                        if (value != null && SensitiveSettingNames.Contains(property.Name))
                        {
                            value = "****";
                        }

                        // Strings are enumerable over their characters, so they are excluded.
                        // Lists such as SetupFunctionVersions print as "[5.1, 4.1]". A masked
                        // value is already a string, so it is never expanded.
                        if (value is System.Collections.IEnumerable enumerable && !(value is string))
                        {
                            var parts = new List<string>();
                            foreach (var item in enumerable)
                            {
                                parts.Add(item?.ToString() ?? "null");
                            }
                            value = "[" + string.Join(", ", parts) + "]";
                        }

                        LogProvider.Runtime.LogVerbose(Vendor.BASE, $"    {property.Name}: {value}");

                        Console.WriteLine($"    {property.Name}: {value}");
                    }
                }
            }
        }

        /// <summary>
        /// Populates function versions from config file.
        /// </summary>
        /// <param name="functionVersionString">Function version string containing comma separated version numbers e.g. 5.1,4.1.</param>
        /// <param name="defaultVersion">Default version numbers, comma separated like the setting, used if none exist in the setting.</param>
        /// <returns>List of version numbers.</returns>
        private List<string> PopulateFunctionVersions(string functionVersionString, string defaultVersion)
        {
            // Only a null or empty setting gets the default, split like the setting. Items are not
            // trimmed, so "5.1, 4.1" yields "5.1" and " 4.1".
            if (string.IsNullOrEmpty(functionVersionString))
            {
                functionVersionString = defaultVersion;
            }

            // "5.1,4.1" gives ["5.1", "4.1"], "4.1" gives ["4.1"], and a trailing comma as in
            // "5.1," leaves an empty last item.
            var versions = functionVersionString.Split(',').ToList();

            if (!versions.Any())
            {
                versions.Add(defaultVersion);
            }

            return versions;
        }

        /// <summary>
        /// Resolves one setting with this precedence: non-empty environment variable, then the
        /// config reader, then defaultValue. Text from either source is converted to T; a
        /// conversion failure is logged with its source and rethrown.
        /// </summary>
        private T ConfigOrDefault<T>(IConfigurationReader configReader, string section, string setting, T defaultValue)
        {
            T configValue = defaultValue;

            // Check for an environment variable override
            string envVarName = $"MPSCLIENTMFP_{section.ToUpperInvariant()}_{setting.ToUpperInvariant()}";
            // For example, section generalSettings and setting basePort give
            // MPSCLIENTMFP_GENERALSETTINGS_BASEPORT. An environment variable set to an empty
            // string counts as unset.
            string? envValue = Environment.GetEnvironmentVariable(envVarName);

            bool fromEnv = true;

            if (string.IsNullOrEmpty(envValue)) {
                // If no environment variable is found, fall back to configReader
                fromEnv = false;
                envValue = configReader.GetSetting(section, setting);
            }
            else
            {
                // The case-insensitive set masks camelCase keys such as sharedSignalrKey and
                // backplaneConnectionString in the override log.
                string loggedValue = SensitiveSettingNames.Contains(setting) ? "****" : envValue;

                this.LogProvider.Runtime.Log(Vendor.BASE, $"Environmental Override: {envVarName} envValue: {loggedValue}");

                System.Console.WriteLine($"Environmental Override: {envVarName} envValue: {loggedValue}");
            }

            // When neither source has text, the default passed in is returned unchanged.
            if (!string.IsNullOrEmpty(envValue))
            {
                try
                {
                    // Convert.ChangeType turns "true" into a bool and "4321" into an int; text
                    // that does not fit T throws, typically a FormatException.
                    configValue = (T)Convert.ChangeType(envValue, typeof(T));
                }
                catch (Exception ex)
                {
                    var source = fromEnv ? $"environment variable '{envVarName}'" : $"config section '{section}', setting '{setting}'";
                    this.LogProvider.Runtime.LogError(
                        Vendor.BASE,
                        $"Error converting value '{envValue}' from {source} to type {typeof(T).Name}. Exception: {ex.Message}");

                    // Rethrowing stops construction on a bad value rather than falling back to the
                    // default.
                    throw;
                }
            }

            return configValue;
        }

        /// <summary>
        /// XML overload used for the Canon and SMTP files. It reads the text of a named child
        /// element, and empty text keeps the default. The element must exist, because its Value is
        /// read without a null check.
        /// </summary>
        private T ConfigOrDefault<T>(XElement config, string element, T defaultValue)
        {
            T configValue = defaultValue;
            string stringValue = config.Element(element).Value;

            if (!string.IsNullOrEmpty(stringValue))
            {
                try
                {
                    configValue = (T)Convert.ChangeType(stringValue, typeof(T));
                }
                catch (Exception ex)
                {
                    this.LogProvider.Runtime.LogError(Vendor.BASE, $"Error getting setting of " + element + " from XeroxSettings.xml. Error: " + ex.Message);
                    throw;
                }
            }

            return configValue;
        }

        private Uri CombineUri(Uri uri, string path)
        {
            return new Uri(uri.AbsoluteUri.TrimEnd('/') + "/" + path.TrimStart('/'));
        }

        private void GetXeroxSettings(IConfigurationReader configReader)
        {
            // Resolves three file paths in the Xerox app-data area; nothing is read from them
            // here.
            this.MasterConfigFilePath = AppDataLocator.GetFile(Vendor.Xerox, "MasterConfig.xml");
            this.RequireRebootDeviceFilePath = AppDataLocator.GetFile(Vendor.Xerox, "RequireReboot.xml");
            this.DefaultJbaConfigFilePath = AppDataLocator.GetFile(Vendor.Xerox, "defaultJBAConfig.txt");
        }

        private void GeRicohSettings(IConfigurationReader configReader)
        {
            // Reads one Ricoh flag, which defaults to false.
            this.DisableNonExistUser = this.ConfigOrDefault<bool>(configReader, "generalSettings", "DisableRicohNonExistUser", false);
        }

        /// <summary>
        /// Loads the technician access key from CanonSettings.xml. An encrypted key is decrypted
        /// and accepted only if it is 6 to 12 digits. A plain key of 6 to 12 characters is
        /// encrypted and written back to the file. Every other case clears the key and logs
        /// guidance. File errors propagate out of the constructor.
        /// </summary>
        private void GetCanonSettings(IConfigurationReader configReader)
        {
            string configPath = this.ConfigOrDefault<string>(configReader, "CanonSettings", "configPath", DefaultCanonConfigPath);

            // Have to load the settings from file we have to make sure we store this file in AppData
            var filePath = this._fileSystem.Path.Combine(configPath, "CanonSettings.xml");

            // FileMode.Open needs the file to exist, so a missing CanonSettings.xml throws out of
            // the constructor.
            using (Stream stream = this._fileSystem.File.Open(filePath, FileMode.Open, FileAccess.Read))
            {
                var config = XDocument.Load(stream);
                XElement root = config.Root;
                bool updateFile = false;

                this.TechnicianAccessKey = this.ConfigOrDefault<string>(root, "TechnicianAccessKey", DefaulTechnicianAccessKey);

                // The flag decides the path: true means the stored value is ciphertext, and false
                // means it is plain text awaiting encryption.
                bool encrypted = this.ConfigOrDefault<bool>(root, "TechnicianAccessKeyEncrypted", false);
                if (encrypted)
                {
                    // Decrypt reports success through its return value, and the plain text arrives
                    // in the out parameter.
                    if (SimpleAesEncryptor.Decrypt(this.TechnicianAccessKey, "", out var plainTextKey))
                    {
                        // For example, "123456" passes, while "12345" (too short) or "12a456" (not
                        // all digits) is rejected.
                        if (plainTextKey.All(char.IsDigit) && plainTextKey.Length >= 6 && plainTextKey.Length <= 12)
                        {
                            this.TechnicianAccessKey = plainTextKey;
                        }
                        else
                        {
                            this.TechnicianAccessKey = "";  // device access key will not be used by the device
                            LogCanonTechnicianKeyHint("The technician access key is invalid.");
                        }
                    }
                    else
                    {
                        this.TechnicianAccessKey = "";  // device access key will not be used by the device
                        LogCanonTechnicianKeyHint("There was a problem decrypting the technician access key.");
                    }
                }
                else if (this.TechnicianAccessKey!=null && this.TechnicianAccessKey.Length >= 6 && this.TechnicianAccessKey.Length <= 12)
                {
                    // Save the encrypted values back to the settings file.
                    // This will occur once per deployment on service restart
                    string encryptedKey;
                    ////Valid PIN length confirmed. Now prepare encrypted values for settings file.
                    encrypted = SimpleAesEncryptor.Encrypt(this.TechnicianAccessKey, "", out encryptedKey);
                    // The ciphertext and Encrypt's success result go into the in-memory document.
                    // TechnicianAccessKey keeps the plain key for this run, and on the next start
                    // the flag sends the stored value through the decrypt branch.
                    root.Element("TechnicianAccessKey").SetValue(encryptedKey);
                    root.Element("TechnicianAccessKeyEncrypted").SetValue(encrypted);
                    updateFile = true;
                }
                else
                {
                    this.TechnicianAccessKey = "";  // device access key will not be used by the device
                    LogCanonTechnicianKeyHint("The technician access key is invalid. Changes were not saved.");
                }

                if (updateFile)
                {
                    // The read stream is released before the same path is reopened for writing,
                    // which is safe because the document is already fully in memory.
                    // FileMode.Create truncates the old content.
                    stream.Close();
                    using (var fileOut = this._fileSystem.File.Open(filePath, FileMode.Create, FileAccess.Write))
                    {
                        config.Save(fileOut);
                    }
                }
            }
        }

        /// <summary>
        /// Decides whether the SMTP file supplies scan-to-email settings. Its result is null unless
        /// file use is enabled, the file exists and ConfigurationActive is true. If use is enabled
        /// and the file is absent, it writes a template and still returns null. Errors are logged
        /// and rethrown.
        /// </summary>
        private ScanToEmailSettings GetSmtpSettings(IConfigurationReader configReader, string smtpConfigurationFile)
        {
            ScanToEmailSettings? smtpConfig = null;
            try
            {
                // Checked up front because both branches need it: one to read or create the file,
                // the other to log that it is ignored.
                bool isSmtpConfigFileExist = this._fileSystem.File.Exists(smtpConfigurationFile);
                // A null flag and false are treated alike, so only an explicit "true" turns on
                // file use.
                if (this.FetchSmtpConfigurationFromFileEnabled != null && FetchSmtpConfigurationFromFileEnabled.GetValueOrDefault() == true)
                {
                    if (isSmtpConfigFileExist)
                    {
                        if (this.IsFileActive(smtpConfigurationFile))
                        {
                            smtpConfig = this.ReadFromFile(smtpConfigurationFile);
                        }
                        else
                        {
                            this.LogProvider.Runtime.Log(Vendor.BASE, "The user should edit the SmtpConfigurationSettings file and set ConfigurationActive value to True before it can be used.");
                        }
                    }
                    else
                    {
                        // The template has ConfigurationActive set to false, so on the next start
                        // the file is only reported as inactive until someone edits it.
                        this.CreateSmtpConfigFile(smtpConfigurationFile);
                    }
                }
                else
                {
                    if (isSmtpConfigFileExist)
                    {
                        this.LogProvider.Runtime.Log(Vendor.BASE, "Ignoring the SmtpConfigurationSettings file as user has disabled useSmtpConfigurationFile setting.");
                    }
                }
            }
            catch (Exception ex)
            {
                this.LogProvider.Runtime.LogError(Vendor.BASE, "Error getting the smtp Configuration. Error: " + ex.Message);
                throw;
            }

            // The null-forgiving operator only silences the compiler; callers do receive null in
            // every case except an active file.
            return smtpConfig!;
        }

        /// <summary>
        /// Opens and parses the file only to read its ConfigurationActive element, which defaults
        /// to false when empty.
        /// </summary>
        private bool IsFileActive(string smtpConfigurationFile)
        {
            using (var stream = this._fileSystem.File.Open(smtpConfigurationFile, FileMode.Open, FileAccess.Read))
            {
                var config = XDocument.Load(stream);
                XElement root = config.Root;
                return this.ConfigOrDefault<bool>(root, "ConfigurationActive", false);
            }
        }

        /// <summary>
        /// Parses the SMTP file a second time after IsFileActive and maps its elements onto a new
        /// ScanToEmailSettings. An unencrypted password is encrypted in the file, while the
        /// returned object always carries the usable plain password.
        /// </summary>
        private ScanToEmailSettings ReadFromFile(string smtpConfigurationFile)
        {
            using (var stream = this._fileSystem.File.Open(smtpConfigurationFile, FileMode.Open, FileAccess.Read))
            {
                var config = XDocument.Load(stream);
                XElement root = config.Root;
                bool shouldUpdateFile = false;

                var configuration = new ScanToEmailSettings();
                configuration.SmtpPort = this.ConfigOrDefault<int>(root, "SmtpPort", DefaultSmtpPort);
                configuration.IsToEmailEditable = this.ConfigOrDefault<bool>(root, "IsToEmailEditable", true);

                // Megabytes to bytes: 5 gives 5,242,880. The arithmetic uses int, so only sizes up
                // to 2047 fit.
                int maximumFileSizeBytes = this.ConfigOrDefault<int>(root, "MaximumFileSize", DefaultMaximumFileSize) * 1024 * 1024;

                configuration.MaximumFileSize = maximumFileSizeBytes;
                configuration.EnableSslTls = this.ConfigOrDefault<bool>(root, "EnableSslTls", true);
                configuration.SmtpServer = this.ConfigOrDefault<string>(root, "SmtpServer", string.Empty);
                configuration.SmtpUsername = this.ConfigOrDefault<string>(root, "SmtpUsername", string.Empty);

                string configuredPassword = this.ConfigOrDefault<string>(root, "SmtpPassword", string.Empty);
                bool passwordCurrentlyEncrypted = this.ConfigOrDefault<bool>(root, "SmtpPasswordEncrypted", false);
                if (passwordCurrentlyEncrypted)
                {
                    // After decryption the local flag means "still encrypted", so it is true only
                    // when decryption failed. Nothing is written back in this branch.
                    passwordCurrentlyEncrypted = !SimpleAesEncryptor.Decrypt(configuredPassword, "", out var plainTextPassword);
                    configuredPassword = plainTextPassword;
                }
                else if (!string.IsNullOrEmpty(configuredPassword))
                {
                    string encryptedPassword;
                    // The first read of a plain password encrypts it into the file and records
                    // Encrypt's result as the flag; the current run still returns the plain
                    // password.
                    passwordCurrentlyEncrypted = SimpleAesEncryptor.Encrypt(configuredPassword, "", out encryptedPassword);
                    root.Element("SmtpPassword").SetValue(encryptedPassword);
                    root.Element("SmtpPasswordEncrypted").SetValue(passwordCurrentlyEncrypted);
                    shouldUpdateFile = true;
                }

                if (shouldUpdateFile)
                {
                    // The read handle must be closed before the same file is reopened with
                    // FileMode.Create, which truncates it; the document is already fully loaded.
                    stream.Close();
                    using (var fileOut = this._fileSystem.File.Open(smtpConfigurationFile, FileMode.Create, FileAccess.Write))
                    {
                        config.Save(fileOut);
                    }
                }

                configuration.SmtpPassword = configuredPassword;

                return configuration;
            }
        }

        /// <summary>
        /// Writes a starter SMTP file. It starts with a sample as an XML comment, then a root named
        /// after ScanToEmailSettings with one child per public property, except the two From
        /// properties. ConfigurationActive and SmtpPasswordEncrypted are appended as false. Errors
        /// are logged and rethrown.
        /// </summary>
        private void CreateSmtpConfigFile(string filePath)
        {
            string comment = "<ScanToEmailSettings>\r\n" +
                "  <SmtpServer>smtp.xyz.com<SmtpServer/>\r\n" +
                "  <SmtpPort>25<SmtpPort/>\r\n" +
                "  <EnableSslTls>true<EnableSslTls/>\r\n" +
                "  <SmtpUsername>abc@xyz.com<SmtpUsername/>\r\n" +
                "  <SmtpPassword>your-SMTP-password<SmtpPassword/>\r\n" +
                "  <SmtpPasswordEncrypted>false<SmtpPasswordEncrypted/>\r\n" +
                "  <IsToEmailEditable>true<IsToEmailEditable/>\r\n" +
                "  <MaximumFileSize>5<MaximumFileSize/>\r\n" +
                "  <ConfigurationActive>false</ConfigurationActive>\r\n" +
                "</ScanToEmailSettings>\n";
            try
            {
                this.LogProvider.Runtime.Log(Vendor.BASE, "Creating a new blank SMTP configuration file");
                var smtpToEmailConfiguration = new ScanToEmailSettings();
                var xmlWriterSettings = new XmlWriterSettings { Indent = true, NewLineChars = Environment.NewLine };
                using (var stream = this._fileSystem.File.Open(filePath, FileMode.Create, FileAccess.Write))
                {
                    using (var xmlWriter = XmlWriter.Create(stream, xmlWriterSettings))
                    {
                        // The sample goes in as an XML comment ahead of the root element, so it is
                        // never parsed as settings.
                        xmlWriter.WriteComment(comment);
                        // The root element is named after the class, and its children are named
                        // after its properties, the same names that ReadFromFile looks up.
                        xmlWriter.WriteStartElement(typeof(ScanToEmailSettings).Name);
                        foreach (var prop in typeof(ScanToEmailSettings).GetProperties())
                        {
                            if (prop.Name == nameof(smtpToEmailConfiguration.FromAddress)
                                || prop.Name == nameof(smtpToEmailConfiguration.FromAddressConfigurationEnabled))
                            {
                                continue;
                            }

                            // Values come from a newly constructed instance; a null value becomes
                            // an empty element, which ReadFromFile later treats as "use the
                            // default".
                            var propValue = prop.GetValue(smtpToEmailConfiguration);
                            xmlWriter.WriteStartElement(prop.Name);
                            xmlWriter.WriteString(propValue != null ? propValue.ToString() : string.Empty);
                            xmlWriter.WriteEndElement();
                        }

                        // With ConfigurationActive false, GetSmtpSettings ignores the file until
                        // it is edited.
                        xmlWriter.WriteElementString("ConfigurationActive", "false");
                        xmlWriter.WriteElementString("SmtpPasswordEncrypted", "false");

                        xmlWriter.WriteEndElement();
                    }
                }
            }
            catch (Exception ex)
            {
                this.LogProvider.Runtime.LogError(Vendor.BASE, "Error creating SMTP configuration file. Error: " + ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Reads DefaultScanOptions.json from the application base directory and returns the
        /// section for one vendor, deserialized. A missing file, empty text or absent vendor key
        /// gives null; parse errors are logged and rethrown.
        /// </summary>
        private ScanAttributesConfiguration GetDefaultScanOptions(Vendor vendorName)
        {
            var installLocation = AppDomain.CurrentDomain.BaseDirectory;
            var defaultScanOptionsPath = this._fileSystem.Path.Combine(installLocation, DefaultScanOptionsFilePath);
            ScanAttributesConfiguration? defaultScanOptions = null;
            try
            {
                if (this._fileSystem.File.Exists(defaultScanOptionsPath))
                {
                    var scanOptions = this._fileSystem.File.ReadAllText(defaultScanOptionsPath);
                    if (!string.IsNullOrEmpty(scanOptions))
                    {
                        // Looks up the JSON path given by the enum name, which for a plain name is
                        // a top-level key; for example, Vendor.HP looks up "HP".
                        var vendor = JToken.Parse(scanOptions)?.SelectToken(vendorName.ToString());
                        defaultScanOptions = vendor != null ? this.GetDeserializedDefaultScanOptions(vendor) : null;
                    }
                }
            }
            catch (Exception ex)
            {
                this.LogProvider.Runtime.LogError(Vendor.BASE, "Error getting the default scan options. Error: " + ex.Message);
                throw;
            }

            return defaultScanOptions!;
        }

        /// <summary>
        /// The Newtonsoft token is converted back to JSON text and bound with System.Text.Json,
        /// whose default property matching is case-sensitive.
        /// </summary>
        private ScanAttributesConfiguration GetDeserializedDefaultScanOptions(JToken defaultScanOptions) => JsonSerializer.Deserialize<ScanAttributesConfiguration>(defaultScanOptions.ToString())!;

        /// <summary>
        /// Logs the given title followed by fixed guidance lines, all at error level under the
        /// Canon vendor.
        /// </summary>
        private void LogCanonTechnicianKeyHint(string title)
        {
            this.LogProvider.Runtime.LogError(Vendor.Canon, title);
            this.LogProvider.Runtime.LogError(Vendor.Canon, "In CanonSettings.xml the TechnicianAccessKey must be numbers only and be between 6 and 12 numbers in length.");
            this.LogProvider.Runtime.LogError(Vendor.Canon, "Set the TechnicianAccessKey value appropriately, set the TechnicianAccessKeyEncrypted value to false, then restart the site service.");
            this.LogProvider.Runtime.LogError(Vendor.Canon, "A valid key will automatically be encrypted after the restart.");
        }
    }
}
