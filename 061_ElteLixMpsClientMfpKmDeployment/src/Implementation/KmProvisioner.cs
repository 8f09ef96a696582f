/*
 * Installs and removes two apps on a KM printer through an IDeviceConfigurator: an authentication
 * browser app and a pull print browser app. Initialize must run first. It reads function versions
 * from the device, fills the provisioning options for both apps, writes a generated HTML page for
 * each app to the temp folder, and sets the Initialized flag that the install and uninstall
 * methods check. InstallSolution validates prerequisites, runs a full uninstall as cleanup,
 * installs pull print before authentication, and removes the apps again if a step fails. Most
 * failures come back as GenericResult values with a resource message, and the failed check is also
 * kept in PrerequisiteNotMet.
 */
using System;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Constants;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Enums;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Implementation;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Interface;
using Evritro.MpsClientMfpLibCommons.Commons.Implementation;
using Evritro.MpsClientMfpLibCommons.Commons.Web.Interface;
using Evritro.MpsClientMfpLibCommons.Commons.Interface;
using KmDeploymentInterface = ElteLix.Mps.Client.Mfp.Km.Deployment.Interface;
using ElteLix.Mps.Client.Mfp.Km.Deployment.App_GlobalResources;
using System.Web;
using System.IO;
using SetupFacade = DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade;

namespace ElteLix.Mps.Client.Mfp.Km.Deployment.Implementation
{
    /// <summary>
    /// Takes care of the provisioning application flow where the device is a KM device.
    /// </summary>
    public class KmProvisioner : KmDeploymentInterface.IKmProvisioner
    {
        /// <summary>
        /// Used by every catch block and by both URL builders; all entries are tagged with
        /// Vendor.Km.
        /// </summary>
        private readonly ILogProvider _logger;
        /// <summary>
        /// Supplies the settings this class reads: API addresses, certificate and key paths, the
        /// allowed version lists and cloud mode. It also holds the RemoveExistingAuthApps switch,
        /// which changes both validation and InstallAuthentication.
        /// </summary>
        private readonly IKmEnvironment _kmEnvironment;
        /// <summary>
        /// Loads the HTML template whose placeholders SetLocalHtmlContent fills in.
        /// </summary>
        private readonly IAwaStaticFileParser _awaStaticFileParser;
        private readonly IWebServiceEnvironment _webServiceEnvironment;

