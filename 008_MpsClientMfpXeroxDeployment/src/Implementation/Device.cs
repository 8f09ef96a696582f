/*
 * Drives one Xerox multifunction printer through being taken under management and being released
 * again. It uses the injected SNMP client and several web service clients that are built per call.
 * The constructor already does device I/O: it turns on the needed device web services, reads the
 * HTTP and HTTPS ports, picks the admin account and logon type, loads prompt strings for the
 * device language, and reads the model, interface versions and EIP level into fields that later
 * steps rely on. Manage and Unmanage run fixed, ordered lists of steps through UnwindableSteps.
 * Each step returns a StepResult, which may carry a delegate that reverses its change.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Autofac;
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Messaging;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using ElteLix.Mps.Client.Mfp.Common.Implementation;
using ElteLix.Mps.Client.Mfp.Constants;
using Mps.Client.Mfp.Xerox.Deployment.App_GlobalResources;
using Mps.Client.Mfp.Xerox.Deployment.Interface;
using Mps.Client.Mfp.Xerox.Deployment.Schema;
using Mps.Client.Mfp.Xerox.Deployment.ServiceClient;
using Mps.Client.Mfp.Xerox.Utils;
using Mps.Client.Mfp.Xerox.Utils.DeviceHandler;
using Mps.Client.Mfp.Xerox.Utils.Enum;
using Mps.Client.Mfp.Xerox.Utils.Implementation.XeroxSetting;
using Mps.Client.Mfp.Xerox.Utils.Interface;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.Xerox.Deployment.Implementation
{
    /// <summary>
    /// An instance is bound to the single device address in the setup details. The constructor
    /// already talks to that device over SNMP and HTTP, so building one can be slow, and what it
    /// reads stays fixed for the object's lifetime except for the two interface version fields.
    /// </summary>
    public class Device : IDevice
    {
        private readonly ILogProvider _logger;
        private readonly IXeroxEnvironment _xeroxEnvironment;
        private readonly IXeroxSetting _xeroxSetting;
        private readonly CynoLor.IResourceResolver _resourceResolver;
        private readonly IWebServiceEnvironment _webServiceEnvironment;
        private readonly IXeroxDeviceSetupDetails _xeroxDeviceSetupDetails;
        private readonly ISppSettingsService _sppSettingsService;
        private readonly ICustomerIdResolver _customerIdResolver;
        /// <summary>
        /// EIP software level assumed when the device reports none. Version 3.5 is below the 4.2
        /// threshold in VerifyTimeSync, so with these defaults the clock check is skipped.
        /// </summary>
        private readonly int _eipMajorVersion = 3;
        private readonly int _eipMinorVersion = 5;
        /// <summary>
        /// SNMP client created from the device address and password at construction. Most settings
        /// steps, the reboot and the online/offline polling go through it.
        /// </summary>
        private readonly ISnmpClient _snmpClient;
        /// <summary>
        /// Interface versions are filled from device information in the constructor. If still
        /// unknown, SetupInitialFunction or SetupJBAAsync probe the device and overwrite these
        /// fields, so later steps see the probed value.
        /// </summary>
        private ServiceInterfaceVersion _uiConfigInterfaceVersion;
        private ServiceInterfaceVersion _accessConfigInterfaceVersion;
        /// <summary>
        /// Admin account and password passed to each configuration and registration client this
        /// class builds; the admin name falls back to "admin" in GetDeviceAdmin.
        /// </summary>
        private readonly string _deviceAdmin;
        private readonly string _devicePass;
        private readonly string _ipAddress;
        /// <summary>
        /// Device model from device information, empty when it could not be read. The Versa, Alta
        /// and Prime checks are substring tests on it, so an empty model makes all of them false.
        /// </summary>
        private readonly string _model;
        /// <summary>
        /// Icon file appended to the theme-specific image folder when the app is registered on the
        /// device.
        /// </summary>
        private readonly string iconFileName = "evritro_256x192.png";
        /// <summary>
        /// Localized strings for the device's own language, used only to build the login prompt
        /// text shown on the device.
        /// </summary>
        private readonly System.Resources.ResourceSet _resourceSet;
        /// <summary>
        /// Ports are read over SNMP at construction, with environment defaults if a read fails.
        /// They are passed to the web clients, and the HTTPS port is also put into the
        /// authentication path query.
        /// </summary>
        private readonly int _httpPort;
        private readonly int _httpsPort;
        private readonly bool _usePasswordDigest;
        /// <summary>
        /// Browser type sent with the app registration. It starts as second generation and the
        /// constructor switches it to third generation only when the device lists that browser.
        /// </summary>
        private readonly string _eipBrowserType = SECOND_GEN_BROWSER;
        /// <summary>
        /// Derived once from the card and keyboard workflow flags; it selects which login prompt
        /// text is written to the device.
        /// </summary>
        private readonly LogonType _logonType;
        private readonly string _accountingServiceAddress;
        /// <summary>
        /// Names of the device home pathway. SetupInitialFunction tries them in this order and
        /// treats any of them, ignoring case, as already being the default.
        /// </summary>
        private const string DEFAULT_PATHWAY_LEGACY = "Services Home";
        private const string DEFAULT_PATHWAY_FUJI_XEROX = "ServicesHome";
        private const string DEFAULT_PATHWAY_VERSA = "Home";
        private const string SECOND_GEN_BROWSER = "secondGenEIPBrowser";
        private const string THIRD_GEN_BROWSER = "thirdGenEIPBrowser";
        /// <summary>
        /// Order matters here. The SNMP client must exist before web services are enabled and ports
        /// read, and the ports and admin name must be set before DeviceConfigClient is built. Only
        /// resourceResolver is checked for null; the setup details object is dereferenced at once,
        /// so a null one throws NullReferenceException.
        /// </summary>
        public Device(
            ILogProvider logger,
            IXeroxEnvironment xeroxEnvironment,
            IXeroxSetting xeroxSetting,
            CynoLor.IResourceResolver resourceResolver,
            IWebServiceEnvironment webServiceEnvironment,
            ICustomerIdResolver customerIdResolver,
            ISppSettingsService sppSettingsService,
            IXeroxDeviceSetupDetails xeroxDeviceSetupDetails,
            Func<string, string, ISnmpClient> snmpClientFactory)
        {
            _resourceResolver = resourceResolver ?? throw new ArgumentNullException(nameof(resourceResolver));
            _logger = logger;
            _xeroxEnvironment = xeroxEnvironment;
            _webServiceEnvironment = webServiceEnvironment;
            _customerIdResolver = customerIdResolver;
            _xeroxDeviceSetupDetails = xeroxDeviceSetupDetails;
            _sppSettingsService = sppSettingsService;
            _model = string.Empty;
            _ipAddress = string.Empty;
            _accessConfigInterfaceVersion = ServiceInterfaceVersion.UnknownServiceVersion;
            // Address and password come from the setup details and are the credentials the SNMP
            // factory receives next.
            _devicePass = _xeroxDeviceSetupDetails.DevicePassword;
            _ipAddress = _xeroxDeviceSetupDetails.DeviceAddress;
            _xeroxSetting = xeroxSetting;
            _snmpClient = snmpClientFactory(_ipAddress, _devicePass);
            // Runs before any web service client is created, because those clients need the
            // registration, configuration and access services on the device. Failures inside it
            // are only logged and do not stop construction.
            EnableDeviceWebServices();
            // Ports are read after the services are enabled and before any HTTP client exists,
            // since each client constructor below takes them.
            _httpPort = QueryHttpDevicePort();
            _httpsPort = QueryHttpsDevicePort();
           _deviceAdmin = GetDeviceAdmin();
           _logonType = GetLogonType();
            // The language read over SNMP is normalized to a supported culture. GetResourceSet
            // with tryParents true falls back through parent cultures to the neutral resources
            // when the exact culture has none.
            _snmpClient.getDeviceLanguage(out string lang);
            var cultureInfo = _resourceResolver.SanitizeCulture(lang);
            _resourceSet = GlobalResource.ResourceManager.GetResourceSet(cultureInfo, true, true);
            _usePasswordDigest = _xeroxSetting.UsePasswordDigest;
            _accountingServiceAddress = _xeroxSetting.AccountingServiceAddress;
            // One device information request supplies the model, interface versions, EIP level and
            // browser list. If it returns null, the defaults stay: empty model, unknown access
            // configuration version, EIP 3.5 and the second-generation browser.
            var deviceClient = new DeviceConfigClient(_logger, _ipAddress, _deviceAdmin, _devicePass, _httpPort, _httpsPort, _usePasswordDigest);
            var deviceInfo = deviceClient.SendGetDeviceInformationRequest();
            if (deviceInfo != null)
            {
                var device = deviceInfo.device;
                if (device != null)
                {
                    _model = device.model;
                }
            
                var version = deviceInfo.version;
                if (version != null)
                {
                    // A missing version entry becomes UnknownServiceVersion through
                    // ConvertInterfaceVersion. The steps that need it then either probe the device
                    // or fail.
                    _accessConfigInterfaceVersion = ConvertInterfaceVersion(version.accessConfigWS);
                    _uiConfigInterfaceVersion = ConvertInterfaceVersion(version.uiConfigWS);
                    // Only when the EIP section is present do the 3.5 defaults get replaced, which
                    // decides whether VerifyTimeSync compares clocks.
                    var eip = version.eipSoftware;
                    if (eip != null)
                    {
                        _eipMajorVersion = eip.majorVersion;
                        _eipMinorVersion = eip.minorVersion;
                    }
                }
                
                _eipBrowserType = IsThirdGenBrowserSupported(deviceInfo) ? THIRD_GEN_BROWSER : SECOND_GEN_BROWSER;
            }
        }
        /// <summary>
        /// Takes the device under management. The existing registration checksum is read first so
        /// that registration updates an existing app entry instead of adding a second one. The
        /// overall message and result come from the UnwindableSteps run.
        /// </summary>
        public bool Manage(out string msg)
        {
            // Only a failed registration listing aborts here. A device without the app yields
            // checksum 0, which RegisterSecureReleaseApp treats as "register new".
            if (!GetEvritroInstallChecksum(out var checksum))
            {
                msg = GlobalResource.generic_error_unknown;
                return false;
            }

            // Order: reset the JBA config and reboot, check SSL and clock before changing
            // anything, set the home pathway without probing the UI version, register the app, set
            // up accounting and authentication, set the pathway to "Secure Print" with probing,
            // lock features, install certificates, reboot, and purge the JBA log. SetCardOnly gets
            // !UseKeyboard, so card-only mode follows a disabled keyboard login. SetupJBAAsync is
            // blocked on with GetAwaiter().GetResult(), so it runs on this thread and its
            // exceptions surface unwrapped rather than as AggregateException.
            var results = UnwindableSteps.Start()
                .Add(() => ResetJbaConfiguration())
                .Add(() => Reboot(waitForRestart: true))
                .Add(() => VerifySslEnabled())
                .Add(() => VerifyTimeSync())
                .Add(() => SetupInitialFunction(useDefault: true, verifyUIConfigInterfaceVersion: false))
                .Add(() => RegisterSecureReleaseApp(checksum))
                .Add(() => SetupJBAAsync(enableJBA: true, verifyAccessConfigInterfaceVersion: true).GetAwaiter().GetResult())
                .Add(() => EnableConvAuth(true))
                .Add(() => SetAuthAppPath())
                .Add(() => SetServerConnection())
                .Add(() => SetTitle())
                .Add(() => SetPrompt())
                .Add(() => EnableKeyboardLogin(UseKeyboard))
                .Add(() => SetAccountingCodeAccess(true))
                .Add(() => DisableEmbeddedCardReader())
                .Add(() => SetCardOnly(!UseKeyboard))
                .Add(() => SetupInitialFunction(false, true))
                .Add(() => ConfigureAllFeatureAccess(true))
                .Add(() => GetSslStatus())
                .Add(() => InstallTrustCertificates())
                .Add(() => Reboot(waitForRestart: true))
                .Add(() => PurgeJbaLog())
                .Execute();

            msg = results.Message;
            return results.Result;
        }
        /// <summary>
        /// Releases the device. The home pathway is restored first, authentication is switched off
        /// and features unlocked, then JBA is disabled without probing the interface version, so an
        /// unknown access configuration version fails that step. The app is deleted using the
        /// checksum read before any step, trust certificates are removed, and the reboot waits for
        /// restart only on Prime models.
        /// </summary>
        public bool Unmanage(out string msg)
        {
            if (!GetEvritroInstallChecksum(out var checksum))
            {
                msg = GlobalResource.generic_error_unknown;
                return false;
            }

            var results = UnwindableSteps.Start()
                .Add(() => SetupInitialFunction(useDefault: true, verifyUIConfigInterfaceVersion: false))
                .Add(() => RemoveEvritroAuthentication())
                .Add(() => ConfigureAllFeatureAccess(false))
                .Add(() => SetupJBAAsync(enableJBA: false, verifyAccessConfigInterfaceVersion: false).GetAwaiter().GetResult())
                .Add(() => UnregisterSecureReleaseApp(checksum))
                .Add(() => RemoveTrustCertificates())
                .Add(() => Reboot(IsRebootRequired))
                .Execute();

            msg = results.Message;
            return results.Result;
        }
        /// <summary>
        /// Produces the words used in log messages only.
        /// </summary>
        private string BoolToEnable(bool value)
        {
            return value ? "enable" : "disable";
        }
        /// <summary>
        /// A null version from the device maps to UnknownServiceVersion; otherwise major, minor and
        /// revision are copied as reported.
        /// </summary>
        private static ServiceInterfaceVersion ConvertInterfaceVersion(InterfaceVersionType version)
        {
            return version != null ? new ServiceInterfaceVersion(version.majorVersion, version.minorVersion, version.revision) : ServiceInterfaceVersion.UnknownServiceVersion;
        }
        private string GetDeviceAdmin()
        {
            // If it is empty the default device username is "admin" that is needed to login to the device
            var deviceAdmin = "admin";
            // Whitespace-only usernames count as empty too, so a value of spaces also yields
            // "admin".
            if(!string.IsNullOrWhiteSpace(_xeroxDeviceSetupDetails.DeviceUsername))
            {
                deviceAdmin = _xeroxDeviceSetupDetails.DeviceUsername;
            }
            return deviceAdmin;
        }
        /// <summary>
        /// Mapping of the two workflow flags: card and keyboard both on gives Both, only card gives
        /// Card, only keyboard gives Keyboard, and neither gives None. For None,
        /// GetAuthenticationPrompt returns an empty string.
        /// </summary>
        private LogonType GetLogonType()
        {
            if (UseCard && UseKeyboard) return LogonType.Both;
            if (UseCard && !UseKeyboard) return LogonType.Card;
            if (!UseCard && UseKeyboard) return LogonType.Keyboard;
            return LogonType.None;
        }

        /// <summary>
        /// A flag is on only when the setup value equals "on" ignoring case. The static
        /// string.Equals accepts null, so null, empty or any other text means off.
        /// </summary>
        private bool UseKeyboard => string.Equals(_xeroxDeviceSetupDetails.WorkflowCredentials, "on", StringComparison.InvariantCultureIgnoreCase);
        private bool UseCard => string.Equals(_xeroxDeviceSetupDetails.WorkflowCard, "on", StringComparison.InvariantCultureIgnoreCase);
        /// <summary>
        /// Model checks are lower-cased substring tests, so "versa" anywhere in the model name
        /// matches. Prime is the only model family for which Unmanage waits for the reboot to
        /// finish.
        /// </summary>
        private bool IsAltaOrVersa => IsAlta || IsVersa;
        private bool IsVersa => _model.ToLower().Contains("versa");
        private bool IsAlta => _model.ToLower().Contains("alta");
        private bool IsPrime => _model.ToLower().Contains("prime");
        private bool IsRebootRequired => IsPrime;
        
        /// <summary>
        /// Finds the first registration whose name contains "Secure Print" and returns its
        /// checksum. It returns true with 0 when nothing matches. It returns false with 0 only when
        /// the listing itself comes back null, and then the client's LastError is logged.
        /// </summary>
        private bool GetEvritroInstallChecksum(out int checksum)
        {
            // get cui registration info from device
            var regClient = new CuiRegistrationClient(_logger, _ipAddress, _deviceAdmin, _devicePass, _httpPort, _httpsPort, _usePasswordDigest);
            // Each entry pairs an app name (Key) with its registration checksum (Value).
            var appList = regClient.ListRegistrations();
            if (appList != null)
            {
                // The match is a case-sensitive substring test on the key. If several entries
                // match, the first in the client's order wins.
                var appResults = appList.Where(app => app.Key.Contains("Secure Print"));
                if (appResults.Any())
                {
                    _logger.Deployment.Log(Vendor.Xerox, "[Device.GetEvritroInstallChecksum] App found");
                    checksum = appResults.First().Value;
                    return true;
                }
                _logger.Deployment.Log(Vendor.Xerox, "[Device.GetEvritroInstallChecksum] No app found");
                checksum = 0;
                return true;
            }
            _logger.Deployment.LogError(Vendor.Xerox, "[Device.GetEvritroInstallChecksum] Error in regClient.ListRegistrations: " + regClient.LastError);
            checksum = 0;
            return false;
        }
        /// <summary>
        /// Registers or updates the app entry on the device, pointing it at the web service base
        /// URL with the device id as token. A nonzero input checksum updates that registration and
        /// zero creates a new one. A returned checksum of 0 from either call means failure. On
        /// success, the undo delegate deletes the registration by its new checksum.
        /// </summary>
        private StepResult RegisterSecureReleaseApp(int checksum)
        {
            int newChecksum;
            var success = true;

            // Theme name could have value of empty str or null.
            var localization = string.Equals(_xeroxDeviceSetupDetails.ThemeName, "evritroCloud", StringComparison.OrdinalIgnoreCase) ? "evritroCloud" : "beacon";

            var regClient = new CuiRegistrationClient(_logger, _ipAddress, _deviceAdmin, _devicePass, _httpPort, _httpsPort, _usePasswordDigest);
            
            // The device id is URL-encoded because it goes into the query string of the app
            // location.
            string urlEncodedToken = WebUtility.UrlEncode(_xeroxDeviceSetupDetails.DeviceId);

            // Base64encode /xerox/ for vendorApi
            var convAuthRootPath = "/xerox/";
            // For example, "/xerox/" encodes to L3hlcm94Lw==, giving an app location of BaseUrl
            // followed by ?token=<encoded id>&vendorApi=L3hlcm94Lw==&vendor=xerox.
            var base64EncodedconvAuthRootPath = Convert.ToBase64String(Encoding.UTF8.GetBytes(convAuthRootPath));
            var registrationUriQueryParam = "?token="+urlEncodedToken +"&vendorApi="+base64EncodedconvAuthRootPath +"&vendor=xerox";
            // BaseUrl is joined to the query and paths with no separator, so the icon and
            // description paths rely on it ending in a slash.
            var appLocation = $"{_webServiceEnvironment.BaseUrl + registrationUriQueryParam}";
            var iconLocation = _webServiceEnvironment.BaseUrl + "images/xerox/" + localization + "/" + iconFileName;
            var descriptionFileName = _webServiceEnvironment.BaseUrl + "assets/xerox/description.xsd";
           
            // A checksum from GetEvritroInstallChecksum identifies the existing entry; 0 means
            // none was found.
            if (checksum != 0)
            {
                // update existing registration on the device
                newChecksum = regClient.UpdateRegistration(appLocation, checksum, iconLocation, descriptionFileName, _eipBrowserType);
                if (newChecksum == 0)
                {
                    success = false;
                    _logger.Deployment.LogError(Vendor.Xerox, "[Device.RegisterSecureReleaseApp] Error calling regClient.UpdateRegistration: " + regClient.LastError);
                }
            }
            else
            {
                // register a new app on the device
                newChecksum = regClient.PutRegistration(appLocation, iconLocation, descriptionFileName, _eipBrowserType);
                if (newChecksum == 0)
                {
                    success = false;
                    _logger.Deployment.LogError(Vendor.Xerox, "[Device.RegisterSecureReleaseApp] Error calling regClient.PutRegistration: " + regClient.LastError);
                }
            }

            // check last result
            if (success)
            {
                // The new checksum is captured so the undo deletes exactly the registration made
                // or updated here.
                return StepResult.Success(() => { UnregisterSecureReleaseApp(newChecksum); });
            }

            // The not-found error is kept apart from the generic registration failure by comparing
            // LastError with the resource text.
            if (regClient.LastError == GlobalResource.generic_error_registration_not_found)
            {
                return StepResult.Failure(GlobalResource.generic_error_registration_not_found);
            }
            return StepResult.Failure(GlobalResource.generic_error_could_not_register);
        }
        /// <summary>
        /// Deletes the "Secure Print" registration with the given checksum. It is used by Unmanage
        /// and as the undo of registration. In Unmanage, 0 is passed when the earlier listing found
        /// no app.
        /// </summary>
        private StepResult UnregisterSecureReleaseApp(int checksum)
        {
            var regClient = new CuiRegistrationClient(_logger, _ipAddress, _deviceAdmin, _devicePass, _httpPort, _httpsPort, _usePasswordDigest);
            if (regClient.DeleteRegistration(appName:"Secure Print", checksum))
            {
                return StepResult.Success();
            }
            return StepResult.Failure(GlobalResource.generic_error_could_not_unregister);
        }

        /// <summary>
        /// Sets the screen shown after login: the home pathway when useDefault is true, otherwise
        /// the "Secure Print" app. The current pathway is read first, and the undo delegate writes
        /// it back. The UI configuration version must be known; with verification on, it is fetched
        /// once and cached in the field.
        /// </summary>
        private StepResult SetupInitialFunction(bool useDefault, bool verifyUIConfigInterfaceVersion)
        {
            _logger.Deployment.LogVerbose(Vendor.Xerox, $"+[{nameof(Device)}.{nameof(SetupInitialFunction)}");
            // The client is created before the version check because both the probe and the
            // pathway calls use it.
            var uiConfigClient = new UiConfigClient(_logger, _ipAddress, _deviceAdmin, _devicePass, _httpPort, _httpsPort, _usePasswordDigest);
            // With verification off, an unknown version is not probed, and the step fails at the
            // next check.
            if (_uiConfigInterfaceVersion == ServiceInterfaceVersion.UnknownServiceVersion && verifyUIConfigInterfaceVersion)
            {
                var uiVersion = uiConfigClient.GetInterfaceVersion();
                if (uiVersion == null)
                {
                    _logger.Deployment.Log(Vendor.Xerox, $"[{nameof(Device)}.{nameof(SetupInitialFunction)}] Device {_xeroxDeviceSetupDetails.DeviceAddress} does not support UI configuration");
                    _logger.Deployment.LogVerbose(Vendor.Xerox, "-[Device.SetupInitialFunction] Success: false");
                    return StepResult.Failure(GlobalResource.generic_error_ui_config_version);
                }
                _uiConfigInterfaceVersion = uiVersion;
            }

            if (_uiConfigInterfaceVersion == ServiceInterfaceVersion.UnknownServiceVersion)
            {
                _logger.Deployment.Log(Vendor.Xerox, $"[{nameof(Device)}.{nameof(SetupInitialFunction)}] Device {_xeroxDeviceSetupDetails.DeviceAddress} does not support UI configuration");
                _logger.Deployment.LogVerbose(Vendor.Xerox, "-[Device.SetupInitialFunction] Success: false");
                return StepResult.Failure(GlobalResource.generic_error_ui_config_version);
            }

            bool retVal;
            // If the current pathway cannot be read, nothing is written and the step fails.
            var success = uiConfigClient.GetDefaultPathway(out var oldValue);
            if (success)
            {
                if (useDefault)
                {
                    // The write is skipped when the device already shows any of the three home
                    // names.
                    if (IsPathwayAlreadySetToDefault(oldValue))
                    {
                        _logger.Deployment.LogVerbose(Vendor.Xerox, $"[{nameof(Device)}.{nameof(SetupInitialFunction)}] Default pathway is already set to the default for {_xeroxDeviceSetupDetails.DeviceAddress}");
                        retVal = true;
                    }
                    else
                    {
                        // The names are tried in order and the loop stops at the first the device
                        // accepts. For example, a device rejecting "Services Home" but accepting
                        // "ServicesHome" stops after the second call. If all three are rejected,
                        // retVal stays false.
                        retVal = uiConfigClient.SetDefaultPathway(DEFAULT_PATHWAY_LEGACY);
                        if (!retVal & useDefault)
                        {
                            retVal = uiConfigClient.SetDefaultPathway(DEFAULT_PATHWAY_FUJI_XEROX);
                        }

                        if (!retVal & useDefault) // Versa 1.0 does not support "Services Home" but does have "Home"
                        {
                            retVal = uiConfigClient.SetDefaultPathway(DEFAULT_PATHWAY_VERSA);
                        }
                    }
                }
                else
                {
                    // Set the default back to print pending jobs application
                    retVal = uiConfigClient.SetDefaultPathway("Secure Print");
                }
            }
            else
            {
                retVal = false;
            }

            if (!retVal)
            {
                _logger.Deployment.LogError(Vendor.Xerox, $"[{nameof(Device)}.{nameof(SetupInitialFunction)}] Could not setup default application after login.");
                _logger.Deployment.LogVerbose(Vendor.Xerox, $"-[{nameof(Device)}.{nameof(SetupInitialFunction)}] Success: {retVal}");
                return StepResult.Failure(GlobalResource.generic_error_intial_function);
            }

            _logger.Deployment.LogVerbose(Vendor.Xerox, $"-[{nameof(Device)}.{nameof(SetupInitialFunction)}] Success: {retVal}");
            // The undo writes back whatever pathway was read before this step, even when no write
            // was needed.
            return StepResult.Success(() => uiConfigClient.SetDefaultPathway(oldValue));
        }

        /// <summary>
        /// Case-insensitive comparison against the three home names. Null compares unequal to each,
        /// so it gives false.
        /// </summary>
        private bool IsPathwayAlreadySetToDefault(string currentPathway)
        {
            return string.Compare(currentPathway, DEFAULT_PATHWAY_LEGACY, true) == 0 ||
                   string.Compare(currentPathway, DEFAULT_PATHWAY_FUJI_XEROX, true) == 0 ||
                   string.Compare(currentPathway, DEFAULT_PATHWAY_VERSA, true) == 0;
        }

        /// <summary>
        /// Enables or disables job-based accounting through the access configuration service.
        /// Unknown versions and version 1.0.0 are rejected. When enabling, the customer's job
        /// costing setting decides whether to try the configuration with job limits. The workaround
        /// configuration is used when limits are unsupported, cannot be checked, or the full setup
        /// is rejected. The undo reruns this method with the opposite flag and no version probing.
        /// </summary>
        private async Task<StepResult> SetupJBAAsync(bool enableJBA, bool verifyAccessConfigInterfaceVersion)
        {
            _logger.Deployment.LogVerbose(Vendor.Xerox, $"+[{nameof(Device)}.{nameof(SetupJBAAsync)}");
            // The accounting service address from the Xerox settings is passed only to this client
            // type.
            var accessConfigClient = new AccessConfigClient(_logger, _ipAddress, _deviceAdmin, _devicePass, _httpPort, _httpsPort, _usePasswordDigest, _accountingServiceAddress);
            var enabled = false;

            // Probe only when requested and still unknown; a successful probe is cached for
            // ConfigureAllFeatureAccess and later calls.
            if (_accessConfigInterfaceVersion.Equals(ServiceInterfaceVersion.UnknownServiceVersion) && verifyAccessConfigInterfaceVersion)
            {
                var acVersion = accessConfigClient.SendGetInterfaceVersionRequest();
                if (acVersion == null)
                {
                    _logger.Deployment.Log(Vendor.Xerox, $"[{nameof(Device)}.{nameof(SetupJBAAsync)}] Device {_xeroxDeviceSetupDetails.DeviceAddress} does not support the AccessConfig service");
                    return StepResult.Failure(GlobalResource.generic_error_access_config_version);
                }
                _accessConfigInterfaceVersion = acVersion;
            }

            // Example: a device reporting 1.0.0 fails here even after a successful probe, while
            // 1.0.1 or 2.0.0 continue.
            if (_accessConfigInterfaceVersion.Equals(ServiceInterfaceVersion.UnknownServiceVersion) || _accessConfigInterfaceVersion.Equals(new ServiceInterfaceVersion(1, 0, 0)))
            {
                _logger.Deployment.Log(Vendor.Xerox, $"[{nameof(Device)}.{nameof(SetupJBAAsync)}] Device {_xeroxDeviceSetupDetails.DeviceAddress} does not support the AccessConfiguration service or JBA configuration");
                return StepResult.Failure(GlobalResource.generic_error_access_config_version);
            }

            if (enableJBA)
            {
                // DeviceId must be a GUID string. Guid.Parse throws FormatException otherwise, and
                // the exception leaves this method.
                var customerId = await GetCustomerId(Guid.Parse(_xeroxDeviceSetupDetails.DeviceId));       
                var jobCostEnabled = await GetJobCostEnabled(customerId);
                if (jobCostEnabled)
                {
                    // If the support query itself fails, jobLimitsSupported is not consulted and
                    // the workaround path is taken.
                    if (!accessConfigClient.SendGetAccountingMethodConfiguration_JobLimitsSupported(out bool jobLimitsSupported) || !jobLimitsSupported)
                    {
                        var logMessage = $"[{nameof(Device)}.{nameof(SetupJBAAsync)}] Job Limits are not supported on device {_xeroxDeviceSetupDetails.DeviceAddress} or support could not be verified. Setup JBA without Job Limits";
                        _logger.Deployment.Log(Vendor.Xerox, logMessage);
                        enabled = accessConfigClient.SetAccountingMethodConfiguration_EnableWithWorkaround();
                    }
                    else
                    {
                        // Full enable with job limits. If it fails, a second attempt configures
                        // accounting tracking only.
                        enabled = accessConfigClient.SetAccountingMethodConfiguration_Enable();

                        if (!enabled)
                        {
                            _logger.Deployment.Log(Vendor.Xerox, $"[{nameof(Device)}.{nameof(SetupJBAAsync)}] Setup JBA with Job Limits pre-authorization failed. Attempt to configure JBA tracking only");
                            enabled = accessConfigClient.SetAccountingMethodConfiguration_EnableWithWorkaround();
                        }
                    }
                }
                else
                {
                    // Without job costing, job limits are never attempted.
                    enabled = accessConfigClient.SetAccountingMethodConfiguration_EnableWithWorkaround();
                }
            }
            else
            {
                // Disabling tells the client whether the model is Prime.
                enabled = accessConfigClient.SetAccountingMethodConfiguration_Disable(isPrime: IsPrime);
            }

            if (enabled)
            {
                _logger.Deployment.Log(Vendor.Xerox, $"[{nameof(Device)}.{nameof(SetupJBAAsync)}] JBA is enabled on device {_xeroxDeviceSetupDetails.DeviceAddress}");
            }
            else
            {
                _logger.Deployment.Log(Vendor.Xerox, $"[{nameof(Device)}.{nameof(SetupJBAAsync)}] Failed to enable JBA on device {_xeroxDeviceSetupDetails.DeviceAddress}");
            }

            _logger.Deployment.LogVerbose(Vendor.Xerox, $"+[{nameof(Device)}.{nameof(SetupJBAAsync)}] Success: {enabled}");

            // The undo delegate runs the opposite operation synchronously, with version probing
            // off because the version is already known here.
            return enabled ? StepResult.Success(() => SetupJBAAsync(!enableJBA, false).GetAwaiter().GetResult()) : StepResult.Failure(GlobalResource.generic_error_access_config_jba);
        }
        /// <summary>
        /// Uses the HTTPS port to connect to the device JBA endpoint, reads the accounting records,
        /// then purges them. The step returns success whether or not the connection worked; a
        /// connection failure is only logged.
        /// </summary>
        private StepResult PurgeJbaLog()
        {
            var jbaClient = new JbaClient(_logger, _xeroxDeviceSetupDetails.DeviceAddress, _httpsPort);
       
            if (jbaClient.Connect())
            {
                _logger.Deployment.Log(Vendor.Xerox, $"[{nameof(Device)}.{nameof(PurgeJbaLog)}] Purging JBA records on device {_xeroxDeviceSetupDetails.DeviceAddress}");
                jbaClient.GetAcct(out var result);
                jbaClient.Purge();
            }
            else
            {
                _logger.Deployment.LogError(Vendor.Xerox, $"[{nameof(Device)}.{nameof(PurgeJbaLog)}] Failed to connect to JBA on device {_xeroxDeviceSetupDetails.DeviceAddress}");
            }

            return StepResult.Success();
        }

        /// <summary>
        /// Locks or unlocks device features through the access configuration service. If the access
        /// configuration version is still unknown, no request is sent and the step fails. The undo
        /// calls this method with the opposite flag.
        /// </summary>
        private StepResult ConfigureAllFeatureAccess(bool lockDevice)
        {
            _logger.Deployment.LogVerbose(Vendor.Xerox, $"+[{nameof(Device)}.{nameof(ConfigureAllFeatureAccess)}");
            var enabled = false;
            if (!_accessConfigInterfaceVersion.Equals(ServiceInterfaceVersion.UnknownServiceVersion))
            {
                _logger.Deployment.Log(Vendor.Xerox, $"[{nameof(Device)}.{nameof(ConfigureAllFeatureAccess)}] Attempting to lock the MFP using the Access Config Interface");
                var accessConfigClient = new AccessConfigClient(_logger, _ipAddress, _deviceAdmin, _devicePass, _httpPort, _httpsPort, _usePasswordDigest, _accountingServiceAddress);
                // The Prime flag is passed so the client receives the model-specific choice.
                enabled = accessConfigClient.SendSetAccessConfiguration(lockDevice: lockDevice, IsPrime);
            }

            if (!enabled)
            {
                _logger.Deployment.Log(Vendor.Xerox, $"[{nameof(Device)}.{nameof(ConfigureAllFeatureAccess)}] Failed to lock the MFP using the Access Config Interface");
            }

            _logger.Deployment.LogVerbose(Vendor.Xerox, $"-[{nameof(Device)}.{nameof(ConfigureAllFeatureAccess)}");
            return enabled ? StepResult.Success(() => ConfigureAllFeatureAccess(!lockDevice)) : StepResult.Failure(GlobalResource.generic_error_access_config_lock);
        }

        /// <summary>
        /// Reads the SSL flag over SNMP, and only the value 1 counts as enabled. A failed read and
        /// any other value both fail the step, with different messages.
        /// </summary>
        private StepResult VerifySslEnabled()
        {
            var enabled = 1;
            // The initial 1 is replaced by the out value from the SNMP read.
            if (!_snmpClient.getSSLEnabled(out enabled))
            {
                var msg = $"[{nameof(Device)}.{nameof(VerifySslEnabled)}] Could not determine SSL enabled status. Verify that SSL is enabled manually if setup failed.";
                _logger.Deployment.LogError(Vendor.Xerox, msg);
                return StepResult.Failure(GlobalResource.generic_error_generic_snmp);
            }

            if (enabled != 1)
            {
                _logger.Deployment.LogError(Vendor.Xerox, $"[{nameof(Device)}.{nameof(VerifySslEnabled)}] SSL is disabled on the device.");
                return StepResult.Failure(GlobalResource.generic_error_ssl_disabled);
            }

            _logger.Deployment.Log(Vendor.Xerox, $"[{nameof(Device)}.{nameof(VerifySslEnabled)}] SSL status on device {_ipAddress}: {enabled == 1}");
            return StepResult.Success();
        }
        /// <summary>
        /// Compares the device root certificate list with the files in the application data
        /// Certificates folder. It uploads, as PEM, each file whose simple subject name is not
        /// already listed. The first failed upload stops with failure, and certificates already
        /// sent stay on the device. Any exception, such as an unreadable certificate file, becomes
        /// a certificate problem failure. No undo delegate is attached; Unmanage removes
        /// certificates separately.
        /// </summary>
        private StepResult InstallTrustCertificates()
        {
            try
            {
                _logger.Deployment.Log(Vendor.Xerox, "[Device.InstallTrustCertificates] Installing certificates on " + _ipAddress);
                var securityConfigClient = new SecurityConfigClient(_logger, _ipAddress, _deviceAdmin, _devicePass, _httpPort, _httpsPort, _usePasswordDigest);
                // The listed entries are compared with each file's simple name below.
                var certs = securityConfigClient.ListRootCertificates();
                _logger.Deployment.Log(Vendor.Xerox, "[Device.InstallTrustCertificates] Certificates found on " + _ipAddress + ":");
                foreach (var line in certs)
                {
                    _logger.Deployment.Log(Vendor.Xerox, "[Device.InstallTrustCertificates] Certificate: " + line);
                }
                var path = AppDataLocator.GetFile(Vendor.None, "Certificates");
                var files = Directory.GetFiles(path).Select(x => x);
                _logger.Deployment.Log(Vendor.Xerox, "[Device.InstallTrustCertificates] Searching for certificates in " + path);
                foreach (var file in files)
                {
                    var x5cert509 = new X509Certificate2(file);
                    var certificateName = string.Empty;
                    // Only the subject simple name is compared, so two files with the same name
                    // count as one certificate.
                    certificateName = x5cert509.GetNameInfo(X509NameType.SimpleName, false);
                    _logger.Deployment.Log(Vendor.Xerox, "[Device.InstallTrustCertificates] Checking for " + certificateName + " (" + Path.GetFileName(file) + ")");
                    // A file whose name is already in the device list is skipped and logged as
                    // present.
                    if (!certs.Contains(certificateName) && File.Exists(file))
                    {
                        _logger.Deployment.Log(Vendor.Xerox, "[Device.InstallTrustCertificates] Installing " + certificateName + " to " + _ipAddress);
                        // The certificate is reloaded from disk and sent as PEM text.
                        var binaryData = ReadCertificateFile(file);
                        if (!securityConfigClient.AddRootCertificate(binaryData))
                        {
                            _logger.Deployment.Log(Vendor.Xerox, "[Device.InstallTrustCertificates] Failed to install " + file + " on " + _ipAddress);
                            return StepResult.Failure(GlobalResource.generic_error_certificate_push_failure);
                        }
                    }
                    else
                    {
                        _logger.Deployment.Log(Vendor.Xerox, "[Device.InstallTrustCertificates] " + certificateName + " is already on the MFP.");
                    }
                }
            }
            catch (Exception exc)
            {
                _logger.Deployment.LogError(Vendor.Xerox, exc, "Problem with securityConfigClient.InstallTrustCertificates()");
                return StepResult.Failure(GlobalResource.generic_error_certificate_problem);
            }
            return StepResult.Success();
        }
        /// <summary>
        /// Removes each device root certificate whose listed name contains "secure print trust root
        /// for" in any case; others are left alone. Only an exception makes the step fail.
        /// </summary>
        private StepResult RemoveTrustCertificates()
        {
            try
            {
                _logger.Deployment.Log(Vendor.Xerox, "[Device.RemoveTrustCertificates] Removing certificates on " + _ipAddress);
                var securityConfigClient = new SecurityConfigClient(_logger, _ipAddress, _deviceAdmin, _devicePass, _httpPort, _httpsPort, _usePasswordDigest);
                var certs = securityConfigClient.ListRootCertificates();
                // The list is read once, then removals are made one by one while walking it.
                foreach (var line in certs)
                {
                    if (line.ToLower().Contains("secure print trust root for"))
                    {
                        _logger.Deployment.Log(Vendor.Xerox, "[Device.RemoveTrustCertificates] Removing: " + line);
                        securityConfigClient.RemoveRootCertificate(line);
                    }
                }
            }
            catch (Exception exc)
            {
                _logger.Deployment.LogError(Vendor.Xerox, exc, "Problem with securityConfigClient.RemoveTrustCertificates()");
                return StepResult.Failure(GlobalResource.generic_error_certificate_problem);
            }
            return StepResult.Success();
        }
        /// <summary>
        /// Queries the SSL status through the security configuration client and discards the value.
        /// Errors are logged, not returned, so the step always succeeds.
        /// </summary>
        private StepResult GetSslStatus()
        {
            try
            {
                var client = new SecurityConfigClient(_logger, _ipAddress, _deviceAdmin, _devicePass, _httpPort, _httpsPort, _usePasswordDigest);
                client.GetSSLStatus();
            }
            catch (Exception)
            {
                _logger.Deployment.Log(Vendor.Xerox, "Problem with securityConfigClient.GetSslStatus()");
            }
            return StepResult.Success();
        }
        /// <summary>
        /// Same pattern for the server certificate: any exception is logged and success is
        /// returned.
        /// </summary>
        private StepResult GetServerCertificates()
        {
            try
            {
                var client = new SecurityConfigClient(_logger, _ipAddress, _deviceAdmin, _devicePass, _httpPort, _httpsPort, _usePasswordDigest);
                client.GetServerCertificate();
            }
            catch (Exception)
            {
                _logger.Deployment.Log(Vendor.Xerox, "Problem with securityConfigClient.GetServerCertificates()");
            }
            return StepResult.Success();
        }
        /// <summary>
        /// Converts the certificate file into PEM text encoded as ASCII bytes, the form
        /// AddRootCertificate receives.
        /// </summary>
        private byte[] ReadCertificateFile(string fileName)
        {
            // Loaded by the constructor: Mono's certificates are immutable (Import throws there).
            X509Certificate2 certificate = new X509Certificate2(fileName);
            var pem = ExportToPEM(certificate);
            return Encoding.ASCII.GetBytes(pem);
        }
        /// <summary>
        /// Builds a PEM block from the DER encoding. InsertLineBreaks wraps the Base64 body at 76
        /// characters, and AppendLine ends each line with Environment.NewLine.
        /// </summary>
        public static string ExportToPEM(X509Certificate cert)
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendLine("-----BEGIN CERTIFICATE-----");
            builder.AppendLine(Convert.ToBase64String(cert.Export(X509ContentType.Cert), Base64FormattingOptions.InsertLineBreaks));
            builder.AppendLine("-----END CERTIFICATE-----");
            return builder.ToString();
        }
        /// <summary>
        /// Controls whether the device may be used without a card reader. The SNMP value 1 means
        /// use without the reader is prevented. If the current state already matches, nothing is
        /// written and no undo is attached. Otherwise the value is written, and the undo sets the
        /// opposite state.
        /// </summary>
        private StepResult SetCardOnly(bool desiredState)
        {
            _logger.Deployment.Log(Vendor.Xerox, "[Device.SetCardOnly] Setting Convenience Authentication Card Reader to allow/deny device usage without reader (if applicaple)");
            // Versa and Prime do not support per documentation
            if (IsVersa || IsPrime)
            {
                var msg = "[Device.SetCardOnly] " + _model + " does not support setting allow/deny device usage without reader.";
                _logger.Deployment.Log(Vendor.Xerox, msg);
                return StepResult.Success();
            }

            // A failed read fails the step before anything is written.
            if (!_snmpClient.getPreventDeviceUseWithoutCardReader(out var curSetting))
            {
                _logger.Deployment.LogError(Vendor.Xerox, "[Device.SetCardOnly] Unable to retrieve PreventDeviceUseWithoutCardReader status");
                return StepResult.Failure(GlobalResource.generic_error_generic_snmp);
            }
            // Any value other than 1 counts as not preventing use.
            var currentState = (curSetting == 1);

            if (currentState == desiredState)
            {
                _logger.Deployment.Log(Vendor.Xerox, "[Device.SetCardOnly] PreventDeviceUseWithoutCardReader code access was already " + BoolToEnable(desiredState) + ". Nothing more to do.");
                return StepResult.Success();
            }
            _logger.Deployment.Log(Vendor.Xerox, "[Device.SetCardOnly] PreventDeviceUseWithoutCardReader was " + BoolToEnable(currentState) + ". Attempting to " + BoolToEnable(desiredState) + ".");
            if (!_snmpClient.setPreventDeviceUseWithoutCardReader(desiredState))
            {
                var msg = "[Device.SetCardOnly] Could not " + BoolToEnable(!desiredState) + " device usage without card reader.";
                _logger.Deployment.LogError(Vendor.Xerox, msg);
                return StepResult.Failure(GlobalResource.generic_error_generic_snmp);
            }

            return StepResult.Success(() => SetCardOnly(!desiredState));
        }
        /// <summary>
        /// Turns off the embedded card reader when SNMP reports it on (1). If the read fails or the
        /// reader is already off, the step succeeds with no change and no undo. Only when it was
        /// switched off here does the undo switch it back on.
        /// </summary>
        private StepResult DisableEmbeddedCardReader()
        {
            _logger.Deployment.LogVerbose(Vendor.Xerox, "[Device.DisableEmbeddedCardReader] Unchecking Embedded enabled checkbox (if available)");
            // A failed read is treated like "not available" rather than as an error.
            if (_snmpClient.getEmbeddedCardReaderEnabled(out var enabled))
            {
                if (enabled == 1)
                {
                    if (!_snmpClient.setEmbeddedCardReaderEnabled(false))
                    {
                        var msg = "[Device.DisableEmbeddedCardReader] Could not uncheck Embedded enabled checkbox.";
                        _logger.Deployment.LogError(Vendor.Xerox, msg);
                        return StepResult.Failure(GlobalResource.generic_error_generic_snmp);
                    }
                    return StepResult.Success(() => _snmpClient.setEmbeddedCardReaderEnabled(true));
                }
            }
            return StepResult.Success();
        }
        /// <summary>
        /// Same read-compare-write pattern as SetCardOnly, but the SNMP value is a string. Only "1"
        /// counts as enabled; "0", empty or any other text count as disabled.
        /// </summary>
        private StepResult SetAccountingCodeAccess(bool desiredState)
        {
            _logger.Deployment.LogVerbose(Vendor.Xerox, "[Device.SetAccountingCodeAccess] Getting Accounting code access status");
            if (!_snmpClient.getAllowAuthCodeSetting(out var curSetting))
            {
                _logger.Deployment.LogError(Vendor.Xerox, "[Device.SetAccountingCodeAccess] Unable to retrieve Accounting code access status");
                return StepResult.Failure(GlobalResource.generic_error_generic_snmp);
            }
            // String equality, so a value such as " 1" with a space would count as disabled.
            var currentState = (curSetting.Equals("1"));

            _logger.Deployment.Log(Vendor.Xerox, "[Device.SetAccountingCodeAccess] Configure Accounting code access");
            if (currentState == desiredState)
            {
                _logger.Deployment.Log(Vendor.Xerox, "[Device.SetAccountingCodeAccess] Accounting code access was already " + BoolToEnable(desiredState) + ". Nothing more to do.");
                return StepResult.Success();
            }
            _logger.Deployment.Log(Vendor.Xerox, "[Device.SetAccountingCodeAccess] Accounting code access was " + BoolToEnable(currentState) + ". Attempting to " + BoolToEnable(desiredState) + ".");
            if (!_snmpClient.setAllowAuthCodeSetting(desiredState))
            {
                var msg = "[Device.SetAccountingCodeAccess] Could not " + BoolToEnable(desiredState) + " accounting code access. " + "Some MFPs require SNMPv3 in order to enable accounting code access.";
                _logger.Deployment.LogError(Vendor.Xerox, msg);
                return StepResult.Failure(GlobalResource.generic_error_generic_snmp);
            }

            return StepResult.Success(() => SetAccountingCodeAccess(!desiredState));
        }
        /// <summary>
        /// Same read-compare-write pattern for keyboard login, with "1" meaning enabled. Manage
        /// passes UseKeyboard, and the undo writes the opposite state.
        /// </summary>
        private StepResult EnableKeyboardLogin(bool desiredState)
        {
            _logger.Deployment.LogVerbose(Vendor.Xerox, "[Device.EnableKeyboardLogin] Setting Keyboard login");
            if (!_snmpClient.getLocalLogin(out var curSetting))
            {
                _logger.Deployment.LogError(Vendor.Xerox, "[Device.EnableKeyboardLogin] Unable to retrieve local login status");
                return StepResult.Failure(GlobalResource.generic_error_generic_snmp);
            }
            // String comparison as in SetAccountingCodeAccess.
            var currentState = (curSetting.Equals("1"));

            if (currentState == desiredState)
            {
                _logger.Deployment.Log(Vendor.Xerox, "[Device.EnableKeyboardLogin] Keyboard login was already " + BoolToEnable(desiredState) + ". Nothing more to do.");
                return StepResult.Success();
            }
            _logger.Deployment.Log(Vendor.Xerox, "[Device.EnableKeyboardLogin] Keyboard login was " + BoolToEnable(currentState) + ". Attempting to " + BoolToEnable(desiredState) + ".");
            if (!_snmpClient.setLocalLogin(desiredState))
            {
                _logger.Deployment.LogError(Vendor.Xerox, $"[Device.EnableKeyboardLogin] Could not {BoolToEnable(desiredState)} keyboard login access.");
                return StepResult.Failure(GlobalResource.generic_error_generic_snmp);
            }

            return StepResult.Success(() => EnableKeyboardLogin(!desiredState));
        }
        /// <summary>
        /// Writes the localized login instruction chosen by logon type. With LogonType.None this is
        /// an empty string. No undo delegate is attached.
        /// </summary>
        private StepResult SetPrompt()
        {
            _logger.Deployment.Log(Vendor.Xerox, "[Device.SetPrompt] Setting Instruction Prompt");
            if (!_snmpClient.setPrompt(GetAuthenticationPrompt()))
            {
                var msg = "[Device.SetPrompt] Could not set Xerox Secure Access Instructions Text.";
                _logger.Deployment.LogError(Vendor.Xerox, msg);
                return StepResult.Failure(GlobalResource.generic_error_generic_snmp);
            }
            return StepResult.Success();
        }
        /// <summary>
        /// Writes the fixed title "Secure Print"; no undo delegate is attached.
        /// </summary>
        private StepResult SetTitle()
        {
            _logger.Deployment.Log(Vendor.Xerox, "[Device.SetTitle] Setting Instruction Title");
            if (!_snmpClient.setTitle("Secure Print"))
            {
                var msg = "[Device.SetTitle] Could not set Xerox Secure Access Instructions Title.";
                _logger.Deployment.LogError(Vendor.Xerox, msg);
                return StepResult.Failure(GlobalResource.generic_error_generic_snmp);
            }
            return StepResult.Success();
        }

        /// <summary>
        /// Points the device secure access server setting at the web service. It first uses the
        /// host name and port from BaseUrl. If that write fails, it uses the first address of this
        /// machine's own host name with the same port. Uri.Port gives the scheme default when
        /// BaseUrl names no port, for example 443 for https.
        /// </summary>
        private StepResult SetServerConnection()
        {
            // The Uri constructor throws UriFormatException if BaseUrl is not an absolute URI.
            var url = new Uri(_webServiceEnvironment.BaseUrl);

            // Set Server Hostname
            string serverHostname = url.DnsSafeHost;
            string serverPort = url.Port.ToString();
            _logger.Deployment.Log(Vendor.Xerox, "[Device.SetServerConnection] setting server host name: " + serverHostname + ":" + serverPort);

            // The host name write is tried first; the IP write happens only when it returns false.
            if (!_snmpClient.setHostname(serverHostname, serverPort)) // Fallback to ip address if we can't set hostname
            {
                // Set Server IP Address
                string serverIPAddress = System.Net.Dns.GetHostByName(System.Net.Dns.GetHostName()).AddressList[0].ToString();
                System.Net.IPAddress address; 

                if (System.Net.IPAddress.TryParse(serverIPAddress, out address))
                {
                    _logger.Deployment.Log(Vendor.Xerox, "[Device.SetServerConnection] setting server IP address: " + serverIPAddress + ":" + serverPort);
                    if (!_snmpClient.setIP(serverIPAddress, serverPort))
                    {
                        var msg = "[Device.SetServerConnection] Could not set Xerox Secure Access Server Communication Ip and Port.";
                        _logger.Deployment.LogError(Vendor.Xerox, msg);
                        return StepResult.Failure(GlobalResource.generic_error_generic_snmp);
                    }
                }
            }

            return StepResult.Success();
        }

        private StepResult SetAuthAppPath()
        {
            // Send device id and token with the request
            string queryParams = ConvAuthQueryParams.CreateString(_xeroxDeviceSetupDetails.DeviceId, _xeroxDeviceSetupDetails.SecureAssetToken, _xeroxDeviceSetupDetails.Workflow, _httpsPort);

            // path should be in the format "/xerox/?d=a&a=b&c=d"
            var uriString = _xeroxSetting.ConvAuthServicePath + "?" + queryParams;

            // The full string is ConvAuthServicePath, a question mark, then the parameters. No
            // undo delegate is attached; Unmanage turns authentication off instead of restoring
            // the path.
            if (!_snmpClient.setServerPath(uriString))
            {
                _logger.Deployment.LogError(Vendor.Xerox, "[Device.SetAuthAppPath] Could not set Xerox Secure Access Server Communication Path.");
                return StepResult.Failure(GlobalResource.generic_error_generic_snmp);
            }

            return StepResult.Success();
        }
        /// <summary>
        /// Switches convenience authentication on or off over SNMP. The undo always disables it,
        /// whatever flag was passed.
        /// </summary>
        private StepResult EnableConvAuth(bool enable)
        {
            _logger.Deployment.Log(Vendor.Xerox, "[Device.EnableConvAuth] Enabling Xerox Secure Access (Convenience Auth)");
            if (!_snmpClient.setConvAuthEnabled(enable))
            {
                var msg = "[Device.EnableConvAuth] Could not enable Xerox Secure Access.";
                _logger.Deployment.LogError(Vendor.Xerox, msg);
                return StepResult.Failure(GlobalResource.generic_error_generic_snmp);
            }
            return StepResult.Success(() => EnableConvAuth(false));
        }

        /// <summary>
        /// Used by Unmanage. It disables convenience authentication and, unlike EnableConvAuth,
        /// attaches no undo delegate.
        /// </summary>
        public StepResult RemoveEvritroAuthentication()
        {
            _logger.Deployment.LogVerbose(Vendor.Xerox, "[Device.RemoveEvritroAuthentication] Removing Convenience Authentication from device " + _ipAddress);
            if (!_snmpClient.setConvAuthEnabled(false))
            {
                return StepResult.Failure(GlobalResource.generic_error_generic_snmp);
            }
            return StepResult.Success();
        }
        /// <summary>
        /// Checks eight device services over SNMP in a fixed sequence: registration, device
        /// configuration, UI configuration, security configuration, secure access, access
        /// configuration, network configuration and job limits. Any that do not read as 1 are
        /// enabled. Short-circuit evaluation means the set call runs only when the current value is
        /// not 1. Neither a failed read nor a failed write stops the sequence or reaches the
        /// caller; each is only logged.
        /// </summary>
        public void EnableDeviceWebServices()
        {
            _logger.Deployment.LogVerbose(Vendor.Xerox, "[Device.EnableDeviceWebServices] Enabling web services on device " + _ipAddress);
            int currentSetting = 0;
            // Make sure all of the needed web services are enabled.  If they are not, enable them or inform the user
            // that they must be enabled manually if Security Access config does not support it.

            // Make sure Registration Service is enabled
            var successfulRead = _snmpClient.getRegistrationServiceEnabled(out currentSetting);
            // The same read-then-set block repeats for each service. currentSetting is reused as
            // the out target each time.
            if (successfulRead)
            {
                if (currentSetting == 1 || _snmpClient.setRegistrationServiceEnabled(true))
                {
                    _logger.Deployment.Log(Vendor.Xerox, "[Device.EnableDeviceWebServices] Registration Service enabled");
                }
                else
                {
                    _logger.Deployment.LogError(Vendor.Xerox, "[Device.EnableDeviceWebServices] Registration Service could not be enabled. Enable manually.");
                }
            }
            else
            {
                _logger.Deployment.LogError(Vendor.Xerox, "[Device.EnableDeviceWebServices] Could not determine Registration Service enabled status");
            }

            // Make sure Device Configuration Service is enabled
            successfulRead = _snmpClient.getDeviceConfigurationServiceEnabled(out currentSetting);
            if (successfulRead)
            {
                if (currentSetting == 1 || _snmpClient.setDeviceConfigurationServiceEnabled(true))
                {
                    _logger.Deployment.Log(Vendor.Xerox, "[Device.EnableDeviceWebServices] Device Configuration Service enabled");
                }
                else
                {
                    _logger.Deployment.LogError(Vendor.Xerox, "[Device.EnableDeviceWebServices] Device Configuration Service could not be enabled. Enable manually.");
                }
            }
            else
            {
                _logger.Deployment.LogError(Vendor.Xerox, "[Device.EnableDeviceWebServices] Could not determine Device Configuration Service enabled status");
            }

            // Make sure UI Configuration Service is enabled
            successfulRead = _snmpClient.getUIConfigurationServiceEnabled(out currentSetting);
            if (successfulRead)
            {
                if (currentSetting == 1 || _snmpClient.setUIConfigurationServiceEnabled(true))
                {
                    _logger.Deployment.Log(Vendor.Xerox, "[Device.EnableDeviceWebServices] UI Configuration Service enabled");
                }
                else
                {
                    _logger.Deployment.LogError(Vendor.Xerox, "[Device.EnableDeviceWebServices] UI Configuration Service could not be enabled. Enable manually.");
                }
            }
            else
            {
                _logger.Deployment.LogError(Vendor.Xerox, "[Device.EnableDeviceWebServices] Could not determine UI Configuration Service enabled status");
            }

            // Make sure Security Config Service is enabled
            successfulRead = _snmpClient.getSecurityConfigServiceEnabled(out currentSetting);
            if (successfulRead)
            {
                if (currentSetting == 1 || _snmpClient.setSecurityConfigServiceEnabled(true))
                {
                    _logger.Deployment.Log(Vendor.Xerox, "[Device.EnableDeviceWebServices] Security Configuration Service enabled");
                }
                else
                {
                    _logger.Deployment.LogError(Vendor.Xerox, "[Device.EnableDeviceWebServices] Security Configuration Service could not be enabled. Enable manually.");
                }
            }
            else
            {
                _logger.Deployment.LogError(Vendor.Xerox, "[Device.EnableDeviceWebServices] Could not determine Security Configuration Service enabled status");
            }

            // Make sure Secure Release Service is enabled
            successfulRead = _snmpClient.getXeroxSecureAccessServiceEnabled(out currentSetting);
            if (successfulRead)
            {
                if (currentSetting == 1 || _snmpClient.setXeroxSecureAccessServiceEnabled(true))
                {
                    _logger.Deployment.Log(Vendor.Xerox, "[Device.EnableDeviceWebServices] Xerox Secure Access Service enabled");
                }
                else
                {
                    _logger.Deployment.LogError(Vendor.Xerox, "[Device.EnableDeviceWebServices] Xerox Secure Access could not be enabled. Enable manually.");
                }
            }
            else
            {
                _logger.Deployment.LogError(Vendor.Xerox, "[Device.EnableDeviceWebServices] Could not determine Xerox Secure Access Service enabled status");
            }

            // Make sure Access Config Service is enabled
            successfulRead = _snmpClient.getAccessConfigServiceEnabled(out currentSetting);
            if (successfulRead)
            {
                if (currentSetting == 1 || _snmpClient.setAccessConfigServiceEnabled(true))
                {
                    _logger.Deployment.Log(Vendor.Xerox, "[Device.EnableDeviceWebServices] AccessConfig Service enabled");
                }
                else
                {
                    _logger.Deployment.LogError(Vendor.Xerox, "[Device.EnableDeviceWebServices] AccessConfig service could not be enabled. Enable manually.");
                }
            }
            else
            {
                _logger.Deployment.LogError(Vendor.Xerox, "[Device.EnableDeviceWebServices] Could not determine AccessConfig Service enabled status");
            }

            // Make sure Network Config Service is enabled
            successfulRead = _snmpClient.getNetworkConfigServiceEnabled(out currentSetting);
            if (successfulRead)
            {
                if (currentSetting == 1 || _snmpClient.setNetworkConfigServiceEnabled(true))
                {
                    _logger.Deployment.Log(Vendor.Xerox, "[Device.EnableDeviceWebServices] Network Config Service enabled");
                }
                else
                {
                    _logger.Deployment.LogError(Vendor.Xerox, "[Device.EnableDeviceWebServices] Network Config service could not be enabled. Enable manually.");
                }
            }
            else
            {
                _logger.Deployment.LogError(Vendor.Xerox, "[Device.EnableDeviceWebServices] Could not determine Network Config Service enabled status");
            }

            // Make sure Job Limits Service is enabled
            successfulRead = _snmpClient.getJobLimitsServiceEnabled(out currentSetting);
            if (successfulRead)
            {
                if (currentSetting == 1 || _snmpClient.setJobLimitsServiceEnabled(true))
                {
                    _logger.Deployment.Log(Vendor.Xerox, "[Device.EnableDeviceWebServices] Job Limits Service enabled");
                }
                else
                {
                    _logger.Deployment.LogError(Vendor.Xerox, "[Device.EnableDeviceWebServices] Job Limits service could not be enabled. Enable manually.");
                }
            }
            else
            {
                _logger.Deployment.LogError(Vendor.Xerox, "[Device.EnableDeviceWebServices] Could not determine Job Limits Service enabled status");
            }

            _logger.Deployment.LogVerbose(Vendor.Xerox, "-[Device.EnableDeviceWebServices");
        }
        /// <summary>
        /// Reboots only when RebootHelper, reading the list file at RequireRebootDeviceFilePath,
        /// says this model needs it; otherwise the step succeeds at once. A failed SNMP reboot
        /// command fails the step.
        /// </summary>
        private StepResult Reboot(bool waitForRestart)
        {
            _logger.Deployment.Log(Vendor.Xerox, "[Device.Reboot] Checking reboot requirement for " + _ipAddress + ", model " + _model);
            // The decision rests on _model, so an empty model from a failed device information
            // read goes to the helper as is.
            var rebootHelper = new RebootHelper(_xeroxEnvironment.RequireRebootDeviceFilePath, _logger);

            if (!rebootHelper.RequiresReboot(_model))
            {
                _logger.Deployment.Log(Vendor.Xerox, "[Device.Reboot] Reboot is not required for " + _ipAddress + " model " + _model);
                return StepResult.Success();
            }

            _logger.Deployment.Log(Vendor.Xerox, "[Device.Reboot] Reboot is required for " + _ipAddress + " model " + _model);
            if (!_snmpClient.rebootDevice())
            {
                return StepResult.Failure(GlobalResource.generic_error_could_not_reboot);
            }

            // With waiting on, the step fails only when the device was seen going offline and then
            // not seen again within the startup window. If the device never goes offline within
            // five minutes, WaitForStartup is not called and the step succeeds.
            if (waitForRestart && WaitForShutdown() && !WaitForStartup())
            {
                return StepResult.Failure(GlobalResource.generic_error_device_not_found);
            }
            return StepResult.Success();
        }
        /// <summary>
        /// Polls every 15 seconds for up to 5 minutes, sleeping before each test. The earliest
        /// detection is at 15 seconds, and about 20 tests are made at most (5 min / 15 s). Returns
        /// true at the first failed connection test. The calling thread is blocked throughout.
        /// </summary>
        private bool WaitForShutdown()
        {
            var fullDelay = TimeSpan.FromMinutes(5);
            var incrementalDelay = TimeSpan.FromSeconds(15);
            _logger.Deployment.Log(Vendor.Xerox, $"[{nameof(Device)}.{nameof(WaitForShutdown)}] Waiting for engine to go offline, up to {fullDelay}, in {incrementalDelay} increments");
            var startTime = DateTime.UtcNow;
            while (DateTime.UtcNow - startTime < fullDelay)
            {
                Thread.Sleep(incrementalDelay);
                if (!_snmpClient.TestConnection())
                {
                    _logger.Deployment.Log(Vendor.Xerox, $"[{nameof(Device)}.{nameof(WaitForShutdown)}] Engine offline after {DateTime.UtcNow - startTime}");
                    return true;
                }
            }
            _logger.Deployment.LogError(Vendor.Xerox, $"[{nameof(Device)}.{nameof(WaitForShutdown)}] Engine remained contactable for {fullDelay}");
            return false;
        }
        /// <summary>
        /// Same polling with a 10 minute limit, about 40 tests. Returns true at the first
        /// successful connection test.
        /// </summary>
        private bool WaitForStartup()
        {
            var fullDelay = TimeSpan.FromMinutes(10);
            var incrementalDelay = TimeSpan.FromSeconds(15);
            _logger.Deployment.Log(Vendor.Xerox, $"[{nameof(Device)}.{nameof(WaitForStartup)}] Waiting for engine to come online, up to {fullDelay}, in {incrementalDelay} increments");
            var startTime = DateTime.UtcNow;
            while (DateTime.UtcNow - startTime < fullDelay)
            {
                Thread.Sleep(incrementalDelay);
                if (_snmpClient.TestConnection())
                {
                    _logger.Deployment.Log(Vendor.Xerox, $"[{nameof(Device)}.{nameof(WaitForStartup)}] Engine successfully contacted after {DateTime.UtcNow - startTime}");
                    return true;
                }
            }
            _logger.Deployment.LogError(Vendor.Xerox, $"[{nameof(Device)}.{nameof(WaitForStartup)}] Engine remained uncontactable after {fullDelay}");
            return false;
        }
        /// <summary>
        /// Returns the HTTP port the device reports over SNMP. When the read fails, it returns the
        /// static default HttpPort from XeroxSetting.XeroxExtraData. It is called from the
        /// constructor before the port field is set.
        /// </summary>
        public int QueryHttpDevicePort()
        {
            if (_snmpClient.getHttpPortNumber(out int port))
            {
                _logger.Deployment.Log(Vendor.Xerox, $"[{nameof(Device)}.{nameof(QueryHttpDevicePort)}] Device {_ipAddress} uses Http port {port} ");
                return port;
            }
            _logger.Deployment.LogError(Vendor.Xerox,
                $"[{nameof(Device)}.{nameof(QueryHttpDevicePort)}] Could not determine Http port setting for device {_ipAddress}. Using default specified in the environment: {XeroxSetting.XeroxExtraData.HttpPort}");
            return XeroxSetting.XeroxExtraData.HttpPort;
        }

        /// <summary>
        /// HTTPS counterpart of QueryHttpDevicePort, with the same fallback to the static default.
        /// </summary>
        public int QueryHttpsDevicePort()
        {
            if (_snmpClient.getHttpsPortNumber(out int port))
            {
                _logger.Deployment.Log(Vendor.Xerox, $"[{nameof(Device)}.{nameof(QueryHttpsDevicePort)}] Device {_ipAddress} uses Https port {port} ");
                return port;
            }
            _logger.Deployment.LogError(Vendor.Xerox,
                $"[{nameof(Device)}.{nameof(QueryHttpsDevicePort)}] Could not determine Https port setting for device {_ipAddress}. Using default specified in the environment: {XeroxSetting.XeroxExtraData.HttpsPort}");
            return XeroxSetting.XeroxExtraData.HttpsPort;
        }

        /// <summary>
        /// Only EIP 4.2 and later are checked: 4.1 skips, while 4.2 and 5.0 compare clocks. The
        /// absolute difference from server UTC must not exceed 5 minutes. For example, a device 6
        /// minutes behind fails and one exactly 5 minutes ahead passes. Older devices always pass.
        /// </summary>
        private StepResult VerifyTimeSync()
        {
            // Major versions above 4 pass regardless of minor, so 5.0 is checked even though 0 is
            // below 2.
            if ((_eipMajorVersion > 4) || ((_eipMajorVersion == 4) && (_eipMinorVersion >= 2)))
            {
                if (!_snmpClient.getDateTime(out var deviceTime))
                {
                    _logger.Deployment.LogError(Vendor.Xerox, "Unable to retrieve current date and time from the device");
                    return StepResult.Failure(GlobalResource.generic_error_generic_snmp);
                }

                var serverTime = DateTime.UtcNow;
                var diffTimeToleranceInMinutes = 5;

                // Duration makes the check symmetric, so a device ahead or behind is treated the
                // same.
                var diffTime = deviceTime - serverTime;

                if (diffTime.Duration().TotalMinutes > diffTimeToleranceInMinutes)
                {
                    _logger.Deployment.LogError(Vendor.Xerox, $"Device clock {deviceTime} and server clock {serverTime} are out of sync by greater than {diffTimeToleranceInMinutes} minutes.");
                    return StepResult.Failure(GlobalResource.generic_error_time_incorrect);
                }
            }
            return StepResult.Success();
        }
        
        /// <summary>
        /// Loads the default JBA configuration file as text, converts it to ASCII bytes (characters
        /// outside ASCII become '?'), and uploads it with SetConfig. Any exception, from the file
        /// or the device, turns into a reset-config failure. No undo delegate is attached.
        /// </summary>
        private StepResult ResetJbaConfiguration()
        {
            _logger.Deployment.Log(Vendor.Xerox, "[Device.ResetJbaConfiguration] Resetting JBA configuation parameters on " + _ipAddress);

            try
            {
                // Connects by the address from the setup details and the HTTPS port, like
                // PurgeJbaLog.
                var client = new JbaClient(_logger, _xeroxDeviceSetupDetails.DeviceAddress, _httpsPort);

                StreamReader reader = new StreamReader(_xeroxEnvironment.DefaultJbaConfigFilePath);
                var data = Encoding.ASCII.GetBytes(reader.ReadToEnd().ToString());
                reader.Close();

                client.SetConfig(data);
                return StepResult.Success();
            }
            catch (Exception)
            {
                _logger.Deployment.Log(Vendor.Xerox, "[Device.ResetJbaConfiguration] Problem resetting JBA configuation parameters on " + _ipAddress);
            }
            return StepResult.Failure(GlobalResource.generic_error_reset_config);
        }

        /// <summary>
        /// Async wrapper over the customer id resolver. SetupJBAAsync passes the device id parsed
        /// as a GUID as the asset id.
        /// </summary>
        public async Task<Guid> GetCustomerId(Guid assetId)
        {
            return await _customerIdResolver.CustomerIdFromAssetIdAsync(assetId);
        }

        /// <summary>
        /// Async wrapper that returns whether job costing is on for the customer. The answer
        /// selects the JBA path in SetupJBAAsync.
        /// </summary>
        public async Task<bool> GetJobCostEnabled(Guid customerId)
        {
            return await _sppSettingsService.GetJobCostingEnabledAsync(customerId);
        }

        /// <summary>
        /// Picks the prompt resource key by logon type. On the Both and Keyboard paths, Alta and
        /// Versa models get separate wording. Card uses one key for every model, and None returns
        /// an empty string.
        /// </summary>
        private string GetAuthenticationPrompt()
        {
            var loginPrompt = string.Empty;
            switch (_logonType)
            {
                case LogonType.Both:
                    // IsAltaOrVersa depends on _model, so an unread model falls back to the
                    // general wording.
                    if(IsAltaOrVersa)
                    {
                        loginPrompt = _resourceSet.GetString("generic_auth_card_or_keyboard_versa");
                    }
                    else
                    {
                        loginPrompt = _resourceSet.GetString("generic_auth_card_or_keyboard");                        
                    }
                    break;

                case LogonType.Keyboard:
                    if (IsAltaOrVersa)
                    {
                        loginPrompt = _resourceSet.GetString("generic_auth_keyboard_versa");
                    }
                    else
                    {
                        loginPrompt = _resourceSet.GetString("generic_auth_keyboard");
                    }
                    break;
                case LogonType.Card:
                    loginPrompt = _resourceSet.GetString("generic_auth_card");
                    break;
            }
            return loginPrompt;
        }

        /// <summary>
        /// Null-safe walk of the device information, where a missing EIP section or browser list
        /// gives false. Each listed browser is compared, ignoring case, with thirdGenEIPBrowser.
        /// </summary>
        private bool IsThirdGenBrowserSupported(DeviceInformation deviceInfo)
        {
            var browsers = deviceInfo?.EIP?.EIPBrowsers?.EIPBrowsersSupported;
            if (browsers == null)
            {
                return false;
            }
            foreach (var browser in browsers)
            {
                if (browser.Equals(THIRD_GEN_BROWSER, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