        /// <summary>
        /// Instance of IDeviceConfigurator
        /// </summary>
        public IDeviceConfigurator DeviceConfigurator { get; }
        /// <summary>
        /// Records the reason for the most recent failed prerequisite or version check. Only this
        /// class sets it, and nothing here resets it after a later success, so it is only
        /// meaningful right after a failed call.
        /// </summary>
        public ProvisioningPrerequisite PrerequisiteNotMet { get; private set; }
        /// <summary>
        /// Set by Initialize once both option sets are filled. While it is false, each install and
        /// uninstall method returns KM_PROVISIONER_NOT_INITIALIZED. The setter is public, so a
        /// caller can also set it without running Initialize.
        /// </summary>
        public bool Initialized { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="KmProvisioner" /> class.
        /// </summary>
        /// <param name="logger">An instance of ILogProvider.</param>
        /// <param name="deviceConfigurator">An instance of IDeviceConfigurator.</param>
        /// <param name="kmEnvironment">An instance of IKmEnvironment.</param>
        /// <param name="awaStaticFileParser">An instance of IAwaStaticFileParser.</param>
        /// <param name="webServiceEnvironment">An instance of IWebServiceEnvironment.</param>
        /// <param name="ipAddressResolver">An instance of IHostIpAddressResolver.</param>
        public KmProvisioner(ILogProvider logger, IDeviceConfigurator deviceConfigurator, IKmEnvironment kmEnvironment,
            IAwaStaticFileParser awaStaticFileParser, IWebServiceEnvironment webServiceEnvironment,
            IHostIpAddressResolver ipAddressResolver)
        {
            // The constructor only stores its dependencies; no device calls happen until
            // Initialize.
            _logger = logger;            
            _kmEnvironment = kmEnvironment;
            _awaStaticFileParser = awaStaticFileParser;
            _webServiceEnvironment = webServiceEnvironment;
            DeviceConfigurator = deviceConfigurator;
        }

        /// <summary>
        /// Fills the auth browser options and then the pull print options from device versions and
        /// environment settings. Any exception from either step ends the call and leaves
        /// Initialized as it was. The exception text is then mapped to a resource message, so the
        /// three texts compared below must exactly match the texts thrown by the private
        /// initializers. Any other text gets the generic message, and PrerequisiteNotMet is left
        /// unchanged.
        /// </summary>
        public GenericResult Initialize(KmDeploymentInterface.IKmDeviceSetupDetails setupDetails)
        {
            var result = new GenericResult();

            try
            {
                // Runs first; if it throws, the pull print options are never filled.
                InitializeAuthBrowserProvisioningOptions(setupDetails);
                InitializePullPrintBrowserProvisioningOptions(setupDetails);
                // Reached only when both initializers return without throwing.
                Initialized = true;
                result.Success = true;
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Exception = ex;
                // This matches the exact, case-sensitive exception text. For example, a device
                // whose auth browser version comes back Undefined throws "Unable to determine
                // AuthBrowserFunctionVersion". That lands in this branch with PrerequisiteNotMet
                // set to AuthBrowserFuctionVersion.
                if (ex.Message.Equals("Unable to determine AuthBrowserFunctionVersion"))
                {
                    PrerequisiteNotMet = ProvisioningPrerequisite.AuthBrowserFuctionVersion;
                    result.Message = GlobalResource.ERROR_AUTH_BROWSER_FUNCT_VERSION_NOT_MIN;
                }
                else if (ex.Message.Equals("Unable to determine SetupFunctionVersion"))
                {
                    // Reached from either initializer, because both throw this same text when the
                    // setup version is Undefined.
                    PrerequisiteNotMet = ProvisioningPrerequisite.SetupFunctionVersion;
                    result.Message = GlobalResource.ERROR_SETUP_FUNCT_VERSION_NOT_MIN;
                }
                else if (ex.Message.Equals("Unable to determine PullBrowserFunctionVersion"))
                {
                    PrerequisiteNotMet = ProvisioningPrerequisite.PullPrintBrowserFuctionVersion;
                    result.Message = GlobalResource.ERROR_PULL_BROWSER_FUNCT_VERSION_NOT_MIN;
                }
                else
                {
                    result.Message = "Exception caught installing authentication.";
                }

                // Logged after the message mapping, with the exception attached.
                _logger.Deployment.LogError(Vendor.Km, ex, "[KmProvisioner].[Initialize] exception caught");
            }

            return result;
        }

        /// <summary>
        /// Runs the full install in order: validate, uninstall everything for the asset, refresh
        /// device info, install pull print, then install authentication. If a step fails, the
        /// installed parts are removed again. The returned result is the one from the failing step,
        /// not from the removal.
        /// </summary>
        public GenericResult InstallSolution(Guid assetID, string themeName)
        {
            // Before doing anything, we have to make sure we pass the install prerequisites.
            bool prerequisitesMet;
            // Success false means either the check threw or a prerequisite failed with a message.
            // Success true with prerequisitesMet false happens when TryAuthSuccess returns a login
            // result that reports success but whose message matched the locked or
            // invalid-credentials text.
            var validationResult = ValidateInstallationPrerequisites(out prerequisitesMet);
            if (!validationResult.Success)
            {
                // Only a blank message is replaced, so specific messages such as the SSL or
                // version errors reach the caller.
                if (string.IsNullOrEmpty(validationResult.Message))
                {
                    validationResult.Message = GlobalResource.ERROR_CHECKING_INSTALL_PREREQUISITES;
                }
                return validationResult;
            }

            // Handles the case above: Success is forced false and the login message is kept.
            if (!prerequisitesMet)
            {
                validationResult.Success = false;
                return validationResult;
            }

            // Make sure things are cleaned out before starting a new installation.
            var cleanupResult = UninstallSolution(assetID);

            // Refresh data in case we just uninstalled
            DeviceConfigurator.DeviceInfoProvider.UpdateDeviceInfo();

            // The cleanup result is checked only after the device info refresh, so the refresh
            // runs whether or not cleanup worked. UninstallSolution validates again, so the admin
            // login probe runs twice per install. A cleanup failure always gets
            // ERROR_FAILED_TO_CLEAN, which replaces the specific uninstall message.
            if (!cleanupResult.Success)
            {
                cleanupResult.Message = GlobalResource.ERROR_FAILED_TO_CLEAN;
                return cleanupResult;
            }

            // Pull print goes first; authentication is installed only after pull print succeeds.
            var result = InstallSecurePullPrint(assetID, themeName);
            if (result.Success)
            {
                result = InstallAuthentication(assetID);
                if (!result.Success)
                {
                    // If authentication fails, both apps are removed. Their results are ignored
                    // and the authentication failure is returned.
                    UninstallSecurePullPrint(assetID);
                    UninstallAuthentication(assetID);
                }
            }
            else
            {
                // If pull print fails, only authentication removal is attempted. Its result is
                // ignored and the pull print failure is returned.
                UninstallAuthentication(assetID);
            }

            return result;
        }

        /// <summary>
        /// Checks its own prerequisites, then removes pull print and then authentication.
        /// InstallSolution also calls it as cleanup. Authentication is left in place if pull print
        /// removal fails.
        /// </summary>
        public GenericResult UninstallSolution(Guid assetID)
        {
            // Before doing anything, make sure we pass the uninstall prerequisites.
            bool prerequisitesMet;
            var validationResult = ValidateUninstallationPrerequisites(out prerequisitesMet);
            if (!validationResult.Success)
            {
                // This uses IsNullOrWhiteSpace, while InstallSolution uses IsNullOrEmpty. A
                // message made only of spaces is replaced here but kept there.
                if (string.IsNullOrWhiteSpace(validationResult.Message))
                {
                    validationResult.Message = GlobalResource.ERROR_CHECKING_UNINSTALL_PREREQUISITES;
                }
                return validationResult;
            }

            // Same case as in InstallSolution: a login result that reports success while the
            // prerequisites are not met becomes a failure.
            if (!prerequisitesMet)
            {
                validationResult.Success = false;
                return validationResult;
            }

            var result = UninstallSecurePullPrint(assetID);
            // A failed pull print removal is returned as is, without calling
            // UninstallAuthentication.
            return result.Success ? UninstallAuthentication(assetID) : result;
        }

        /// <summary>
        /// Turns off the device's native authentication, optionally deletes other auth apps, builds
        /// the auth browser app info and registers it. Each step stops the method at the first
        /// failure with a resource message, and exceptions become a failed result. Requires
        /// Initialize to have run.
        /// </summary>
        public GenericResult InstallAuthentication(Guid assetId)
        {
            var result = new GenericResult();

            try
            {
                if (!Initialized)
                {
                    result.Success = false;
                    result.Message = GlobalResource.KM_PROVISIONER_NOT_INITIALIZED;
                    return result;
                }

                // Disable the device's native authentication.
                var setAuthenticationModeResult = DeviceConfigurator.SetAuthenticationMode(false);
                if (!setAuthenticationModeResult.Success)
                {
                    result.Success = false;
                    result.Message = GlobalResource.ERROR_COULD_NOT_DISABLE_AUTH;
                    return result;
                }

                // With RemoveExistingAuthApps on, validation skips the existing-app and
                // internal-auth checks, and any installed auth apps are deleted here instead.
                if (_kmEnvironment.RemoveExistingAuthApps)
                {
                    // Delete any installed auth applications
                    if (DeviceConfigurator.DeleteAnyAuthApps().Success == false)
                    {
                        result.Success = false;
                        result.Message = GlobalResource.ERROR_COULD_NOT_DELETE_AUTH_APPS;
                        return result;
                    }
                }

                // Create the authentication browser app info to pass along
                SetupFacade.AuthenticationBrowserApplicationInfo evritroAuthBrowserApplicationInfo;
                // UninstallAuthentication calls the same helper with the same configurator,
                // OpenApiHost, assetId and cloud mode, so removal works from an app info built
                // from the same inputs.
                var createAppInfoResult =
                    AuthBrowserSetupHelper.CreateAuthBrowserAppInfo(DeviceConfigurator, _kmEnvironment.OpenApiHost,
                        out evritroAuthBrowserApplicationInfo, assetId, _kmEnvironment.IsCloudMode);
                // Native authentication was already turned off above, and nothing here turns it
                // back on before returning.
                if (!createAppInfoResult.Success)
                {
                    result.Success = false;
                    result.Message = GlobalResource.ERROR_COULD_NOT_CREATE_ABAI;
                    return result;
                }

                var registerAuthResult = DeviceConfigurator.RegisterAuthentication(evritroAuthBrowserApplicationInfo);
                if (!registerAuthResult.Success)
                {
                    result.Success = false;
                    // The registration's own message is kept when present; the resource text is
                    // only a fallback for an empty one.
                    result.Message = registerAuthResult.Message;
                    if (string.IsNullOrEmpty(registerAuthResult.Message))
                    {
                        result.Message = GlobalResource.ERROR_FAILED_TO_REGISTER_AUTHENTICATION;
                    }
                    return result;
                }

                result.Success = true;
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message = "Exception caught installing authentication.";
                result.Exception = ex;
                _logger.Deployment.LogError(Vendor.Km, ex, "[KmProvisioner].[InstallAuthentication] exception caught");
            }

            return result;
        }

        /// <summary>
        /// Removes the auth browser app in order: SSL check, build the app info, disable
        /// authentication, delete the app, then remove certificates. The first failing step among
        /// the first four ends the method with a resource message.
        /// </summary>
        public GenericResult UninstallAuthentication(Guid assetId)
        {
            var result = new GenericResult();

            try
            {
                // Check flag if we've run the initialize yet.
                if (!Initialized)
                {
                    result.Success = false;
                    result.Message = GlobalResource.KM_PROVISIONER_NOT_INITIALIZED;
                    return result;
                }

                // SSL must be enabled after this point, in order to use the APIs below
                bool sslEnabled;
                // A failed SSL query is treated the same as SSL being off.
                var device = DeviceConfigurator.DeviceInfoProvider.IsSslEnabled(out sslEnabled);
                if (!device.Success || !sslEnabled)
                {
                    result.Success = false;
                    result.Message = GlobalResource.ERROR_NO_DEVICE_SSL;
                    return result;
                }

                SetupFacade.AuthenticationBrowserApplicationInfo evritroAuthBrowserApplicationInfo;

                // Create the authentication browser app info to pass along.
                var createAppInfoResult =
                    AuthBrowserSetupHelper.CreateAuthBrowserAppInfo(DeviceConfigurator, _kmEnvironment.OpenApiHost,
                        out evritroAuthBrowserApplicationInfo, assetId, _kmEnvironment.IsCloudMode);
                // The app info must be built before disabling, so a failure here leaves the
                // device's authentication state untouched.
                if (!createAppInfoResult.Success)
                {
                    result.Success = false;
                    result.Message = GlobalResource.ERROR_COULD_NOT_CREATE_ABAI;
                    return result;
                }

                // Disable authentication before removing it
                var disabledAuthentication = DeviceConfigurator.DisableAuthentication();
                if (!disabledAuthentication.Success)
                {
                    result.Success = false;
                    result.Message = GlobalResource.ERROR_COULD_NOT_DISABLE_AUTH;
                    return result;
                }

                // The delete uses the app info built above for this assetId.
                if (!DeviceConfigurator.DeleteAuthentication(evritroAuthBrowserApplicationInfo).Success)
                {
                    result.Success = false;
                    result.Message = GlobalResource.ERROR_COULD_NOT_DELETE_AUTH_APPS;
                    return result;
                }

                // Attempt to remove any certificates. If not successful, not a big deal, but we want to report it.
                var removeCertResult = DeviceConfigurator.RemoveCertificates();
                if (!removeCertResult.Success)
                {
                    result.Success = false;
                    result.Message = GlobalResource.ERROR_COULD_NOT_DELETE_CERTS;
                }

                result.Success = true;
            }
            catch (Exception ex)
            {
                _logger.Deployment.LogError(Vendor.Km, ex, "[KmProvisioner].[UninstallAuthentication] exception caught");
                result.Success = false;
                result.Message = "Exception caught while uninstalling authentication.";
                result.Exception = ex;
            }

            return result;
        }

        /// <summary>
        /// Builds the pull print app info for the asset and registers it with the given theme. The
        /// result is replaced by each call's own result object, so on success the caller gets
        /// RegisterPullPrint's result unchanged, message included.
        /// </summary>
        public GenericResult InstallSecurePullPrint(Guid assetId, string themeName)
        {
            var result = new GenericResult();

            try
            {    
                // Check flag if we've run the initialize yet.
                if (!Initialized)
                {
                    result.Success = false;
                    result.Message = GlobalResource.KM_PROVISIONER_NOT_INITIALIZED;
                    return result;
                }

                // Create info object to pass along for the pull print setup.
                SetupFacade.GeneralBrowserApplicationInfo appInfo;
                // The helper's result object becomes this method's result; on failure its message
                // is overwritten with ERROR_COULD_NOT_CREATE_PPBI.
                result = PullPrintSetupHelper.CreatePullPrintAppInfo(DeviceConfigurator, out appInfo, assetId);
                if (!result.Success)
                {
                    result.Success = false;
                    result.Message = GlobalResource.ERROR_COULD_NOT_CREATE_PPBI;
                    return result;
                }

                result = DeviceConfigurator.RegisterPullPrint(appInfo, themeName);
                if (!result.Success)
                {
                    result.Success = false;
                    // Keeps RegisterPullPrint's message when it has one.
                    if (string.IsNullOrEmpty(result.Message))
                    {
                        result.Message = GlobalResource.ERROR_FAILED_TO_REGISTER_PULL_PRINT;
                    }
                    return result;
                }
            }
            catch (Exception ex)
            {
                _logger.Deployment.LogError(Vendor.Km, ex, "[KmProvisioner].[InstallSecurePullPrint] exception caught");
                result.Success = false;
                result.Message = "Exception caught while installing pull print.";
                result.Exception = ex;
            }

            return result;
        }

        /// <summary>
        /// Builds the same pull print app info for the asset and deletes it. A delete failure
        /// always gets ERROR_COULD_NOT_DELETE_PULL_PRINT, whereas registration keeps the device's
        /// own message.
        /// </summary>
        public GenericResult UninstallSecurePullPrint(Guid assetId)
        {
            var result = new GenericResult();
            try
            {
                // Check flag if we've run the initialize yet.
                if (!Initialized)
                {
                    result.Success = false;
                    result.Message = GlobalResource.KM_PROVISIONER_NOT_INITIALIZED;
                    return result;
                }

                // Create info object to pass along for the pull print setup.
                SetupFacade.GeneralBrowserApplicationInfo appInfo;
                result = PullPrintSetupHelper.CreatePullPrintAppInfo(DeviceConfigurator, out appInfo, assetId);
                if (!result.Success)
                {
                    result.Success = false;
                    result.Message = GlobalResource.ERROR_COULD_NOT_CREATE_PPBI;
                    return result;
                }

                result = DeviceConfigurator.DeletePullPrint(appInfo);
                if (!result.Success)
                {
                    result.Success = false;
                    result.Message = GlobalResource.ERROR_COULD_NOT_DELETE_PULL_PRINT;
                    return result;
                }
            }
            catch (Exception ex)
            {
                _logger.Deployment.LogError(Vendor.Km, ex, "[KmProvisioner].[UninstallSecurePullPrint] exception caught");
                result.Success = false;
                result.Message = "Exception caught while uninstalling pull print.";
                result.Exception = ex;
            }

            return result;
        }

        /// <summary>
        /// Builds the pull print app info for the asset and asks the configurator to unregister its
        /// icon. There is no Initialized check and no exception handling here, so exceptions from
        /// either call reach the caller.
        /// </summary>
        public GenericResult UnRegisterIcon(Guid assetId)
        {
            // Create info object to pass along for the pull print setup.
            SetupFacade.GeneralBrowserApplicationInfo appInfo;
            PullPrintSetupHelper.CreatePullPrintAppInfo(DeviceConfigurator, out appInfo, assetId);

            return DeviceConfigurator.UnRegisterIcon(appInfo);
        }

        // Initializes the auth browser provisioning options.
        private bool InitializeAuthBrowserProvisioningOptions(KmDeploymentInterface.IKmDeviceSetupDetails kmDeviceSetupDetails)
        {
            // Fills the auth browser options from the environment, the generated HTML page and the
            // device's function versions. When a version is Undefined it throws instead of
            // returning false, and Initialize turns that exception into a result.
            var authBrowserProvisioningOptions = DeviceConfigurator.OptionsProvider.AuthBrowserProvisioningOptions;

            authBrowserProvisioningOptions.AppConfig.ClientCertificatePath = _kmEnvironment.ClientCertificateFilePath;
            authBrowserProvisioningOptions.AppConfig.SolutionKeyFile = _kmEnvironment.SolutionKeyFilePath;

            // The page is written before any version check, so a device with an Undefined version
            // still gets a file written before the exception. With isPullprint false, the page URL
            // carries unlocked=False.
            var discoveryUrlPath = SetLocalHtmlContent(kmDeviceSetupDetails, false);
            authBrowserProvisioningOptions.AppConfig.IndexDotHtmlPathModified = discoveryUrlPath;

            // Each version is stored on DeviceInfoProvider.Device and also copied into the options
            // as separate major and minor numbers.
            var authBrowserFunctionVersion = DeviceConfigurator.DeviceInfoProvider.GetAuthBrowserFunctionVersion();

            if (authBrowserFunctionVersion.Equals(SupportedFunctionVersion.Undefined))
            {
                throw new Exception("Unable to determine AuthBrowserFunctionVersion");
            }
            DeviceConfigurator.DeviceInfoProvider.Device.AuthBrowserFunctionVersion = authBrowserFunctionVersion;
            authBrowserProvisioningOptions.AppConfig.FunctionVersionMajor = authBrowserFunctionVersion.MajorFunctionVersion;
            authBrowserProvisioningOptions.AppConfig.FunctionVersionMinor = authBrowserFunctionVersion.MinorFunctionVersion;

            var setupFunctionVersion = DeviceConfigurator.DeviceInfoProvider.GetSetupFunctionVersion();

            if (setupFunctionVersion.Equals(SupportedFunctionVersion.Undefined))
            {
                throw new Exception("Unable to determine SetupFunctionVersion");
            }

            DeviceConfigurator.DeviceInfoProvider.Device.SetupFunctionVersion = setupFunctionVersion;
            authBrowserProvisioningOptions.AppConfig.SetupFunctionVersionMajor = setupFunctionVersion.MajorFunctionVersion;
            authBrowserProvisioningOptions.AppConfig.SetupFunctionVersionMinor = setupFunctionVersion.MinorFunctionVersion;

            return true;
        }

        // Generates the local html file by take the template html and replacing the tags with our values.
        private string SetLocalHtmlContent(KmDeploymentInterface.IKmDeviceSetupDetails kmDeviceSetupDetails, bool isPullprint)
        {
            // main web api url
            var baseAuthApiUrl = _kmEnvironment.AuthenticationWebApiAddress + "km/api";
            // The endpoint is formed by plain concatenation, so AuthenticationWebApiAddress needs
            // a trailing slash: an address ending in "/" gives <address>km/api/AuthSession. The
            // method then builds the query string, fills the template and writes a new temp file,
            // returning its full path.
            var baseAuthApiUrlPost = baseAuthApiUrl + "/AuthSession";

            // The admin password goes through SimpleAesEncryptor.FipsEncrypt, and that output is
            // sent URL-encoded as the key parameter. The password variable itself is not placed in
            // the page.
            var deviceAdminPass = DeviceConfigurator.DeviceInfoProvider.Device.Password;
            var key = string.Empty;
            SimpleAesEncryptor.FipsEncrypt(deviceAdminPass, out key);

            // A null MAC address becomes "00", so the device parameter always has a value;
            // SetPullPrintUrl has no such fallback.
            var macAddress = DeviceConfigurator.DeviceInfoProvider.Device.MacAddress ?? "00";

            var device = "device=" + HttpUtility.UrlEncode(macAddress);
            var beaconDeviceId = "beaconDeviceId=" + HttpUtility.UrlEncode(kmDeviceSetupDetails.DeviceId);
            var keyTemp = "key=" + HttpUtility.UrlEncode(key);
            var workflow = "workflow=" + HttpUtility.UrlEncode(kmDeviceSetupDetails.Workflow);
            // bool.ToString gives "True" or "False", so the auth page gets unlocked=False and the
            // pull print page gets unlocked=True.
            var unlocked = "unlocked=" + HttpUtility.UrlEncode(isPullprint.ToString());
            var tokenTemp = "token=" + HttpUtility.UrlEncode(kmDeviceSetupDetails.SecureAssetToken);
            var customerIdTemp = "customerId=" + HttpUtility.UrlEncode(kmDeviceSetupDetails.CustomerId);

            // passing the auth browser function version for version checks
            var authBrowserFunctionVersion =
                DeviceConfigurator.DeviceInfoProvider.GetAuthBrowserFunctionVersion();
            // Major and minor are joined with a dot; for example, 4 and 1 give
            // authFunctionVersion=4.1. The version is read fresh from the device rather than taken
            // from the options.
            var authBrowserFunctionVersionString = authBrowserFunctionVersion.MajorFunctionVersion + "." +
                                                   authBrowserFunctionVersion.MinorFunctionVersion;
            var authFunctionVersion = "authFunctionVersion=" + authBrowserFunctionVersionString;

            // The parameter order is fixed: device, key, beaconDeviceId, workflow, unlocked,
            // token, authFunctionVersion, customerId. Every value is URL-encoded except the
            // version string, which is built from the two numbers.
            var absoluteAppUrl = baseAuthApiUrlPost + "?" + device + "&"
                                                    + keyTemp + "&"
                                                    + beaconDeviceId + "&"
                                                    + workflow + "&"
                                                    + unlocked + "&"
                                                    + tokenTemp + "&"
                                                    + authFunctionVersion + "&"
                                                    + customerIdTemp;
                                                    
            // Uses the same plain concatenation, with no query string.
            var healthCheckUrl = _kmEnvironment.AuthenticationWebApiAddress + "api/healthcheck/";

            // Only the base endpoint is logged, not the full URL with key and token.
            _logger.Deployment.Log(Vendor.Km, "[KmProvisioner.SetLocalHtmlContent] Setting app url to: " + baseAuthApiUrlPost);
            var rawHtmlContent = _awaStaticFileParser.LoadHtmlContent();
            // replace ~~authAppUrl~~ tag with the absoluteAppUrl generated above
            // and replace ~~healthCheckUrl~~ with the url generated above
            var htmlContent = rawHtmlContent
                .Replace("~~authAppUrl~~", absoluteAppUrl)
                .Replace("~~healthCheckUrl~~", healthCheckUrl);

            var tempPath = Path.GetTempPath();
            // The name is a new GUID followed by ".km_flex1.html", so Initialize's two calls
            // produce two separate files.
            var fileName = string.Format("{0}{1}.html", Guid.NewGuid(), ".km_flex1");
            var tempFilePath = Path.Combine(tempPath, fileName);
            // StreamWriter creates or overwrites the file as UTF-8 text, and the using block
            // closes it before the path is returned.
            using (var sw = new StreamWriter(tempFilePath))
            {
                sw.Write(htmlContent);
            }

            return tempFilePath;
        }

        // Initializes the pull print provisioning options.
        private bool InitializePullPrintBrowserProvisioningOptions(KmDeploymentInterface.IKmDeviceSetupDetails kmDeviceSetupDetails)
        {
            // Follows the auth browser pattern in a different order. The pull print version is
            // checked first, then the setup version. Both are written to Device and then read back
            // from Device into the options.
            var pullPrintProvisioningOptions = DeviceConfigurator.PullPrintOptionsProvider.PullPrintProvisioningOptions;

            // Function version

            var pullPrintBrowserFunctionVersion = DeviceConfigurator.DeviceInfoProvider.GetPullPrintBrowserFunctionVersion();

            if (pullPrintBrowserFunctionVersion.Equals(SupportedFunctionVersion.Undefined))
            {
                throw new Exception("Unable to determine PullBrowserFunctionVersion");
            }
            DeviceConfigurator.DeviceInfoProvider.Device.PullPrintBrowserFunctionVersion = pullPrintBrowserFunctionVersion;

            pullPrintProvisioningOptions.AppConfig.FunctionVersionMajor =
                DeviceConfigurator.DeviceInfoProvider.Device.PullPrintBrowserFunctionVersion.MajorFunctionVersion;

            pullPrintProvisioningOptions.AppConfig.FunctionVersionMinor =
                DeviceConfigurator.DeviceInfoProvider.Device.PullPrintBrowserFunctionVersion.MinorFunctionVersion;

            var setupFunctionVersion = DeviceConfigurator.DeviceInfoProvider.GetSetupFunctionVersion();

            if (setupFunctionVersion.Equals(SupportedFunctionVersion.Undefined))
            {
                throw new Exception("Unable to determine SetupFunctionVersion");
            }
            DeviceConfigurator.DeviceInfoProvider.Device.SetupFunctionVersion = setupFunctionVersion;

            pullPrintProvisioningOptions.AppConfig.SetupFunctionVersionMajor =
                DeviceConfigurator.DeviceInfoProvider.Device.SetupFunctionVersion.MajorFunctionVersion;

            pullPrintProvisioningOptions.AppConfig.SetupFunctionVersionMinor =
                DeviceConfigurator.DeviceInfoProvider.Device.SetupFunctionVersion.MinorFunctionVersion;

            // Configure Options

            pullPrintProvisioningOptions.AppConfig.ClientCertificatePath = _kmEnvironment.ClientCertificateFilePath;

            // This is the second generated page; isPullprint true gives unlocked=True.
            var discoveryUrlPath = SetLocalHtmlContent(kmDeviceSetupDetails, true);
            pullPrintProvisioningOptions.AppConfig.IndexDotHtmlPathModified = discoveryUrlPath;

            // The registration URL is built separately from the HTML page and points at the secure
            // print endpoint.
            pullPrintProvisioningOptions.RegistrationSettings.Url = SetPullPrintUrl(kmDeviceSetupDetails);

            return true;
        }

        // Sets the url for pull print in the configuration.
        private string SetPullPrintUrl(mps.client.mfp.deployment.common.Interface.IDeviceSetupDetails kmDeviceSetupDetails)
        {
            // The pull print app address gets a trailing slash and is Base64-encoded from its
            // UTF-8 bytes. For example, "ab" becomes "ab/" and then "YWIv".
            var securePrintPrsAddress = Convert.ToBase64String(
                    System.Text.Encoding.UTF8.GetBytes(kmDeviceSetupDetails.PullPrintAppUri + "/"));

            var secureAppUrl = _kmEnvironment.AuthenticationWebApiAddress + "km/api/secureprint/";

            // The MAC address is sent under the name sessionId here, whereas the HTML page sends
            // it as device.
            var device = "sessionId=" + HttpUtility.UrlEncode(DeviceConfigurator.DeviceInfoProvider.Device.MacAddress);
            var beaconDeviceId = "beaconDeviceId=" + HttpUtility.UrlEncode(kmDeviceSetupDetails.DeviceId);
            var pullPrintAppUri = "securePrintUrl=" + securePrintPrsAddress; // not encoded.

            // The result has the form
            // <address>km/api/secureprint/?sessionId=...&beaconDeviceId=...&securePrintUrl=<base64>.
            var secureAbsoluteAppUrl = secureAppUrl + "?" + device + "&" + beaconDeviceId + "&" + pullPrintAppUri;

            _logger.Deployment.Log(Vendor.Km, "[KmProvisioner.SetPullPrintUrl] Setting pull print app url to: " + secureAbsoluteAppUrl);

            return secureAbsoluteAppUrl;
        }

        // Validates that we can even bother installing the solution on the device.
        private GenericResult ValidateInstallationPrerequisites(out bool prerequisitesMet)
        {
            // Runs the install checks in a fixed order and stops at the first failure: login
            // probe, SSL, setup version, auth browser version, pull print version. Only when
            // existing auth apps are to be kept does it then check for other auth apps and
            // internal authentication. prerequisitesMet becomes true only when every check passes.
            // An exception returns Success false with prerequisitesMet still false.
            prerequisitesMet = false;
            var result = new GenericResult();

            try
            {
                // Make sure we can successfully authenticate with the device.
                bool success;
                // The login result is returned as is, so its Success flag may still be true;
                // InstallSolution handles that case through prerequisitesMet.
                var authLoginResult = TryAuthSuccess(out success);
                if (!success)
                {
                    return authLoginResult;
                }

                bool sslEnabled;
                var device = DeviceConfigurator.DeviceInfoProvider.IsSslEnabled(out sslEnabled);
                if (!device.Success || !sslEnabled)
                {
                    // Set before returning so callers can tell an SSL failure apart from the
                    // version failures that follow.
                    PrerequisiteNotMet = ProvisioningPrerequisite.Ssl;

                    result.Success = false;
                    result.Message = GlobalResource.ERROR_NO_DEVICE_SSL;
                    return result;
                }

                // The setup function version is checked against the configured versions
                var deviceSetupFunctionVersion = DeviceConfigurator.DeviceInfoProvider.GetSetupFunctionVersion();

                // Fails when the version is below every configured entry (major lower, or major
                // equal and minor lower); for the default "5.1,4.1", 5.1 and 4.1 pass, 4.0 and 3.5 fail.
                if (IsBelowEvery(deviceSetupFunctionVersion.MajorFunctionVersion, deviceSetupFunctionVersion.MinorFunctionVersion, _kmEnvironment.SetupFunctionVersions))
                {
                    PrerequisiteNotMet = ProvisioningPrerequisite.SetupFunctionVersion;

                    result.Success = false;
                    result.Message = GlobalResource.ERROR_SETUP_FUNCT_VERSION_NOT_MIN;

                    return result;
                }

                // The auth browser function version is checked against the configured version
                var deviceAuthBrowserFunctionVersion = DeviceConfigurator.DeviceInfoProvider.GetAuthBrowserFunctionVersion();

                // Same rule as the setup check; an empty list counts as not met.
                if (IsBelowEvery(deviceAuthBrowserFunctionVersion.MajorFunctionVersion, deviceAuthBrowserFunctionVersion.MinorFunctionVersion, _kmEnvironment.AuthBrowserFunctionVersions))
                {
                    PrerequisiteNotMet = ProvisioningPrerequisite.AuthBrowserFuctionVersion;

                    result.Success = false;
                    result.Message = GlobalResource.ERROR_AUTH_BROWSER_FUNCT_VERSION_NOT_MIN;

                    return result;
                }

                // The pull print browser function version is checked against the configured version
                var devicePullPrintFunctionVersion = DeviceConfigurator.DeviceInfoProvider.GetPullPrintBrowserFunctionVersion();

                // This check uses the same rule as the auth browser check.
                if (IsBelowEvery(devicePullPrintFunctionVersion.MajorFunctionVersion, devicePullPrintFunctionVersion.MinorFunctionVersion, _kmEnvironment.PullPrintFunctionVersions))
                {
                    PrerequisiteNotMet = ProvisioningPrerequisite.PullPrintBrowserFuctionVersion;

                    result.Success = false;
                    result.Message = GlobalResource.ERROR_PULL_BROWSER_FUNCT_VERSION_NOT_MIN;

                    return result;
                }

                // These checks run only when RemoveExistingAuthApps is off, because otherwise
                // InstallAuthentication deletes other auth apps itself.
                if (!_kmEnvironment.RemoveExistingAuthApps)
                {
                    // Check that another auth application (NOT ILAs) is not installed on the system.
                    AuthStatusValue authAppStatus;
                    // The status comes only from the out parameter; the call's result is not
                    // checked.
                    DeviceConfigurator.DeviceInfoProvider.IsAuthenticationEnabled(true, out authAppStatus);
                    bool evritroAuthInstalled;
                    var evritroAuthAppId = DeviceConfigurator.OptionsProvider.AuthBrowserProvisioningOptions.AppConfig.Id;
                    // If the query fails, this is only logged. evritroAuthInstalled then keeps
                    // whatever the call set, which affects the next test.
                    if (!DeviceConfigurator.DeviceInfoProvider.IsEvritroAuthInstalled(true, evritroAuthAppId, out evritroAuthInstalled).Success)
                    {
                        _logger.Deployment.LogError(Vendor.Km, "[KmProvisioner].[ValidatePrerequisites] Unable to query device to see if MPS Auth is installed.");
                    }

                    // Fails when device authentication is On and the app whose Id comes from the
                    // auth browser options is not the installed one. A device that already has
                    // that app passes this check.
                    if (authAppStatus == AuthStatusValue.On && !evritroAuthInstalled)
                    {
                        PrerequisiteNotMet = ProvisioningPrerequisite.ExistingAuthAppInstalled;

                        result.Success = false;
                        result.Message = GlobalResource.ERROR_EXISTING_AUTH_APP;

                        return result;
                    }

                    InternalAuthStatusValue internalAuthStatus;
                    // Same pattern: only the out status is used.
                    DeviceConfigurator.DeviceInfoProvider.IsInternalAuthenticationEnabled(true, out internalAuthStatus);
                    // Check that ILA is NOT enabled on the device.
                    if (internalAuthStatus == InternalAuthStatusValue.On)
                    {
                        PrerequisiteNotMet = ProvisioningPrerequisite.InternalAuthEnabled;

                        result.Success = false;
                        result.Message = GlobalResource.ERROR_INSTALL_INTERNAL_AUTH_ENABLED;

                        return result;
                    }
                }

                prerequisitesMet = true;
                result.Success = true;
            }
            catch (Exception ex)
            {
                _logger.Deployment.LogError(Vendor.Km, ex, "[KmProvisioner].[ValidateInstallationPrerequisites] exception caught");
                result.Success = false;
                result.Message = "Exception caught while checking device installation prerequisites.";
                result.Exception = ex;
            }

            return result;
        }

        // Validates that we can even bother uninstalling the solution on the device.
        private GenericResult ValidateUninstallationPrerequisites(out bool prerequisitesMet)
        {
            // A shorter check than for install: the login probe and, when existing auth apps are
            // kept, a check that internal authentication is off. It does not check SSL or
            // versions.
            prerequisitesMet = false;
            var result = new GenericResult();

            try
            {
                // Make sure we can successfully authenticate with the device.
                bool success;
                var authLoginResult = TryAuthSuccess(out success);
                if (!success)
                {
                    return authLoginResult;
                }

                if (!_kmEnvironment.RemoveExistingAuthApps)
                {
                    // Check that ILA is NOT enabled on the device.
                    InternalAuthStatusValue internalAuthStatus;
                    DeviceConfigurator.DeviceInfoProvider.IsInternalAuthenticationEnabled(true, out internalAuthStatus);
                    if (internalAuthStatus == InternalAuthStatusValue.On)
                    {
                        PrerequisiteNotMet = ProvisioningPrerequisite.InternalAuthEnabled;

                        result.Success = false;
                        result.Message = GlobalResource.ERROR_UNINSTALL_INTERNAL_AUTH_ENABLED;

                        return result;
                    }
                }

                prerequisitesMet = true;
                result.Success = true;
            }
            catch (Exception ex)
            {
                _logger.Deployment.LogError(Vendor.Km, ex, "[KmProvisioner].[ValidateUninstallationPrerequisites] exception caught");
                result.Success = false;
                result.Message = "Exception caught while checking device uninstallation prerequisites.";
                result.Exception = ex;
            }

            return result;
        }

        // Login to the KM device and check success.
        private GenericResult TryAuthSuccess(out bool loginSuccess)
        {
            // Logs in as admin once to probe the device. The two known failure texts are swapped
            // for their resource variants ending in 1 and recorded in PrerequisiteNotMet. Any
            // other failed login keeps its own message.
            var result = new GenericResult();

            // The login check determines whether the device is locked or the credentials are invalid.
            result = DeviceConfigurator.AdminLogin("");

            // The message must equal the resource string exactly. A differently worded lock or
            // credential error falls through and only result.Success decides.
            bool loginFailed = false;
            if (result.Message == GlobalResource.ERROR_DEVICE_IS_LOCKED)
            {
                PrerequisiteNotMet = ProvisioningPrerequisite.DeviceIsLocked;

                result.Message = GlobalResource.ERROR_DEVICE_IS_LOCKED1;
                loginFailed = true;
            }

            if (result.Message == GlobalResource.ERROR_INVALID_CREDENTIALS)
            {
                PrerequisiteNotMet = ProvisioningPrerequisite.Credentials;

                result.Message = GlobalResource.ERROR_INVALID_CREDENTIALS1;

                loginFailed = true;
            }

            // A failed login, or either of the two checks above, makes loginSuccess false.
            loginSuccess = result.Success && !loginFailed;

            // The login is only a probe, so a successful session is closed at once. After a failed
            // login, no logout is attempted.
            if (loginSuccess)
            {
                DeviceConfigurator.AdminLogout();
            }

            return result;
        }

        // True when the version is below every configured "major.minor" entry. The entries are
        // versions in order of preference, so meeting any one of them is enough.
        private static bool IsBelowEvery(int major, int minor, System.Collections.Generic.List<string> configured)
        {
            // Entries are tried in list order, and the first one met returns false. For example, a
            // device at 4.2 with ["5.1","4.1"] fails 5.1 because 4 < 5, then meets 4.1 because the
            // majors match and 2 >= 1. The result is false, so the check passes. An empty list
            // returns true.
            foreach (var entry in configured)
            {
                var parts = entry.Split('.');
                // parts[1] is read only when the majors are equal, so an entry without a dot works
                // until a device with that major is checked; then it throws
                // IndexOutOfRangeException. A non-numeric part makes Convert.ToInt16 throw
                // FormatException. In the validator, both exceptions land in its catch block.
                var entryMajor = Convert.ToInt16(parts[0]);
                if (major > entryMajor || (major == entryMajor && minor >= Convert.ToInt16(parts[1])))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
