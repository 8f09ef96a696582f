/*
 * Configures a multifunction device through the vendor OpenAPI SDK. It covers administrator login
 * and logout, registering and deleting an authentication browser app and a pull print app,
 * switching the device authentication mode, and installing or removing root certificates. Most
 * device calls build an SDK request, apply the client certificate path and setup function version
 * from the authentication browser options when those are set, send it to the device IP with the
 * admin password, and log any nack error. The registration methods run a fixed series of steps;
 * the first step that fails returns through ProcessFailure, which logs and can also log the
 * administrator out. Public methods report through GenericResult, while the private helpers return
 * bool, int or string.
 */
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Implementation;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.AppRequests;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.ChargeSettings;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade;
using LoginAdminRequest = DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.LoginAdminRequest;
using LogoutAdminRequest = DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.LogoutAdminRequest;
using ChargeLimitInfo = DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.ChargeLimitInfo;
using BoxLimitInfo = DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade.BoxLimitInfo;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.AccountMapSettingNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ApplicationInfoNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.AccountMapConfigurationNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.DocumentSizeListNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.SpecialAddressListNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.DeviceContentsNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqSetAccountMapConfigurationNS;
using Mps.Client.Mfp.Km.Commons.App_GlobalResources;
using Mps.Client.Mfp.Km.Commons.Enums;
using Mps.Client.Mfp.Km.Commons.Interface;
using mps.client.mfp.deployment.common;
using mps.client.mfp.deployment.common.Interface;
using ElteLix.Mps.Client.Mfp.Common.Implementation;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;

namespace Mps.Client.Mfp.Km.Commons.Implementation
{
    /// <summary>
    /// Stateless apart from the injected providers and the device captured at construction, so
    /// every public call reads fresh options from its provider. Public methods catch their own
    /// exceptions and report them in GenericResult.Exception; the private setting helpers mostly
    /// let exceptions rise to the registration method that called them, whose catch block logs out
    /// and records the error.
    /// </summary>
    public class DeviceConfigurator : IDeviceConfigurator
    {
        /// <summary>
        /// Every log line goes to the Deployment channel, tagged with Vendor.DradeVio and usually
        /// with the device IP, so log searches by IP find all steps of one device.
        /// </summary>
        private ILogProvider _logger;
        /// <summary>
        /// Supplies the certificates read from disk; the same list drives installation in
        /// SetSecurePrintRootCertificate and removal in DeleteSecurePrintRootCertificate, so
        /// install and uninstall stay symmetric.
        /// </summary>
        private readonly ICertificateProvider _certificateProvider;
        /// <summary>
        /// Captured once from DeviceInfoProvider.Device in the constructor; the admin, app and auth
        /// requests use it, while several setting helpers read DeviceInfoProvider.Device at call
        /// time, which gives the same device unless the provider or its Device is replaced later.
        /// </summary>
        private IKmDevice _device;
        /// <summary>
        /// Read on each call rather than cached, so edits to the returned options (as
        /// DisableAuthentication makes) are seen by the helpers it calls in the same run.
        /// </summary>
        public IAuthBrowserProvisioningOptionsProvider OptionsProvider { get; set; }
        public IPullPrintProvisioningOptionsProvider PullPrintOptionsProvider { get; set; }
        public IDeviceInfoProvider DeviceInfoProvider { get; set; }
        /// <summary>
        /// Supplies the client and OpenAPI certificate paths, RemoveExistingAuthApps, and the port,
        /// timeout and SSL settings used for web content upload.
        /// </summary>
        public IKmEnvironment Environment { get; }

        /// <summary>
        /// Only stores its dependencies; no device traffic happens here, so building the object
        /// cannot fail on network errors, but deviceInfoProvider must not be null because its
        /// Device is read at once.
        /// </summary>
        public DeviceConfigurator(ILogProvider logger, IDeviceInfoProvider deviceInfoProvider,
            IAuthBrowserProvisioningOptionsProvider optionsProvider,
            IPullPrintProvisioningOptionsProvider pullPrintOptionsProvider, IKmEnvironment environment,
            ICertificateProvider certificateProvider)
        {
            _logger = logger;
            _certificateProvider = certificateProvider;
            DeviceInfoProvider = deviceInfoProvider;
            // Snapshot of the device at construction; a later change to DeviceInfoProvider.Device
            // does not update this field.
            _device = deviceInfoProvider.Device;
            OptionsProvider = optionsProvider;
            PullPrintOptionsProvider = pullPrintOptionsProvider;
            Environment = environment;
        }

        /// <summary>
        /// Opens an administrator session on the device, which the registration methods need before
        /// they register apps and upload content. Success is whatever Send returns; on a nack, two
        /// known description fragments are mapped to user messages and any other nack leaves
        /// Message empty. Exceptions become Success false with the exception attached and, when
        /// applicable, the SSL hint message.
        /// </summary>
        public GenericResult AdminLogin()
        {
            var DeviceConfiguratorResult = new GenericResult();
            try
            {
                AuthBrowserProvisioningOptions options = OptionsProvider.AuthBrowserProvisioningOptions;

                // The alias at the top makes this the setup library login request, not a
                // same-named type from the auth library.
                LoginAdminRequest request = new LoginAdminRequest();
                // set the certificate file to the one that has the SSL registered to it
                if (!string.IsNullOrEmpty(options.AppConfig.ClientCertificatePath))
                {
                    request.ClientProtocol.CertificateFile = options.AppConfig.ClientCertificatePath;
                }
                // A major version of 0 means none is configured, so the SDK request keeps its own
                // default function version and the minor value is ignored as well.
                if (options.AppConfig.SetupFunctionVersionMajor != 0)
                {
                    request.ClientProtocol.FunctionVersion.Major = options.AppConfig.SetupFunctionVersionMajor;
                    request.ClientProtocol.FunctionVersion.Minor = options.AppConfig.SetupFunctionVersionMinor;
                }

                // Unlike AdminLogout, the admin password is sent here; the login session then
                // stays open on the device until AdminLogout runs.
                DeviceConfiguratorResult.Success = request.Send(_device.IpAddress, _device.Password);
                if (request.HasNackError)
                {
                    // Matching is a plain substring check on the description text, and the first
                    // match wins, so a description holding both fragments reports a locked device.
                    if (request.NackError.Description.Contains("DeviceLock"))
                    {
                        DeviceConfiguratorResult.Message = GlobalResource.ERROR_DEVICE_IS_LOCKED;
                    }
                    else if (request.NackError.Description.Contains("fail login"))
                    {
                        DeviceConfiguratorResult.Message = GlobalResource.ERROR_INVALID_CREDENTIALS;
                    }
                    
                    // The nack is logged whether or not one of the messages above was chosen, so
                    // unknown nack descriptions are still visible in the log.
                    LogNackError(request.NackError, _device.IpAddress, "DeviceConfigurator.AdminLogin");
                }
            }
            catch (Exception ex)
            {
                DeviceConfiguratorResult.Success = false;
                DeviceConfiguratorResult.Exception = ex;
                // Runs after Success and Exception are set; it only adds the certificate message
                // when no nack-based message was chosen above.
                DeviceConfiguratorResult = CheckforSslError(DeviceConfiguratorResult, ex);
                _logger.Deployment.LogError(Vendor.DradeVio, ex, "Exception caught in [DeviceConfigurator.AdminLogin] " + _device.IpAddress);
            }
            return DeviceConfiguratorResult;
        }

        /// <summary>
        /// Closes the administrator session opened by AdminLogin. It sends only the IP, with no
        /// password, and is called by ProcessFailure and by the catch blocks of the registration
        /// methods, so its own exceptions are caught here and returned as a failed result instead
        /// of being thrown.
        /// </summary>
        public GenericResult AdminLogout()
        {
            var DeviceConfiguratorResult = new GenericResult();
            try
            {
                AuthBrowserProvisioningOptions options = OptionsProvider.AuthBrowserProvisioningOptions;

                var request = new LogoutAdminRequest();
                // set the certificate file to the one that has the SSL registered to it
                if (!string.IsNullOrEmpty(options.AppConfig.ClientCertificatePath))
                {
                    request.ClientProtocol.CertificateFile = options.AppConfig.ClientCertificatePath;
                }
                if (options.AppConfig.SetupFunctionVersionMajor != 0)
                {
                    request.ClientProtocol.FunctionVersion.Major = options.AppConfig.SetupFunctionVersionMajor;
                    request.ClientProtocol.FunctionVersion.Minor = options.AppConfig.SetupFunctionVersionMinor;
                }

                // Success comes straight from Send; a nack is logged but Message stays empty.
                DeviceConfiguratorResult.Success = request.Send(_device.IpAddress);
                if (request.HasNackError)
                {
                    LogNackError(request.NackError, _device.IpAddress, "DeviceConfigurator.AdminLogout");
                }
            }
            catch (Exception ex)
            {
                DeviceConfiguratorResult.Success = false;
                DeviceConfiguratorResult.Exception = ex;
                DeviceConfiguratorResult = CheckforSslError(DeviceConfiguratorResult, ex);
                _logger.Deployment.LogError(Vendor.DradeVio, ex, "Exception caught in [DeviceConfigurator.AdminLogout] " + _device.IpAddress);
            }
            return DeviceConfiguratorResult;
        }

        /// <summary>
        /// Turns relay authentication on or off. When the device already reports the wanted On or
        /// Off state it returns success without sending anything; any other reported state always
        /// goes on to the request.
        /// </summary>
        public GenericResult SetAuthenticationMode(bool enableOpenApiAuth)
        {
            // Filled as the out value of IsAuthenticationEnabled; the method's own return value is
            // not checked, so a failed read still leaves this value to decide whether a request is
            // needed.
            AuthStatusValue authenticationMode;

            // Get current authentication mode
            DeviceInfoProvider.IsAuthenticationEnabled(true, out authenticationMode);

            var deviceConfiguratorResult = new GenericResult();

            // Starts as success so the early return below reports nothing to do as a success.
            deviceConfiguratorResult.Success = true;

            // Don't waste time/resources setting authentication mode if there is nothing to do
            if ((authenticationMode == AuthStatusValue.Off && !enableOpenApiAuth) ||
                (authenticationMode == AuthStatusValue.On && enableOpenApiAuth))
                return deviceConfiguratorResult;

            // Defaults to the AccessManager2 type; only on the disable path is the type taken from
            // an auth app actually installed on the device.
            bool isAuthenticationBrowserApp = true;
            ApplicationInfo authAppInfo;

            // If device has Auth App or Legacy App and we are trying to disable auth...
            if (!enableOpenApiAuth && GetAuthApp(out authAppInfo) && authAppInfo != null)
            {
                // ApplicationType is held on the device info as a numeric string, hence the
                // comparison with ToString("D"), the enum's number as text. Any auth app that is
                // not AccessManager2 (a JScript21 app, as GetAuthApp only returns those two)
                // selects JScript21 below.
                isAuthenticationBrowserApp = authAppInfo.FunctionVersion.ApplicationType == ApplicationType.AccessManager2.ToString("D");
            }

            try
            {
                AuthBrowserProvisioningOptions options = OptionsProvider.AuthBrowserProvisioningOptions;

                var request = new ChangeAuthenticationSettingRequest();

                // The request must claim the same application type as the installed auth app,
                // which is why the choice above feeds this line.
                request.ClientProtocol.FunctionVersion.ApplicationType = isAuthenticationBrowserApp ? ApplicationType.AccessManager2 : ApplicationType.JScript21;
                // Uses the application function version (FunctionVersionMajor/Minor), not the
                // setup function version most other requests here use.
                request.ClientProtocol.FunctionVersion.Major = options.AppConfig.FunctionVersionMajor;
                request.ClientProtocol.FunctionVersion.Minor = options.AppConfig.FunctionVersionMinor;

                // The flag that actually enables or disables authentication; everything else in
                // the request is secondary.
                request.RelayAuthentication = enableOpenApiAuth;

                // set the certificate file to the one that has the SSL registered to it
                if (!string.IsNullOrEmpty(options.AppConfig.ClientCertificatePath))
                {
                    request.ClientProtocol.CertificateFile = options.AppConfig.ClientCertificatePath;
                }

                // The box admin, public user and public-user-after-logout settings are only
                // applied when enabling; each is sent only when its nullable option has a value,
                // otherwise the request keeps the SDK default. AllowChangePublicUserSetting is
                // always true on this path.
                if (enableOpenApiAuth)
                {
                    //set the security settings for an AccessManager 2 application
                    if (options.RegistrationSettings.EnableBoxAdmin != null)
                        request.AllowBoxAdmin = options.RegistrationSettings.EnableBoxAdmin.Value;

                    if (options.RegistrationSettings.EnablePublicUser != null)
                        request.AllowPublicUser = options.RegistrationSettings.EnablePublicUser.Value;

                    request.AllowChangePublicUserSetting = true;

                    if (options.RegistrationSettings.EnablePublicUserLoggedOnByDefault != null)
                        request.LoginPublicUserAfterLogout = options.RegistrationSettings.EnablePublicUserLoggedOnByDefault.Value;
                }

                // The bool from Send is ignored; the outcome is decided by HasNackError alone, so
                // a false return without a nack still counts as success.
                request.Send(_device.IpAddress, _device.Password);
                if (request.HasNackError)
                {
                    LogNackError(request.NackError, _device.IpAddress, "DeviceConfigurator.SetAuthenticationMode");
                    deviceConfiguratorResult.Success = false;
                    // The raw nack description is returned as the user message here, not a
                    // localized resource string.
                    deviceConfiguratorResult.Message = request.NackError.Description;
                    return deviceConfiguratorResult;

                }
                else
                {
                    deviceConfiguratorResult.Success = true;
                }
            }
            catch (Exception ex)
            {
                deviceConfiguratorResult.Success = false;
                deviceConfiguratorResult.Exception = ex;
                _logger.Deployment.LogError(Vendor.DradeVio, ex, "Exception caught in [DeviceConfigurator.SetAuthenticationMode] " + _device.IpAddress);
            }

            return deviceConfiguratorResult;
        }

        /// <summary>
        /// delete any existing authentication apps
        /// </summary>
        /// <returns></returns>
        public GenericResult DeleteAnyAuthApps()
        {
            // Removes every installed app whose type is JScript21 or AccessManager2, whatever its
            // name, stopping at the first deletion that fails. If the installed app list cannot be
            // read, nothing is deleted and the result is still success.
            var DeviceConfiguratorResult = new GenericResult();
            try
            {
                ApplicationInfoCollection installedApps;
                if (DeviceInfoProvider.GetInstalledApps(true, out installedApps).Success)
                {
                    if (installedApps.Count > 0)
                    {
                        foreach (ApplicationInfo appInfo in installedApps)
                        {
                            // The same two auth application types that GetAuthApp and
                            // DeleteAuthentication look for, compared as numeric strings.
                            if (appInfo.FunctionVersion.ApplicationType == ApplicationType.JScript21.ToString("D")
                                || appInfo.FunctionVersion.ApplicationType == ApplicationType.AccessManager2.ToString("D"))
                            {
                                string errorInfo;
                                // A deletion counts as failed only when DeleteApplication returns
                                // null and left a non-empty error text; apps deleted earlier in
                                // the loop stay deleted when a later one fails.
                                if (DeleteApplication(appInfo.No, out errorInfo) == null && errorInfo != string.Empty)
                                {
                                    DeviceConfiguratorResult.Success = false;
                                    DeviceConfiguratorResult.Message = GlobalResource.ERROR_FAILED_TO_DELETE_AUTH_APP + OptionsProvider.AuthBrowserProvisioningOptions.AppConfig.Name +
                                        errorInfo;
                                    return DeviceConfiguratorResult;
                                }
                            }
                        }
                    }
                }
                DeviceConfiguratorResult.Success = true;
            }
            catch (Exception ex)
            {
                DeviceConfiguratorResult.Success = false;
                DeviceConfiguratorResult.Exception = ex;
                _logger.Deployment.LogError(Vendor.DradeVio, ex, "Exception caught in [DeviceConfigurator.DeleteAnyAuthApps] " + _device.IpAddress);
            }
            return DeviceConfiguratorResult;
        }

        /// <summary>
        /// Reads the solution key file named in the options and returns its bytes as one uppercase
        /// hex string, which SetApplication sends with the app registration. For bytes 0x0A and
        /// 0xFF, BitConverter.ToString gives "0A-FF" and removing the dashes gives "0AFF". A
        /// missing file gives an empty string and ERROR_SLK_NOT_FOUND; an exception gives an empty
        /// string with the exception attached.
        /// </summary>
        public GenericResult GetSolutionKeyContent(out string solutionKeyContent)
        {
            var result = new GenericResult();
            FileStream fs = null;
            BinaryReader br = null;

            var options = OptionsProvider.AuthBrowserProvisioningOptions;
            try
            {
                // The path is checked before opening so a missing file becomes a clear message
                // instead of a FileNotFoundException.
                if (File.Exists(options.AppConfig.SolutionKeyFile))
                {
                    using (fs = new FileStream(options.AppConfig.SolutionKeyFile, FileMode.Open, FileAccess.Read))
                    {
                        using (br = new BinaryReader(fs))
                        {
                            // The buffer is sized from the stream length, so the whole file is
                            // read in one Read call into a single string.
                            byte[] bytes = new byte[fs.Length];
                            br.Read(bytes, 0, bytes.Length);
                            solutionKeyContent = BitConverter.ToString(bytes).Replace("-", "");
                            result.Success = true;
                        }
                    }
                }
                else
                {
                    solutionKeyContent = string.Empty;
                    result.Success = false;
                    result.Message = GlobalResource.ERROR_SLK_NOT_FOUND;
                    _logger.Deployment.LogError(Vendor.DradeVio, "[DeviceConfigurator.GetSolutionKeyContent] " + options.AppConfig.SolutionKeyFile + " not found.");
                }
            }
            catch (Exception ex)
            {
                solutionKeyContent = string.Empty;
                result.Success = false;
                result.Exception = ex;
                _logger.Deployment.LogError(Vendor.DradeVio, ex, "Exception caught in [DeviceConfigurator.GetSolutionKeyContent] " + _device.IpAddress);
            }
            finally
            {
                // The using blocks have already disposed both objects on the normal path; calling
                // Close again on a disposed stream or reader is allowed, so this only matters if
                // an exception hit between construction and the using.
                if (fs != null) 
                {
                    fs.Close();
                }
                if (br != null) 
                { 
                    br.Close(); 
                }
            }

            return result;
        }

        /// <summary>
        /// Shared exit for failed steps. It always returns a new result with Success false and the
        /// given message, logs logMessage with the device IP when it is not empty, and by default
        /// logs the administrator out so no session is left open. Pass doAdminLogout false when the
        /// session is already closed or was never opened.
        /// </summary>
        private GenericResult ProcessFailure(string message, string logMessage = null, bool doAdminLogout = true)
        {
            // The unknown-failure text only survives if the assignment below is never reached.
            var result = new GenericResult
            {
                Success = false,
                Message = GlobalResource.ERROR_UNKNOWN_FAILURE
            };

            try
            {
                result.Message = message;
                if (!String.IsNullOrEmpty(logMessage))
                {
                    _logger.Deployment.LogError(Vendor.DradeVio, _device.IpAddress + " " + logMessage);
                }

                // AdminLogout catches its own errors; this catch only guards the logging and
                // message steps.
                if (doAdminLogout)
                {
                    AdminLogout();
                }
            }
            catch (Exception ex)
            {
                _logger.Deployment.LogError(Vendor.DradeVio, ex, "Exception caught in [DeviceConfigurator.ProcessFailure] " + _device.IpAddress);
            }

            return result;
            
        }

        /// <summary>
        /// Registers the Authentication for the Mfp device
        /// </summary>
        /// <param name="authenticationBrowserApplicationInfo">Authentication info</param>
        /// <returns></returns>
        public GenericResult RegisterAuthentication(AuthenticationBrowserApplicationInfo authenticationBrowserApplicationInfo)
        {
            // Registers the authentication browser app and applies its settings. Order matters:
            // admin login, solution key, app registration (which yields appNo), the root
            // certificate, account maps, logout screen, print without auth, web content upload,
            // admin logout, then authentication mode, public user limits, cache and server down
            // limits. The steps after the logout call ProcessFailure with doAdminLogout false
            // because the session is already closed.
            var deviceConfiguratorResult = new GenericResult();

            try
            {
                AuthBrowserProvisioningOptions options = OptionsProvider.AuthBrowserProvisioningOptions;

                // Login as Administrator
                deviceConfiguratorResult = AdminLogin();

                // Login failure still goes through ProcessFailure with logout on, so a partly
                // opened session is closed.
                if (!deviceConfiguratorResult.Success)
                {
                    return ProcessFailure(GlobalResource.ERROR_UNABLE_TO_ADMIN_LOGIN,
                        "[DeviceConfigurator.RegisterAuthentication] " + GlobalResource.ERROR_UNABLE_TO_ADMIN_LOGIN);
                }

                // GetSolutionkeyContent
                string solutionKeyContent;
                // The key file is read only after login succeeds, so a missing key still closes
                // the session via ProcessFailure.
                deviceConfiguratorResult = GetSolutionKeyContent(out solutionKeyContent);

                if (!deviceConfiguratorResult.Success)
                {
                    return ProcessFailure(GlobalResource.ERROR_UNABLE_TO_GET_SOLUTION_KEY,
                        "[DeviceConfigurator.RegisterAuthentication] " + GlobalResource.ERROR_UNABLE_TO_GET_SOLUTION_KEY);
                }

                // Register Application
                int appNo;
                string errorInfo = string.Empty;
                string remainingContentAreaSize = string.Empty;
                // The && binds tighter than ||, so this reads (major >= 4 and minor >= 8) or major
                // >= 5. Setup version 4.8 and 5.0 take the first branch; 4.7 takes the second; 6.2
                // passes through the major >= 5 clause.
                if (options.AppConfig.SetupFunctionVersionMajor >= 4 && options.AppConfig.SetupFunctionVersionMinor >= 8 || options.AppConfig.SetupFunctionVersionMajor >= 5)
                {
                    appNo = SetApplication(authenticationBrowserApplicationInfo, solutionKeyContent, true, out errorInfo, out remainingContentAreaSize);
                }
                else
                {
                    // setup function version 4.7. doesn't support remainingContentAreaSize
                    appNo = SetApplication(authenticationBrowserApplicationInfo, solutionKeyContent, true, out errorInfo);
                }

                // appNo is the number the device gave the new app; 0 or any error text counts as
                // failure, and the number is reused by the account map and function limit steps.
                if (appNo == 0 || !string.IsNullOrEmpty(errorInfo))
                {
                    return ProcessFailure(GlobalResource.ERROR_UNABLE_TO_REGISTER_AUTH,
                        "[DeviceConfigurator.RegisterAuthentication] Unable to register authentication. " + errorInfo);
                }

                //Set Root certificate for Secure Printing
                int function_version = int.Parse(Convert.ToString(authenticationBrowserApplicationInfo.FunctionVersion.Major) + Convert.ToString(authenticationBrowserApplicationInfo.FunctionVersion.Minor));
                // The version is built by joining the digits as text: major 3 and minor 6 give
                // "36", so 36; major 4 and minor 0 give "40". At 36 or above the secure print root
                // certificates are installed.
                if (function_version >= 36)
                {
                    if (!SetSecurePrintRootCertificate(options.AppConfig))
                    {
                        return ProcessFailure(GlobalResource.ERROR_FAILED_TO_REG_SP_ROOT_CERT,
                            "[DeviceConfigurator.RegisterPullPrint] Unable to register authentication because a error occurred when attempting to register the secure print root certificate.");
                    }
                }

                // Set Account Map for user accounts
                if (!SetAccountMapSettings(appNo))
                {
                    // The account map is tied to the app by appNo, so this must run after the
                    // registration above.
                    return ProcessFailure(GlobalResource.ERROR_SETTING_AMS,
                        "[DeviceConfigurator.RegisterAuthentication] Unable to register authentication. " + GlobalResource.ERROR_SETTING_AMS);
                }

                // Set Account Map for admin and public accounts
                if (!SetAccountMapSettingsForSpecialUserAccounts(appNo))
                {
                    return ProcessFailure(GlobalResource.ERROR_SETTING_AMSFSU,
                        "[DeviceConfigurator.RegisterAuthentication] Unable to register authentication. " + GlobalResource.ERROR_SETTING_AMSFSU);
                }

                // Set Logout Confirmation Screen
                if (!SetLogoutConfirmationScreen())
                {
                    return ProcessFailure(GlobalResource.ERROR_SETTING_LCS,
                        "[DeviceConfigurator.RegisterAuthentication] Unable to register authentication. " + GlobalResource.ERROR_SETTING_LCS);
                }

                // Set Print without authentication
                if (!SetPrintWithoutAuthentication())
                {
                    return ProcessFailure(GlobalResource.ERROR_SETTING_PWA,
                        "[DeviceConfigurator.RegisterAuthentication] Unable to register authentication. " + GlobalResource.ERROR_SETTING_PWA);
                }

                // Upload Web content
                deviceConfiguratorResult = UploadWebContents(authenticationBrowserApplicationInfo.ID, authenticationBrowserApplicationInfo.Browser.FolderID, options.AppConfig.IndexDotHtmlPathModified);
                // Uses the modified index.html path from the options and the app's browser folder;
                // a missing or failed upload returns the index.html message, with the upload's own
                // message in the log.
                if (!deviceConfiguratorResult.Success)
                {
                    return ProcessFailure(GlobalResource.ERROR_INDEX_DOT_HTML_NOT_FOUND,
                        "[DeviceConfigurator.RegisterAuthentication] Unable to register authentication. " + deviceConfiguratorResult.Message);
                }

                // Ends the admin session before the authentication mode change, which sends its
                // own password-bearing request and does not need the session.
                if (!AdminLogout().Success)
                {
                    _logger.Deployment.LogError(Vendor.DradeVio, "[DeviceConfigurator.RegisterAuthentication] Failed to logout after uploading web content.");
                    return ProcessFailure(GlobalResource.ERROR_FAILED_TO_LOGOUT,
                        "[DeviceConfigurator.RegisterAuthentication] Unable to register authentication. " + deviceConfiguratorResult.Message);
                }

                // EnableOpenApiAuth
                bool enableOpenApiAuth = options.RegistrationSettings.EnableOpenApiAuth != null && options.RegistrationSettings.EnableOpenApiAuth.Value;

                // A failure here is reported with the SSL resource text as the user message, while
                // the log line names the open API auth failure.
                if (!SetAuthenticationMode(enableOpenApiAuth).Success)
                {
                    _logger.Deployment.LogError(Vendor.DradeVio, "[DeviceConfigurator.RegisterAuthentication] " + deviceConfiguratorResult.Message);
                    return ProcessFailure(GlobalResource.ERROR_CANT_GET_SSL,
                        "[DeviceConfigurator.RegisterAuthentication] Unable to register authentication. " + GlobalResource.ERROR_FAILED_TO_ENABLE_OPEN_API_AUTH,
                        false);
                }

                // SetFunctionLimitsForPublicUser
                if (!SetFunctionLimitsForPublicUser(appNo))
                {
                    // From here on ProcessFailure is told not to log out, since AdminLogout has
                    // already run.
                    return ProcessFailure(GlobalResource.ERROR_SETTING_FUNCTION_LIMS,
                        "[DeviceConfigurator.RegisterAuthentication] Unable to register authentication. " + GlobalResource.ERROR_SETTING_FUNCTION_LIMS,
                        false);
                }

                // SetCacheFunction
                if (!SetCacheFunction())
                {
                    return ProcessFailure(GlobalResource.ERROR_SETTING_CACHE_FUNTION_SETTINGS,
                        "[DeviceConfigurator.RegisterAuthentication] Unable to register authentication. " + GlobalResource.ERROR_SETTING_CACHE_FUNTION_SETTINGS,
                        false);
                }
                // SetServerDownCountLimitSetting
                if (!SetServerDownCountLimitSetting())
                {
                    return ProcessFailure(GlobalResource.ERROR_SETTING_SERVER_DOWN_COUNT_LIMIT,
                        "[DeviceConfigurator.RegisterAuthentication] Unable to register authentication. " + GlobalResource.ERROR_SETTING_SERVER_DOWN_COUNT_LIMIT,
                        false);
                }
                // Overwrites the result of the upload step, which is the last GenericResult
                // assigned above.
                deviceConfiguratorResult.Success = true;
            }
            catch (Exception ex)
            {
                // Logs out first so an exception in any step does not leave the admin session
                // open; AdminLogout catches its own errors.
                AdminLogout();
                deviceConfiguratorResult.Success = false;
                deviceConfiguratorResult = CheckforSslError(deviceConfiguratorResult, ex);
                deviceConfiguratorResult.Exception = ex;
                _logger.Deployment.LogError(Vendor.DradeVio, ex, "Exception caught in [DeviceConfigurator.RegisterAuthentication] " + _device.IpAddress);
            }
            return deviceConfiguratorResult;
        }

        /// <summary>
        /// Turns relay authentication off with the four auth-related registration settings forced
        /// to false for the call, then writes their saved values back to the options object. It
        /// also refreshes the device's auth browser function version and points the client
        /// certificate path at the environment's certificate file; that path change is kept after
        /// the call.
        /// </summary>
        public GenericResult DisableAuthentication()
        {
            AuthBrowserProvisioningOptions options = OptionsProvider.AuthBrowserProvisioningOptions;
            GenericResult deviceConfiguratorResult = new GenericResult();

            try
            {

                // Refreshes the stored function version from the device before any request is
                // built.
                FunctionVersion authenticationBrowserFunctionVersion = DeviceInfoProvider.GetAuthBrowserFunctionVersion();

                // Update App No
                this.DeviceInfoProvider.Device.AuthBrowserFunctionVersion = authenticationBrowserFunctionVersion;

                // set the certificate file to the one that has the SSL registered to it
                options.AppConfig.ClientCertificatePath = Environment.ClientCertificateFilePath;

                // Saved so the options object carries its configured values again after the call
                // below.
                bool? currentEnableOpenApiAuth = options.RegistrationSettings.EnableOpenApiAuth;
                bool? currentEnableBoxAdmin = options.RegistrationSettings.EnableBoxAdmin;
                bool? currentEnablePublicUser = options.RegistrationSettings.EnablePublicUser;
                bool? currentEnablePublicUserLoggedOnByDefault = options.RegistrationSettings.EnablePublicUserLoggedOnByDefault;

                // Temporarily disable these so we can set just authentication
                options.RegistrationSettings.EnableOpenApiAuth = false;
                // These settings live on the shared options object that SetAuthenticationMode
                // reads, so they must be changed before the call and restored after it.
                options.RegistrationSettings.EnableBoxAdmin = false;
                options.RegistrationSettings.EnablePublicUser = false;
                options.RegistrationSettings.EnablePublicUserLoggedOnByDefault = false;

                // Returns without sending anything if the device already reports authentication
                // Off.
                deviceConfiguratorResult = SetAuthenticationMode(false);

                // Restore happens on the normal path only; the result of SetAuthenticationMode is
                // returned as is.
                options.RegistrationSettings.EnableOpenApiAuth = currentEnableOpenApiAuth;
                options.RegistrationSettings.EnableBoxAdmin = currentEnableBoxAdmin;
                options.RegistrationSettings.EnablePublicUser = currentEnablePublicUser;
                options.RegistrationSettings.EnablePublicUserLoggedOnByDefault = currentEnablePublicUserLoggedOnByDefault;


                return deviceConfiguratorResult;

            }
            catch (Exception ex)
            {
                deviceConfiguratorResult.Success = false;
                deviceConfiguratorResult.Exception = ex;
                _logger.Deployment.LogError(Vendor.DradeVio, ex, "Exception caught in [DeviceConfigurator.DisableAuthentcation] " + _device.IpAddress);
            }

            return deviceConfiguratorResult;
        }

        /// <summary>
        /// Deletes authentication browser in this Mfp device
        /// </summary>
        /// <param name="authenticationBrowserApplicationInfo">Authentication info</param>
        /// <returns></returns>
        public GenericResult DeleteAuthentication(AuthenticationBrowserApplicationInfo authenticationBrowserApplicationInfo)
        {
            // Deletes installed auth apps of type JScript21 or AccessManager2. If an auth app with
            // a different name is found while Environment.RemoveExistingAuthApps is false, it
            // stops with a failure; auth apps met earlier in the list may already be deleted by
            // then. If the app list cannot be read, nothing happens and the result is success.
            AuthBrowserProvisioningOptions options = OptionsProvider.AuthBrowserProvisioningOptions;
            GenericResult deviceConfiguratorResult = new GenericResult();

            try
            {
                ApplicationInfoCollection installedApps;
                // The true argument is passed through to the provider on each list read in this
                // class.
                if (DeviceInfoProvider.GetInstalledApps(true, out installedApps).Success)
                {
                    if (installedApps.Count > 0)
                    {
                        foreach (ApplicationInfo appInfo in installedApps)
                        {
                            // Delete existing Authentication App(s) (and Authentication Browser App(s)).
                            // Unless Environment.RemoveExistingAuthApps is set, an error is raised
                            // if another auth app is still installed.

                            if (appInfo.FunctionVersion.ApplicationType ==
                                    ApplicationType.JScript21.ToString("D") || 
                                appInfo.FunctionVersion.ApplicationType == 
                                    ApplicationType.AccessManager2.ToString("D"))
                            {
                                // if they have registered other auth apps don't delete them.
                                if (!appInfo.Name.Equals(authenticationBrowserApplicationInfo.Name) && !Environment.RemoveExistingAuthApps)
                                {
                                    // The message names the configured app, not the foreign app
                                    // that blocked the deletion.
                                    deviceConfiguratorResult.Success = false;
                                    deviceConfiguratorResult.Message = GlobalResource.ERROR_FAILED_TO_DELETE_AUTH_APP + OptionsProvider.AuthBrowserProvisioningOptions.AppConfig.Name;
                                    return deviceConfiguratorResult;
                                }

                                string errorInfo;
                                // Same failure rule as DeleteAnyAuthApps: only a null result with
                                // non-empty error text stops the loop.
                                if (DeleteApplication(appInfo.No, out errorInfo) == null && errorInfo != string.Empty)
                                {
                                    deviceConfiguratorResult.Success = false;
                                    deviceConfiguratorResult.Message = GlobalResource.ERROR_FAILED_TO_DELETE_AUTH_APP + OptionsProvider.AuthBrowserProvisioningOptions.AppConfig.Name +
                                        errorInfo;
                                    return deviceConfiguratorResult;
                                }
                            }
                        }
                    }
                }
                deviceConfiguratorResult.Success = true;
            }
            catch (Exception ex)
            {
                deviceConfiguratorResult.Success = false;
                deviceConfiguratorResult.Exception = ex;
                deviceConfiguratorResult = CheckforSslError(deviceConfiguratorResult, ex);
                _logger.Deployment.LogError(Vendor.DradeVio, ex, "Exception caught in [DeviceConfigurator.DeleteAuthentication] " + _device.IpAddress);
            }
            return deviceConfiguratorResult;
        }

        /// <summary>
        /// Registers the pull print in the Mfp device
        /// </summary>
        /// <param name="pullPrintApplicationInfo">Pull print application info</param>
        /// <returns></returns>
        public GenericResult RegisterPullPrint(PullPrintBrowserApplicationInfo pullPrintApplicationInfo)
        {
            // Registers the pull print browser app. Version checks, the icon name and the
            // index.html path come from the pull print options, while SetApplication, SetIcon and
            // the other helpers read the authentication browser options for the client certificate
            // and setup version. On full success the finally block may also rename the app button.
            var options = PullPrintOptionsProvider.PullPrintProvisioningOptions;
            var deviceConfiguratorResult = new GenericResult();

            try
            {
                // Login as Admin
                deviceConfiguratorResult = AdminLogin();

                // The login step is the only pre-logout failure that skips the logout in
                // ProcessFailure.
                if (!deviceConfiguratorResult.Success)
                {
                    return ProcessFailure(GlobalResource.ERROR_UNABLE_TO_ADMIN_LOGIN,
                        "[DeviceConfigurator.RegisterPullPrint] Unable to RegisterPullPrint. " + GlobalResource.ERROR_UNABLE_TO_ADMIN_LOGIN,
                        false);
                }

                //GetSolutionkeyContent
                string solutionKeyContent;
                deviceConfiguratorResult = GetSolutionKeyContent(out solutionKeyContent);

                if (!deviceConfiguratorResult.Success)
                {
                    return ProcessFailure(GlobalResource.ERROR_UNABLE_TO_GET_SOLUTION_KEY,
                        "[DeviceConfigurator.RegisterPullPrint] " + GlobalResource.ERROR_UNABLE_TO_GET_SOLUTION_KEY);
                }

                // RegisterPullPrint
                int appNo;
                string errorInfo = string.Empty;
                string remainingContentAreaSize = string.Empty;
                // Same version split as in RegisterAuthentication, here read from the pull print
                // options: 4.8 or any 5.x uses the overload that also returns the remaining
                // content area size.
                if (options.AppConfig.SetupFunctionVersionMajor >= 4 &&
                    options.AppConfig.SetupFunctionVersionMinor >= 8 || options.AppConfig.SetupFunctionVersionMajor >= 5)
                {
                    appNo = SetApplication(pullPrintApplicationInfo, solutionKeyContent, true, out errorInfo, out remainingContentAreaSize);
                }
                else
                {
                    // setup function version 4.7. doesn't support remainingContentAreaSize
                    appNo = SetApplication(pullPrintApplicationInfo, solutionKeyContent, true, out errorInfo);
                }
                
                if (appNo == 0 || !string.IsNullOrEmpty(errorInfo))
                {
                    return deviceConfiguratorResult = ProcessFailure(GlobalResource.ERROR_UNABLE_TO_REGISTER_PULL_PRINT,
                        "[DeviceConfigurator.RegisterPullPrint] Unable to register pull print. " + errorInfo);
                }

                // SetApplicationLogoIcon
                var applicationLogoRequest = new SetApplicationLogoIconRequest();
                // The logo is tied to the app both by its ID and by the appNo the device just
                // assigned; no IconType is set here, so the request keeps its default.
                applicationLogoRequest.ApplicationID = pullPrintApplicationInfo.ID;
                applicationLogoRequest.ApplicationNo = appNo;
                // Resolves the icon file name from the options to a file path for this vendor.
                var logoFileName = AppDataLocator.GetFile(Vendor.DradeVio, options.IconSettings.ApplicationIcon);

                // SetIcon returns true without sending when RegisterIcons is off, so skipping
                // icons does not fail registration.
                if (!SetIcon(applicationLogoRequest, logoFileName))
                {
                    return deviceConfiguratorResult = ProcessFailure(GlobalResource.ERROR_LOADING_APP_ICON, "[DeviceConfigurator.RegisterPullPrint] " + deviceConfiguratorResult.Message + ". " + errorInfo);
                }

                //UploadWebContent
                deviceConfiguratorResult = UploadWebContents(pullPrintApplicationInfo.ID, pullPrintApplicationInfo.Browser.FolderID, options.AppConfig.IndexDotHtmlPathModified);
                if (!deviceConfiguratorResult.Success)
                {
                    return ProcessFailure(GlobalResource.ERROR_INDEX_DOT_HTML_NOT_FOUND,
                        "[DeviceConfigurator.RegisterPullPrint] Unable to register pullprint. " + deviceConfiguratorResult.Message);
                }

                // A failed logout returns ERROR_FAILED_TO_LOGOUT with logout skipped only by
                // ProcessFailure's default being on, so one more logout attempt is made.
                if (!AdminLogout().Success)
                {
                    _logger.Deployment.LogError(Vendor.DradeVio, "[DeviceConfigurator.RegisterAuthentication] Failed to logout after uploading web content.");
                    return deviceConfiguratorResult = ProcessFailure(GlobalResource.ERROR_FAILED_TO_LOGOUT,
                        "[DeviceConfigurator.RegisterPullPrint] Unable to register pullprint. " + deviceConfiguratorResult.Message);
                }

                deviceConfiguratorResult.Success = true;
            }
            catch (Exception ex)
            {
                AdminLogout();
                deviceConfiguratorResult.Success = false;
                deviceConfiguratorResult.Exception = ex;
                deviceConfiguratorResult = CheckforSslError(deviceConfiguratorResult, ex);
                _logger.Deployment.LogError(Vendor.DradeVio, ex, "Exception caught in [DeviceConfigurator.RegisterPullPrint] " + _device.IpAddress);
            }
            finally
            {
                // Each early return above leaves a failed result in deviceConfiguratorResult,
                // either assigned from ProcessFailure or left from the failing step, so the button
                // rename runs only after full success.
                if (deviceConfiguratorResult.Success)
                {
                    // Ensure that the app button on the device says "App" if only
                    // one app is installed
                    ApplicationInfoCollection installedApps;
                    this.DeviceInfoProvider.GetInstalledApps(true, out installedApps);
                    // With exactly one installed app, which after a successful registration is the
                    // new one, the app button is given the pull print name; the button result is
                    // not checked.
                    if (installedApps.Count == 1)
                    {
                        _logger.Deployment.Log(Vendor.DradeVio, "[DeviceConfigurator.RegisterPullPrint] Setting Application Button Name to " + pullPrintApplicationInfo.Name);
                        SetApplicationButtonName(_device.IpAddress, _device.Password, pullPrintApplicationInfo.Name, false, "", "", "");
                    }
                }
            }
            return deviceConfiguratorResult;
        }

        /// <summary>
        /// Deletes pull print app in this Mfp device
        /// </summary>
        /// <param name="pullPrintApplicationInfo">pull print info</param>
        /// <returns></returns>
        public GenericResult DeletePullPrint(PullPrintBrowserApplicationInfo pullPrintApplicationInfo)
        {
            // Deletes every installed app named like the pull print app, whatever its type, then
            // on success sets the app button name back to "APP".
            var options = PullPrintOptionsProvider.PullPrintProvisioningOptions;
            var deviceConfiguratorResult = new GenericResult();
            try
            {
                ApplicationInfoCollection installedApps;
                if (DeviceInfoProvider.GetInstalledApps(true, out installedApps).Success)
                {
                    if (installedApps.Count > 0)
                    {
                        foreach (ApplicationInfo appInfo in installedApps)
                        {
                            // Matches by exact, case-sensitive name only.
                            if (appInfo.Name.Equals(pullPrintApplicationInfo.Name))
                            {
                                string errorInfo;
                                if (DeleteApplication(appInfo.No, out errorInfo) == null && errorInfo != string.Empty)
                                {
                                    string failMessage = GlobalResource.ERROR_FAILED_TO_DELETE_PULL_PRINT + PullPrintOptionsProvider.PullPrintProvisioningOptions.AppConfig.Name +
                                        errorInfo;
                                    // ProcessFailure runs with the default logout, and the same
                                    // text is used for both the user message and the log line.
                                    return ProcessFailure(failMessage, failMessage);
                                   
                                }
                            }
                        }
                    }
                }

                deviceConfiguratorResult.Success = true;
            }
            catch (Exception ex)
            {
                deviceConfiguratorResult.Success = false;
                deviceConfiguratorResult.Exception = ex;
                deviceConfiguratorResult = CheckforSslError(deviceConfiguratorResult, ex);
                _logger.Deployment.LogError(Vendor.DradeVio, ex, "Exception caught in [DeviceConfigurator.DeletePullPrint] " + _device.IpAddress);
            }
            finally
            {
                // Runs after a normal finish of the try; the button name is set back to "APP" even
                // when no matching app was found.
                if (deviceConfiguratorResult.Success)
                {
                    // Set the app button name to App - the application no longer exists
                    // Done on success for now as the there may be existing pull print app on this device that we need to handle
                    _logger.Deployment.Log(Vendor.DradeVio, "[DeviceConfigurator.DeletePullPrint] Setting Application Button Name to App");
                    SetApplicationButtonName(_device.IpAddress, _device.Password, "APP", false, "", "", "");
                }
            }
            return deviceConfiguratorResult;
        }

        /// <summary>
        /// Registers pull print in the Mfp device as a general browser application: the same steps
        /// as the pull print browser registration, with the logo icon and, while no other apps are
        /// installed, the list icon.
        /// </summary>
        public GenericResult RegisterPullPrint(GeneralBrowserApplicationInfo generalApplicationInfo)
        {
            // Registers pull print as a general browser app. It follows the same steps as the pull
            // print overload but sets the logo icon type explicitly and, while no other apps are
            // installed, also sets a list icon.
            var options = PullPrintOptionsProvider.PullPrintProvisioningOptions;
            var deviceConfiguratorResult = new GenericResult();

            try
            {
                // As in the other overload, a failed login returns without a logout attempt.
                deviceConfiguratorResult = AdminLogin();
                if (!deviceConfiguratorResult.Success)
                {
                    return ProcessFailure(GlobalResource.ERROR_UNABLE_TO_ADMIN_LOGIN,
                        "[DeviceConfigurator.RegisterPullPrint] Unable to RegisterPullPrint. " + GlobalResource.ERROR_UNABLE_TO_ADMIN_LOGIN,
                        false);
                }

                string solutionKeyContent;
                deviceConfiguratorResult = GetSolutionKeyContent(out solutionKeyContent);
                if (!deviceConfiguratorResult.Success)
                {
                    return ProcessFailure(GlobalResource.ERROR_UNABLE_TO_GET_SOLUTION_KEY,
                        "[DeviceConfigurator.RegisterPullPrint] " + GlobalResource.ERROR_UNABLE_TO_GET_SOLUTION_KEY);
                }

                int appNo;
                string errorInfo = string.Empty;
                string remainingContentAreaSize = string.Empty;
                if (options.AppConfig.SetupFunctionVersionMajor >= 4 &&
                    options.AppConfig.SetupFunctionVersionMinor >= 8 || options.AppConfig.SetupFunctionVersionMajor >= 5)
                {
                    appNo = SetApplication(generalApplicationInfo, solutionKeyContent, true, out errorInfo, out remainingContentAreaSize);
                }
                else
                {
                    appNo = SetApplication(generalApplicationInfo, solutionKeyContent, true, out errorInfo);
                }

                if (appNo == 0 || !string.IsNullOrEmpty(errorInfo))
                {
                    return deviceConfiguratorResult = ProcessFailure(GlobalResource.ERROR_UNABLE_TO_REGISTER_PULL_PRINT,
                        "[DeviceConfigurator.RegisterPullPrint] Unable to register pull print. " + errorInfo);
                }

                var logoFileName = AppDataLocator.GetFile(Vendor.DradeVio, options.IconSettings.ApplicationIcon);
                var applicationLogoRequest = new SetApplicationLogoIconRequest();
                applicationLogoRequest.ApplicationID = generalApplicationInfo.ID;
                // Unlike the other overload, the icon type is set to the logo explicitly.
                applicationLogoRequest.IconType = IconType.LogoIcon;
                applicationLogoRequest.ApplicationNo = appNo;
                if (!SetIcon(applicationLogoRequest, logoFileName))
                {
                    return deviceConfiguratorResult = ProcessFailure(GlobalResource.ERROR_LOADING_APP_ICON, "[DeviceConfigurator.RegisterPullPrint] " + deviceConfiguratorResult.Message + ". " + errorInfo);
                }

                // The list icon is only set while no apps other than pull print and authentication
                // are installed; a failure there is only logged.
                ApplicationInfoCollection apps;
                // The list icon is set when the app list cannot be read, when it is empty, or when
                // every app is named "Secure Print" or "MpsAuthentication". All returns true on an
                // empty list, and the || short-circuits so apps is not used when the read failed.
                if (!DeviceInfoProvider.GetInstalledApps(true, out apps).Success || apps.Count == 0 ||
                    apps.All(app => app.Name.Equals("Secure Print") || app.Name.Equals("MpsAuthentication")))
                {
                    var listIconRequest = new SetApplicationListIconRequest();
                    listIconRequest.ApplicationID = generalApplicationInfo.ID;
                    listIconRequest.IconType = IconType.ListIcon;
                    listIconRequest.ApplicationNo = appNo;
                    // The list icon reuses the logo file; a failure is only written to the verbose
                    // log and registration continues.
                    if (!SetListIcon(listIconRequest, logoFileName))
                    {
                        _logger.Deployment.LogVerbose(Vendor.DradeVio, "[DeviceConfigurator.RegisterPullPrint] error occurred during SetApplicationListIconRequest.");
                    }
                }

                // The upload runs after both icons, so icon problems cannot block it and an upload
                // failure still returns through ProcessFailure with logout.
                deviceConfiguratorResult = UploadWebContents(generalApplicationInfo.ID, generalApplicationInfo.Browser.FolderID, options.AppConfig.IndexDotHtmlPathModified);
                if (!deviceConfiguratorResult.Success)
                {
                    return ProcessFailure(GlobalResource.ERROR_INDEX_DOT_HTML_NOT_FOUND,
                        "[DeviceConfigurator.RegisterPullPrint] Unable to register pullprint. " + deviceConfiguratorResult.Message);
                }

                if (!AdminLogout().Success)
                {
                    return deviceConfiguratorResult = ProcessFailure(GlobalResource.ERROR_FAILED_TO_LOGOUT,
                        "[DeviceConfigurator.RegisterPullPrint] Unable to register pullprint. " + deviceConfiguratorResult.Message);
                }

                deviceConfiguratorResult.Success = true;
            }
            catch (Exception ex)
            {
                AdminLogout();
                deviceConfiguratorResult.Success = false;
                deviceConfiguratorResult.Exception = ex;
                deviceConfiguratorResult = CheckforSslError(deviceConfiguratorResult, ex);
                _logger.Deployment.LogError(Vendor.DradeVio, ex, "Exception caught in [DeviceConfigurator.RegisterPullPrint] " + _device.IpAddress);
            }
            finally
            {
                // Same rule as in the other overload: only a full success reaches the button
                // rename, and then only when exactly one app is installed.
                if (deviceConfiguratorResult.Success)
                {
                    ApplicationInfoCollection installedApps;
                    this.DeviceInfoProvider.GetInstalledApps(true, out installedApps);
                    if (installedApps.Count == 1)
                    {
                        _logger.Deployment.Log(Vendor.DradeVio, "[DeviceConfigurator.RegisterPullPrint] Setting Application Button Name to " + generalApplicationInfo.Name);
                        SetApplicationButtonName(_device.IpAddress, _device.Password, generalApplicationInfo.Name, false, "", "", "");
                    }
                }
            }
            return deviceConfiguratorResult;
        }

        /// <summary>
        /// Deletes the general browser pull print app of this Mfp device (every installed app of
        /// its name), then names the app button "APP" again.
        /// </summary>
        public GenericResult DeletePullPrint(GeneralBrowserApplicationInfo generalApplicationInfo)
        {
            // Same as the pull print overload, matching installed apps by the general app's name;
            // the && short-circuit means DeleteApplication is only called for a matching name.
            var deviceConfiguratorResult = new GenericResult();
            try
            {
                ApplicationInfoCollection installedApps;
                if (DeviceInfoProvider.GetInstalledApps(true, out installedApps).Success && installedApps.Count > 0)
                {
                    foreach (ApplicationInfo appInfo in installedApps)
                    {
                        string errorInfo;
                        // Failure needs all three: a matching name, a null result from
                        // DeleteApplication, and non-empty error text.
                        if (appInfo.Name.Equals(generalApplicationInfo.Name) && DeleteApplication(appInfo.No, out errorInfo) == null && errorInfo != string.Empty)
                        {
                            string failMessage = GlobalResource.ERROR_FAILED_TO_DELETE_PULL_PRINT + PullPrintOptionsProvider.PullPrintProvisioningOptions.AppConfig.Name +
                                errorInfo;
                            return ProcessFailure(failMessage, failMessage);
                        }
                    }
                }

                deviceConfiguratorResult.Success = true;
            }
            catch (Exception ex)
            {
                deviceConfiguratorResult.Success = false;
                deviceConfiguratorResult.Exception = ex;
                deviceConfiguratorResult = CheckforSslError(deviceConfiguratorResult, ex);
                _logger.Deployment.LogError(Vendor.DradeVio, ex, "Exception caught in [DeviceConfigurator.DeletePullPrint] " + _device.IpAddress);
            }
            finally
            {
                if (deviceConfiguratorResult.Success)
                {
                    _logger.Deployment.Log(Vendor.DradeVio, "[DeviceConfigurator.DeletePullPrint] Setting Application Button Name to App");
                    // Set on each successful finish, even when no app matched the name.
                    SetApplicationButtonName(_device.IpAddress, _device.Password, "APP", false, "", "", "");
                }
            }
            return deviceConfiguratorResult;
        }

        /// <summary>
        /// Removes from the device the root certificates that SetSecurePrintRootCertificate
        /// installs. The bool from DeleteSecurePrintRootCertificate is not used, so nack failures
        /// there still report success; only an exception makes the result fail.
        /// </summary>
        public GenericResult RemoveCertificates()
        {
            var options = OptionsProvider.AuthBrowserProvisioningOptions;
            var deviceConfiguratorResult = new GenericResult();

            try
            {
                DeleteSecurePrintRootCertificate(options.AppConfig);
                deviceConfiguratorResult.Success = true;
            }
            catch (Exception ex)
            {
                deviceConfiguratorResult.Success = false;
                deviceConfiguratorResult.Exception = ex;
                deviceConfiguratorResult = CheckforSslError(deviceConfiguratorResult, ex);
                _logger.Deployment.LogError(Vendor.DradeVio, ex, "Exception caught in [DeviceConfigurator.RemoveCertificates] " + _device.IpAddress);
            }
            return deviceConfiguratorResult;
        }

        /// <summary>
        /// base method template.
        /// </summary>
        /// <returns></returns>
        public GenericResult MethodTemplate()
        {
            // Returns a result with Success true. The options lookup sits before the try, so an
            // exception there reaches the caller rather than the catch.
            AuthBrowserProvisioningOptions options = OptionsProvider.AuthBrowserProvisioningOptions;
            var deviceConfiguratorResult = new GenericResult();

            try
            {
                deviceConfiguratorResult.Success = true;
            }
            catch (Exception ex)
            {
                deviceConfiguratorResult.Success = false;
                deviceConfiguratorResult.Exception = ex;
                _logger.Deployment.LogError(Vendor.DradeVio, ex, "Exception caught in [DeviceConfigurator.MethodTemplate] " + _device.IpAddress);
            }
            return deviceConfiguratorResult;
        }

        // generic logic to check for an ssl error and provide a useful message to the user
        private GenericResult CheckforSslError(GenericResult result, Exception ex)
        {
            // Adds the certificate message only when no message was set yet and the exception text
            // contains the .NET SSL/TLS channel failure phrase. The text names Secure Print
            // uninstall whatever method called it.
            if (string.IsNullOrEmpty(result.Message) && ex.Message.Contains("Could not create SSL/TLS secure channel"))
            {
                result.Message = "Certificate issues are preventing Secure Print uninstall from completing";
            }
            return result;
        }

        /// <summary>
        /// Registers an app on the device and returns the number the device assigned, with the
        /// solution key attached. It also passes back the remaining content area size that setup
        /// version 4.8 and later report. A return of 0 means failure, and errorInfo then holds
        /// "code: description" from the nack.
        /// </summary>
        private int SetApplication(ApplicationSettingInfo appSettingInfo, string solutionKey, bool isAutoNumbering, out string errorInfo, out string remainingContentAreaSize)
        {
            AuthBrowserProvisioningOptions options = OptionsProvider.AuthBrowserProvisioningOptions;

            SetApplicationRequest request = new SetApplicationRequest();
            errorInfo = string.Empty;

            request.Application = appSettingInfo;
            // Callers here always pass true, asking the device to assign the app number.
            request.AutoNumbering = isAutoNumbering;
            remainingContentAreaSize = string.Empty;

            // set the certificate file to the one that has the SSL registered to it
            if (!string.IsNullOrEmpty(options.AppConfig.ClientCertificatePath))
            {
                request.ClientProtocol.CertificateFile = options.AppConfig.ClientCertificatePath;
            }
            if (options.AppConfig.SetupFunctionVersionMajor != 0)
            {
                // The WebServer application type is only set together with the setup version, so
                // with major 0 both keep their SDK defaults.
                request.ClientProtocol.FunctionVersion.ApplicationType = ApplicationType.WebServer;
                request.ClientProtocol.FunctionVersion.Major = options.AppConfig.SetupFunctionVersionMajor;
                request.ClientProtocol.FunctionVersion.Minor = options.AppConfig.SetupFunctionVersionMinor;
            }

            // The ref argument starts empty and is filled by the SDK.
            int appNo = request.Send(_device.IpAddress, _device.Password, solutionKey, ref remainingContentAreaSize);

            if (request.HasNackError)
            {
                LogNackError(request.NackError, _device.IpAddress, "DeviceConfigurator.SetApplication");
            }

            // Builds the error text only for appNo 0, as "code: description", for the caller's log
            // and failure test.
            if (appNo == 0)
            {
                errorInfo = request.NackError.ErrorCode + ": " + request.NackError.Description;
            }

            return appNo;
        }

        /// <summary>
        /// Same registration as the overload above for setup versions below 4.8, which do not
        /// report the remaining content area size.
        /// </summary>
        private int SetApplication(ApplicationSettingInfo appSettingInfo, string solutionKey, bool isAutoNumbering, out string errorInfo)
        {
            AuthBrowserProvisioningOptions options = OptionsProvider.AuthBrowserProvisioningOptions;

            SetApplicationRequest request = new SetApplicationRequest();
            errorInfo = string.Empty;
            request.Application = appSettingInfo;
            request.AutoNumbering = isAutoNumbering;

            // set the certificate file to the one that has the SSL registered to it
            if (!string.IsNullOrEmpty(options.AppConfig.ClientCertificatePath))
            {
                request.ClientProtocol.CertificateFile = options.AppConfig.ClientCertificatePath;
            }
            if (options.AppConfig.SetupFunctionVersionMajor != 0)
            {
                request.ClientProtocol.FunctionVersion.ApplicationType = ApplicationType.WebServer;
                request.ClientProtocol.FunctionVersion.Major = options.AppConfig.SetupFunctionVersionMajor;
                request.ClientProtocol.FunctionVersion.Minor = options.AppConfig.SetupFunctionVersionMinor;
            }

            // The only difference from the other overload: no ref size argument is passed.
            int appNo = request.Send(_device.IpAddress, _device.Password, solutionKey);

            if (request.HasNackError)
            {
                LogNackError(request.NackError, _device.IpAddress, "DeviceConfigurator.SetApplication");
            }

            if (appNo == 0)
            {
                errorInfo = request.NackError.ErrorCode + ": " + request.NackError.Description;
            }

            return appNo;
        }

        /// <summary>
        /// Deletes one installed app by its device number and returns the string Send returns. A
        /// null or empty result fills errorInfo with "code: description" from the nack; the callers
        /// treat only a null result with non-empty errorInfo as failure.
        /// </summary>
        private string DeleteApplication(int appNo, out string errorInfo)
        {
            AuthBrowserProvisioningOptions options = OptionsProvider.AuthBrowserProvisioningOptions;

            DeleteApplicationRequest request = new DeleteApplicationRequest();
            errorInfo = string.Empty;
            request.ApplicationNo = appNo;

            // set the certificate file to the one that has the SSL registered to it
            if (!string.IsNullOrEmpty(options.AppConfig.ClientCertificatePath))
            {
                request.ClientProtocol.CertificateFile = options.AppConfig.ClientCertificatePath;
            }
            if (options.AppConfig.SetupFunctionVersionMajor != 0)
            {
                request.ClientProtocol.FunctionVersion.Major = options.AppConfig.SetupFunctionVersionMajor;
                request.ClientProtocol.FunctionVersion.Minor = options.AppConfig.SetupFunctionVersionMinor;
            }
            // The result is a string, not a bool; its non-empty value is how success shows here.
            var deleteResult = request.Send(_device.IpAddress, _device.Password);

            if (request.HasNackError)
            {
                LogNackError(request.NackError, _device.IpAddress, "DeviceConfigurator.DeleteApplication");
            }

            // Both null and empty results fill errorInfo from the nack.
            if (string.IsNullOrEmpty(deleteResult))
            {
                errorInfo = request.NackError.ErrorCode + ": " + request.NackError.Description;
            }

            return deleteResult;
        }

        /// <summary>
        /// Uploads an app logo from the given file. It returns true without sending when
        /// RegisterIcons is off, so callers treat skipped icons as success. Otherwise it returns
        /// Send's result, with any nack logged.
        /// </summary>
        private bool SetIcon(SetApplicationLogoIconRequest request, string filePath)
        {
            var options = OptionsProvider.AuthBrowserProvisioningOptions;
            if (!options.ProvisioningOperations.RegisterIcons)
            {
                _logger.Deployment.Log(Vendor.DradeVio, "[DeviceConfigurator].[SetIcon] Not setting icons because RegisterIcons is off.");
                return true;
            }

            if (options.AppConfig.SetupFunctionVersionMajor != 0)
            {
                request.ClientProtocol.FunctionVersion.Major = options.AppConfig.SetupFunctionVersionMajor;
                request.ClientProtocol.FunctionVersion.Minor = options.AppConfig.SetupFunctionVersionMinor;
            }

            // set the certificate file to the one that has the SSL registered to it
            if (!string.IsNullOrEmpty(options.AppConfig.ClientCertificatePath))
            {
                request.ClientProtocol.CertificateFile = options.AppConfig.ClientCertificatePath;
            }

            // The IP and password come from DeviceInfoProvider.Device read now, not from the
            // _device field.
            bool val = request.Send(this.DeviceInfoProvider.Device.IpAddress, this.DeviceInfoProvider.Device.Password, filePath);
            if (request.HasNackError)
            {
                LogNackError(request.NackError, _device.IpAddress, "DeviceConfigurator.SetIcon");
            }

            return val;
        }

        /// <summary>
        /// Uploads the app list icon, the same way SetIcon uploads the logo.
        /// </summary>
        private bool SetListIcon(SetApplicationListIconRequest request, string filePath)
        {
            // Same switch, version and certificate handling as SetIcon, with its own log tag.
            var options = OptionsProvider.AuthBrowserProvisioningOptions;
            if (!options.ProvisioningOperations.RegisterIcons)
            {
                _logger.Deployment.Log(Vendor.DradeVio, "[DeviceConfigurator].[SetListIcon] Not setting icons because RegisterIcons is off.");
                return true;
            }

            if (options.AppConfig.SetupFunctionVersionMajor != 0)
            {
                request.ClientProtocol.FunctionVersion.Major = options.AppConfig.SetupFunctionVersionMajor;
                request.ClientProtocol.FunctionVersion.Minor = options.AppConfig.SetupFunctionVersionMinor;
            }

            if (!string.IsNullOrEmpty(options.AppConfig.ClientCertificatePath))
            {
                request.ClientProtocol.CertificateFile = options.AppConfig.ClientCertificatePath;
            }

            bool val = request.Send(this.DeviceInfoProvider.Device.IpAddress, this.DeviceInfoProvider.Device.Password, filePath);
            if (request.HasNackError)
            {
                LogNackError(request.NackError, _device.IpAddress, "DeviceConfigurator.SetListIcon");
            }

            return val;
        }

        /// <summary>
        /// Installs the OpenAPI application certificate from the environment path with an empty
        /// password. Version and client certificate are applied only when the file exists. A
        /// missing file is logged first, and the FileStream below then throws
        /// FileNotFoundException, which reaches the caller.
        /// </summary>
        private bool SetOpenApiCertificate(int appNo, ApplicationConfiguration options)
        {
            bool result = true;
            // Checked once; the result decides both the request setup and the log line below.
            bool certificateFileExists = System.IO.File.Exists(Environment.OpenApiCertificateFilePath);

            // generate a require to update/install the certificate
            SetBrowserCertificateRequest request = new SetBrowserCertificateRequest { Password = "", CertificateType = CertificateType.ApplicationCertificate };
            // The request is built before the check, so a missing file still leaves it with SDK
            // default settings.
            if (certificateFileExists)
            {
                if (options.SetupFunctionVersionMajor != 0)
                {
                    request.ClientProtocol.FunctionVersion.Major = options.SetupFunctionVersionMajor;
                    request.ClientProtocol.FunctionVersion.Minor = options.SetupFunctionVersionMinor;
                }

                // set the certificate file to the one that has the SSL registered to it
                if (!String.IsNullOrEmpty(options.ClientCertificatePath))
                {
                    request.ClientProtocol.CertificateFile = options.ClientCertificatePath;
                }
            }

            // Only logs; execution goes on to open the file.
            if (!certificateFileExists)
            {
                // if the certificate file isn't available then log an error
                _logger.Deployment.LogError(Vendor.DradeVio, "[DeviceConfigurator.RegisterAuthentication] Unable to register " + options.Name +
                            " because the browser certificate is not available.");
            }


            // FileShare.Read lets other readers open the same certificate file while it is sent.
            using (FileStream fileStream = new FileStream(Environment.OpenApiCertificateFilePath, System.IO.FileMode.Open,
                System.IO.FileAccess.Read, System.IO.FileShare.Read))
            {
                // send request to device with the certificate content
                if (request.Send(this.DeviceInfoProvider.Device.IpAddress, this.DeviceInfoProvider.Device.Password,
                    fileStream) == 0 || request.HasNackError)
                {
                    if (request.HasNackError)
                    {
                        LogNackError(request.NackError, _device.IpAddress, "DeviceConfigurator.SetOpenApiCertificate", "MFP > Device Failed to install certificate");
                    }
                    result = false;
                }
                _logger.Deployment.Log(Vendor.DradeVio, "[DeviceConfigurator].[SetOpenApiCertificate] Successfully sent the certificate");
            }
            return result;
        }

        /// <summary>
        /// Installs each certificate from disk as an application certificate, exported in DER form
        /// by X509ContentType.Cert, and stops at the first send that returns 0 or nacks. With no
        /// certificates on disk it returns true without sending. It is called from
        /// RegisterAuthentication only when the built function version is 36 or above.
        /// </summary>
        private bool SetSecurePrintRootCertificate(ApplicationConfiguration options)
        {
            bool result = true;
            // The same disk list that DeleteSecurePrintRootCertificate later matches against the
            // device.
            var certsOnDisk = _certificateProvider.GetCertificatesFromDisk();
            foreach (X509Certificate2 certificate in certsOnDisk)
            {
                _logger.Deployment.Log(Vendor.DradeVio, "[DeviceConfigurator.SetSecurePrintRootCertificate] Installing certificate " + certificate.Subject + " with thumbprint " + certificate.Thumbprint);
                SetBrowserCertificateRequest request = new SetBrowserCertificateRequest { Password = "", CertificateType = CertificateType.ApplicationCertificate };
                // Exports the public certificate only, so the empty Password on the request
                // matches content with no private key.
                var contents = certificate.Export(X509ContentType.Cert);
                if (options.SetupFunctionVersionMajor != 0)
                {
                    request.ClientProtocol.FunctionVersion.Major = options.SetupFunctionVersionMajor;
                    request.ClientProtocol.FunctionVersion.Minor = options.SetupFunctionVersionMinor;
                }

                using (MemoryStream stream = new MemoryStream(contents))
                {
                    // A return of 0 or a nack both count as failure; the break leaves later
                    // certificates uninstalled.
                    if (request.Send(this.DeviceInfoProvider.Device.IpAddress, this.DeviceInfoProvider.Device.Password, stream) == 0 || request.HasNackError)
                    {
                        if (request.HasNackError)
                        {
                            LogNackError(request.NackError, _device.IpAddress, "DeviceConfigurator.SetBrowserApplicationCertificate", "MFP > Device Failed to install certificate");
                        }
                        result = false;
                        break;
                    }
                }

            }
            return result;
        }

        /// <summary>
        /// Reads the application certificates installed on the device. It returns null on a nack,
        /// which the caller treats as "nothing to remove". The client certificate path is set even
        /// when empty, unlike the other requests here.
        /// </summary>
        private List<BrowserCertificate> GetDeviceCertificates(ApplicationConfiguration options)
        {
            //Get List of certificates from the devices
            GetBrowserCertificateInfosRequest bcRequest = new GetBrowserCertificateInfosRequest { CertificateType = CertificateType.ApplicationCertificate };

            // set the certificate file to the one that has the SSL registered to it
            bcRequest.ClientProtocol.CertificateFile = options.ClientCertificatePath;
            if (options.SetupFunctionVersionMajor != 0)
            {
                bcRequest.ClientProtocol.FunctionVersion.Major = options.SetupFunctionVersionMajor;
                bcRequest.ClientProtocol.FunctionVersion.Minor = options.SetupFunctionVersionMinor;
            }

            // The nack log uses the DeleteSecurePrintRootCertificate tag because that method is
            // the caller.
            BrowserCertificateCollection browserCertificateCollection = bcRequest.Send(this.DeviceInfoProvider.Device.IpAddress, this.DeviceInfoProvider.Device.Password);
            if (bcRequest.HasNackError)
            {
                LogNackError(bcRequest.NackError, _device.IpAddress, "DeviceConfigurator.DeleteSecurePrintRootCertificate", "Could not get certificate list from device");
                return null;
            }
            // Cast turns the SDK collection into a typed list so the caller can query it with
            // FirstOrDefault.
            return browserCertificateCollection.Cast<BrowserCertificate>().ToList();
        }

        /// <summary>
        /// Removes from the device the certificates that match the disk certificates, by the first
        /// part of their subject name. It returns true when the device list cannot be read or when
        /// a disk certificate is not found; it returns false only when a delete request nacks.
        /// Processing stops at the first missing or failed certificate.
        /// </summary>
        private bool DeleteSecurePrintRootCertificate(ApplicationConfiguration options)
        {
            bool result = true;
            List<BrowserCertificate> browserCertificateCollection = GetDeviceCertificates(options);

            // A null list means the read nacked; nothing is removed and the result stays true.
            if (browserCertificateCollection != null)
            {
                //Get wanted certificates from local
                var certsOnDisk = _certificateProvider.GetCertificatesFromDisk();
                foreach (var diskCert in certsOnDisk)
                {
                    // For a subject name of "CN=Example Root, O=Org", type is "CN", Remove(0, 3)
                    // drops "CN=", and the split keeps "Example Root". The method assumes a
                    // two-letter attribute followed by "=" at the start.
                    string type = diskCert.SubjectName.Name.Substring(0, 2);
                    string certName = diskCert.SubjectName.Name.Remove(0, 3);
                    var name = certName.Split(',')[0];
                    certName = name;
                    BrowserCertificate targetCert = null;
                    // Only CN and OU first attributes are matched, against the device
                    // certificate's common name or organizational unit; any other first attribute
                    // leaves targetCert null.
                    if (type == "CN")
                    {
                        targetCert = browserCertificateCollection.FirstOrDefault(c => c.SubjectDN.CommonName == certName);
                    }
                    else if (type == "OU")
                    {
                        targetCert = browserCertificateCollection.FirstOrDefault(c => c.SubjectDN.OrganizationalUnit == certName);
                    }

                    // A disk certificate not found on the device ends the loop, so disk
                    // certificates after it are not looked up even if they are on the device.
                    if (targetCert == null)
                    {
                        _logger.Deployment.Log(Vendor.DradeVio, "[DeviceConfigurator.DeleteSecurePrintRootCertificate] Certificate " + diskCert.Subject + " not found on device " + this.DeviceInfoProvider.Device.IpAddress);
                        break;
                    }

                    // The device ID is converted to UInt32 for the request; a value that is not
                    // numeric or out of range throws here and reaches RemoveCertificates' catch.
                    DeleteBrowserCertificateRequest request = new DeleteBrowserCertificateRequest { CertificateID = Convert.ToUInt32(targetCert.CertificateID) };
                    if (options.SetupFunctionVersionMajor != 0)
                    {
                        request.ClientProtocol.FunctionVersion.Major = options.SetupFunctionVersionMajor;
                        request.ClientProtocol.FunctionVersion.Minor = options.SetupFunctionVersionMinor;
                    }

                    _logger.Deployment.Log(Vendor.DradeVio, "[DeviceConfigurator.DeleteSecurePrintRootCertificate] Removing certificate " + diskCert.Subject + " from device " + this.DeviceInfoProvider.Device.IpAddress);
                    // The bool from Send is not used; success is judged only by HasNackError
                    // below.
                    request.Send(this.DeviceInfoProvider.Device.IpAddress, this.DeviceInfoProvider.Device.Password); ;

                    if (request.HasNackError)
                    {
                        result = false;
                        LogNackError(request.NackError, _device.IpAddress, "DeviceConfigurator.DeleteSecurePrintRootCertificate", "[DeviceConfigurator.DeleteSecurePrintRootCertificate] Error removing certificates " + diskCert.Subject + " with thumbprint " + diskCert.Thumbprint);
                        break;
                    }

                }
            }
            return result;
        }

        /// <summary>
        /// Sends the charge (account map) configuration for the registered app, tied to it by the
        /// app ID from the options and the device-assigned appNo. It returns true without sending
        /// when SetAccountMap is off. Only the send is inside the try; an exception there is logged
        /// and returns false.
        /// </summary>
        private bool SetAccountMapSettings(int appNo)
        {
            AuthBrowserProvisioningOptions options = OptionsProvider.AuthBrowserProvisioningOptions;
            if (!options.ProvisioningOperations.SetAccountMap)
            {
                _logger.Deployment.Log(Vendor.DradeVio, "[DeviceConfigurator].[SetAccountMapSettings] Not SetAccountMapSettings because SetAccountMap is off.");
                return true;
            }

            var requestInfo = new ReqSetAccountMapConfiguration();

            requestInfo.ApplicationRegistration = new ApplicationRegistration();
            requestInfo.ApplicationRegistration.ID = options.AppConfig.Id;
            // The device takes the app number as a string.
            requestInfo.ApplicationRegistration.No = Convert.ToString(appNo);

            requestInfo.CurrencyUnit = options.AccountMap.Currency;
            // UnitSize and ScanAccountForm are sent as the string "2".
            requestInfo.UnitSize = 2.ToString();
            requestInfo.ScanAccountForm = 2.ToString();

            requestInfo.DocumentSizeList = new DocumentSizeList();

            // Three document size entries are sent in this fixed order; the values are passed
            // through as strings.
            DocumentSize targetSize = new DocumentSize("210");
            DocumentSize targetSizeSA3Plus = new DocumentSize("297");
            DocumentSize targetSizeSA3 = new DocumentSize("420");

            requestInfo.DocumentSizeList.Add(targetSize);
            requestInfo.DocumentSizeList.Add(targetSizeSA3Plus);
            requestInfo.DocumentSizeList.Add(targetSizeSA3);

            requestInfo.Configuration = new AccountMapConfiguration();
            requestInfo.Configuration.PrintConfiguration = new PrintConfiguration();
            requestInfo.Configuration.PrintConfiguration.SpecialAddressList = new SpecialAddressList();

            // Print and scan each get one special address with ID "1"; the special user account
            // map later credits an address with the same ID 1.
            SpecialAddress sa = new SpecialAddress() { ID = "1", Address = "test" };
            requestInfo.Configuration.PrintConfiguration.SpecialAddressList.Add(sa);

            requestInfo.Configuration.ScanConfiguration = new ScanConfiguration();
            requestInfo.Configuration.ScanConfiguration.SpecialAddressList = new SpecialAddressList();
            SpecialAddress sa2 = new SpecialAddress() { ID = "1", Address = "test" };
            requestInfo.Configuration.ScanConfiguration.SpecialAddressList.Add(sa2);

            var request = new SetChargeConfigurationSettingRequest();
            // set the certificate file to the one that has the SSL registered to it
            if (!string.IsNullOrEmpty(options.AppConfig.ClientCertificatePath))
            {
                request.ClientProtocol.CertificateFile = options.AppConfig.ClientCertificatePath;
            }

            // Parse fills the request from requestInfo before the version is set below; the
            // certificate path set above is on the same request.
            request.Parse(requestInfo);
            if (options.AppConfig.SetupFunctionVersionMajor != 0)
            {
                request.ClientProtocol.FunctionVersion.ApplicationType = ApplicationType.WebServer;
                request.ClientProtocol.FunctionVersion.Major = options.AppConfig.SetupFunctionVersionMajor;
                request.ClientProtocol.FunctionVersion.Minor = options.AppConfig.SetupFunctionVersionMinor;
            }

            try
            {
                bool result = request.Send(this.DeviceInfoProvider.Device.IpAddress, this.DeviceInfoProvider.Device.Password);

                if (request.HasNackError)
                {
                    LogNackError(request.NackError, _device.IpAddress, "DeviceConfigurator.SetAccountMapSettings");
                }

                return result;
            }
            catch (Exception ex)
            {
                _logger.Deployment.LogError(Vendor.DradeVio, ex, "Exception caught in [DeviceConfigurator].[SetAccountMapSettings]");
                return false;
            }
        }

        /// <summary>
        /// Builds one account map from the options and from the defaults of a new
        /// ChargeSettingInfo, then sends it twice: first for the public user, then for the
        /// administrator. A failed public send returns false before the administrator one. It
        /// returns true without sending when SetAccountMapSettingsForSpecialUserAccount is off.
        /// </summary>
        private bool SetAccountMapSettingsForSpecialUserAccounts(int appNo)
        {
            var options = OptionsProvider.AuthBrowserProvisioningOptions;

            if (!options.ProvisioningOperations.SetAccountMapSettingsForSpecialUserAccount)
            {
                _logger.Deployment.Log(Vendor.DradeVio, "[DeviceConfigurator].[SetAccountMapSettingsForSpecialUserAccounts] " +
                    "Not SetAccountMapSettingsForSpecialUserAccounts because SetAccountMapSettingsForSpecialUserAccounts is off.");
                return true;
            }

            // A fresh ChargeSettingInfo; apart from the Enabled flags set below, every credit and
            // finishing value copied from it is that type's default.
            ChargeSettingInfo chargeSettings = new ChargeSettingInfo();

            // Setup ChargeSettings Allow Fields
            chargeSettings.Copy.Enabled = options.AccountMap.CopyEnabled;
            chargeSettings.Print.Enabled = options.AccountMap.PrintEnabled;
            chargeSettings.Scan.Enabled = options.AccountMap.ScanEnabled;
            chargeSettings.FaxLine1.Enabled = options.AccountMap.FaxLine1Enabled;
            chargeSettings.FaxLine2.Enabled = options.AccountMap.FaxLine2Enabled;
            chargeSettings.FaxLine3.Enabled = options.AccountMap.FaxLine3Enabled;
            chargeSettings.FaxLine4.Enabled = options.AccountMap.FaxLine4Enabled;

            // Enable flags come straight from the options; the per-document credits are copied
            // from chargeSettings further down.
            AccountMapSetting admcSetting = new AccountMapSetting();

            admcSetting.ApplicationID = options.AppConfig.Id;
            admcSetting.ApplicationNo = appNo;

            // Copy Account Map 
            admcSetting.CopyMap.Enable = options.AccountMap.CopyEnabled;

            // Print Account Map 
            admcSetting.PrintMap.Enable = options.AccountMap.PrintEnabled;

            // Scan Account Map 
            admcSetting.ScanMap.Enable = options.AccountMap.ScanEnabled;

            // Fax Account Maps
            admcSetting.FaxLine1Map.Enable = options.AccountMap.FaxLine1Enabled;
            admcSetting.FaxLine2Map.Enable = options.AccountMap.FaxLine2Enabled;

            if (options.AppConfig.FunctionVersionMajor == 4 &&
               options.AppConfig.FunctionVersionMinor >= 2)
            {
                admcSetting.FaxLine3Map.Enable = options.AccountMap.FaxLine3Enabled;
                admcSetting.FaxLine4Map.Enable = options.AccountMap.FaxLine4Enabled;
            }

            // Copy Account Map Other Settings
            admcSetting.CopyMap.FinishUp.BookletFold = chargeSettings.Copy.FinishUp.BookletFold;
            admcSetting.CopyMap.FinishUp.OtherFold = chargeSettings.Copy.FinishUp.OtherFold;
            admcSetting.CopyMap.FinishUp.OnePointStaple = chargeSettings.Copy.FinishUp.OnePointStaple;
            admcSetting.CopyMap.FinishUp.MultiPointStaple = chargeSettings.Copy.FinishUp.MultiPointStaple;
            admcSetting.CopyMap.FinishUp.Punch = chargeSettings.Copy.FinishUp.Punch;

            foreach (DocumentChargeSetting docSetting in chargeSettings.Copy.Documents)
            {
                var copyDoc = new DocumentCreditSetting { ID = docSetting.ID };
                copyDoc.ColorTypeCredit.Black.Simplex = docSetting.Color.Black.Simplex;
                copyDoc.ColorTypeCredit.Black.Duplex = docSetting.Color.Black.Duplex;
                copyDoc.ColorTypeCredit.FullColor.Simplex = docSetting.Color.FullColor.Simplex;
                copyDoc.ColorTypeCredit.FullColor.Duplex = docSetting.Color.FullColor.Duplex;
                copyDoc.ColorTypeCredit.MonoColor.Simplex = docSetting.Color.MonoColor.Simplex;
                copyDoc.ColorTypeCredit.MonoColor.Duplex = docSetting.Color.MonoColor.Duplex;
                copyDoc.ColorTypeCredit.NoImage.Simplex = docSetting.Color.NoImage.Simplex;
                copyDoc.ColorTypeCredit.NoImage.Duplex = docSetting.Color.NoImage.Duplex;

                foreach (DRADEVIO.OpenAPISDK.CommonLibrary.Facade.PaperType docPaperType in docSetting.Papers)
                {
                    // Converts between the two libraries' PaperType enums by name; Enum.Parse
                    // throws ArgumentException if a name has no match in the setup library enum.
                    DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.AccountMapSettingNS.PaperType newValue = (DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.AccountMapSettingNS.PaperType)Enum.Parse(typeof(DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.AccountMapSettingNS.PaperType), docPaperType.ToString());
                    copyDoc.MediaInfos.Add(newValue);
                }
                admcSetting.CopyMap.DocumentCredits.Add(copyDoc);
            }

            // Copy Account Map Other Settings
            admcSetting.PrintMap.DocumentCredits = admcSetting.CopyMap.DocumentCredits;
            admcSetting.PrintMap.FinishUp = admcSetting.CopyMap.FinishUp;

            // Scan credits need their own collection type, so they are rebuilt from
            // chargeSettings.Scan rather than copied from the copy map.
            admcSetting.ScanMap.DocumentCredits = new ScanDocumentCreditCollection();
            foreach (ScanDocumentChargeSetting docSetting in chargeSettings.Scan.Documents)
            {
                var scanDoc = new ScanDocumentCreditSetting { ID = docSetting.ID };
                scanDoc.ColorTypeCredit.Black.NetWorkFax = docSetting.ColorType.Black.NetworkFax;
                scanDoc.ColorTypeCredit.Black.Pull = docSetting.ColorType.Black.Pull;
                scanDoc.ColorTypeCredit.Black.Push = docSetting.ColorType.Black.Push;
                scanDoc.ColorTypeCredit.FullColor.NetWorkFax = docSetting.ColorType.FullColor.NetworkFax;
                scanDoc.ColorTypeCredit.FullColor.Pull = docSetting.ColorType.FullColor.Pull;
                scanDoc.ColorTypeCredit.FullColor.Push = docSetting.ColorType.FullColor.Push;
                scanDoc.ColorTypeCredit.GrayScale.NetWorkFax = docSetting.ColorType.GrayScale.NetworkFax;
                scanDoc.ColorTypeCredit.GrayScale.Pull = docSetting.ColorType.GrayScale.Pull;
                scanDoc.ColorTypeCredit.GrayScale.Push = docSetting.ColorType.GrayScale.Push;
                admcSetting.ScanMap.DocumentCredits.Add(scanDoc);
            }

            admcSetting.FaxLine1Map.Communication = chargeSettings.FaxLine1.Communication;
            admcSetting.FaxLine1Map.Connect = chargeSettings.FaxLine1.Connect;

            foreach (FaxDocumentChargeSetting docSetting in chargeSettings.FaxLine1.Documents)
            {
                var faxDocLine = new FaxDocumentCreditSetting
                {
                    Standard = docSetting.Standard,
                    Fine = docSetting.Fine,
                    SuperFine = docSetting.SuperFine,
                    UltraFine = docSetting.UltraFine
                };
                admcSetting.FaxLine1Map.DocumentCredits.Add(faxDocLine);
            }

            // Copy the Line settings for the other Fax lines
            admcSetting.FaxLine2Map.Communication = admcSetting.FaxLine1Map.Communication;
            admcSetting.FaxLine2Map.Connect = admcSetting.FaxLine1Map.Connect;
            foreach (FaxDocumentCreditSetting faxDoc in admcSetting.FaxLine1Map.DocumentCredits) admcSetting.FaxLine2Map.DocumentCredits.Add(faxDoc);
            if (options.AppConfig.FunctionVersionMajor == 4 &&
               options.AppConfig.FunctionVersionMinor >= 2)
            {
                admcSetting.FaxLine3Map.Communication = admcSetting.FaxLine1Map.Communication;
                admcSetting.FaxLine3Map.Connect = admcSetting.FaxLine1Map.Connect;
                foreach (FaxDocumentCreditSetting faxDoc in admcSetting.FaxLine1Map.DocumentCredits) admcSetting.FaxLine3Map.DocumentCredits.Add(faxDoc);
                admcSetting.FaxLine4Map.Communication = admcSetting.FaxLine1Map.Communication;
                admcSetting.FaxLine4Map.Connect = admcSetting.FaxLine1Map.Connect;
                foreach (FaxDocumentCreditSetting faxDoc in admcSetting.FaxLine1Map.DocumentCredits) admcSetting.FaxLine4Map.DocumentCredits.Add(faxDoc);
            }

            // One setting object, ID 1 with credit 1, is added to both the print and the scan
            // maps.
            SpecialAddressCreditSetting SACSetting = new SpecialAddressCreditSetting { ID = 1, Credit = (Decimal)1 };
            admcSetting.PrintMap.SpecialAddressCredits.Add(SACSetting);
            admcSetting.ScanMap.SpecialAddressCredits.Add(SACSetting);

            // Set the Account Map for Public users
            admcSetting.SpecialUserType = SpecialUserType.Public;
            // SpecialUserType is set before ToReqSetAccountMap is called, so the converted request
            // carries the public user type.
            var requestPublic = new SetSpecialUserChargeSettingRequest();
            // set the certificate file to the one that has the SSL registered to it
            if (!string.IsNullOrEmpty(options.AppConfig.ClientCertificatePath))
            {
                requestPublic.ClientProtocol.CertificateFile = options.AppConfig.ClientCertificatePath;
            }

            // Parse runs before the version is applied, as in SetAccountMapSettings.
            requestPublic.Parse(admcSetting.ToReqSetAccountMap());
            if (options.AppConfig.SetupFunctionVersionMajor != 0)
            {
                requestPublic.ClientProtocol.FunctionVersion.ApplicationType = ApplicationType.WebServer;
                requestPublic.ClientProtocol.FunctionVersion.Major = options.AppConfig.SetupFunctionVersionMajor;
                requestPublic.ClientProtocol.FunctionVersion.Minor = options.AppConfig.SetupFunctionVersionMinor;
            }

            bool result = requestPublic.Send(this.DeviceInfoProvider.Device.IpAddress, this.DeviceInfoProvider.Device.Password);
            if (requestPublic.HasNackError)
            {
                LogNackError(requestPublic.NackError, _device.IpAddress, "DeviceConfigurator.SetAccountMapSettingsForSpecialUserAccounts");
            }


            // The send result is checked after nack logging; a false here skips the administrator
            // send.
            if (!result)
            {
                _logger.Deployment.LogError(Vendor.DradeVio, "[DeviceConfigurator].[SetAccountMapSettingsForSpecialUserAccounts] Failed to set Account Map for Public/Admin");
                return false;
            }


            // Set the Account Map for Admin users
            admcSetting.SpecialUserType = SpecialUserType.Administrator;
            // The same admcSetting, now with the administrator type, is converted again so the
            // second request differs only in the user type.
            var requestAdmin = new SetSpecialUserChargeSettingRequest();
            // set the certificate file to the one that has the SSL registered to it
            if (!string.IsNullOrEmpty(options.AppConfig.ClientCertificatePath))
            {
                requestAdmin.ClientProtocol.CertificateFile = options.AppConfig.ClientCertificatePath;
            }

            requestAdmin.Parse(admcSetting.ToReqSetAccountMap());
            if (options.AppConfig.SetupFunctionVersionMajor != 0)
            {
                requestAdmin.ClientProtocol.FunctionVersion.ApplicationType = ApplicationType.WebServer;
                requestAdmin.ClientProtocol.FunctionVersion.Major = options.AppConfig.SetupFunctionVersionMajor;
                requestAdmin.ClientProtocol.FunctionVersion.Minor = options.AppConfig.SetupFunctionVersionMinor;
            }

            bool resultAdmin = requestAdmin.Send(this.DeviceInfoProvider.Device.IpAddress, this.DeviceInfoProvider.Device.Password);
            if (requestAdmin.HasNackError)
            {
                LogNackError(requestAdmin.NackError, _device.IpAddress, "DeviceConfigurator.SetAccountMapSettingsForSpecialUserAccounts");
            }

            if (!resultAdmin)
            {
                _logger.Deployment.LogError(Vendor.DradeVio, "[DeviceConfigurator].[SetAccountMapSettingsForSpecialUserAccounts] Failed to set Account Map for Box Admin");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sets whether the device shows a confirmation screen at logout. It returns true without
        /// sending when the operation is off or when ShowLogoutConfirmationScreen has no value, and
        /// otherwise returns Send's result.
        /// </summary>
        private bool SetLogoutConfirmationScreen()
        {
            AuthBrowserProvisioningOptions options = OptionsProvider.AuthBrowserProvisioningOptions;

            if (!options.ProvisioningOperations.SetLogoutConfirmationScreen)
            {
                _logger.Deployment.Log(Vendor.DradeVio, "[DeviceConfigurator].[SetLogoutConfirmationScreen] Not SetLogoutConfirmationScreen because SetLogoutConfirmationScreen is off.");
                return true;
            }

            bool? ShowLogoutConfirmationScreen = options.RegistrationSettings.ShowLogoutConfirmationScreen;

            // A null option means "leave the device setting as it is", and this counts as success.
            if (ShowLogoutConfirmationScreen == null)
            {
                return true;
            }
            // The nested initializer sets DisplayConfirmationScreen on the request's existing
            // LogoutSetting object.
            SetLogoutSettingRequest request = new SetLogoutSettingRequest
            {
                LogoutSetting =
                {
                    DisplayConfirmationScreen =
                        ShowLogoutConfirmationScreen.Value
                }
            };
            // set the certificate file to the one that has the SSL registered to it
            if (!string.IsNullOrEmpty(options.AppConfig.ClientCertificatePath))
            {
                request.ClientProtocol.CertificateFile = options.AppConfig.ClientCertificatePath;
            }

            if (options.AppConfig.SetupFunctionVersionMajor != 0)
            {
                request.ClientProtocol.FunctionVersion.ApplicationType = ApplicationType.WebServer;
                request.ClientProtocol.FunctionVersion.Major = options.AppConfig.SetupFunctionVersionMajor;
                request.ClientProtocol.FunctionVersion.Minor = options.AppConfig.SetupFunctionVersionMinor;
            }

            bool result = request.Send(this.DeviceInfoProvider.Device.IpAddress, this.DeviceInfoProvider.Device.Password);
            if (request.HasNackError)
            {
                LogNackError(request.NackError, _device.IpAddress, "DeviceConfigurator.SetLogoutConfirmationScreen");
            }


            if (!result)
            {
                _logger.Deployment.LogError(Vendor.DradeVio, "[DeviceConfigurator].[SetLogoutConfirmationScreen] Failed to setlogout confirmation screen.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sets whether jobs may print without authentication. Like the logout screen, it returns
        /// true without sending when the operation is off or AllowPrintWithoutAuth is null, and
        /// otherwise returns Send's result.
        /// </summary>
        private bool SetPrintWithoutAuthentication()
        {
            AuthBrowserProvisioningOptions options = OptionsProvider.AuthBrowserProvisioningOptions;

            // set PrintWithoutAuth
            if (!options.ProvisioningOperations.SetPrintWithoutAuthentication)
            {
                _logger.Deployment.Log(Vendor.DradeVio, "[DeviceConfigurator].[SetPrintWithoutAuthentication] Not SetPrintWithoutAuthentication because SetPrintWithoutAuthentication is off.");
                return true;
            }
            bool? AllowPrintWithoutAuth = options.RegistrationSettings.AllowPrintWithoutAuth;

            if (AllowPrintWithoutAuth == null)
            {
                return true;
            }

            // AllowColorLimitation takes the copy/print colour option, the same one that sets
            // AllowColorPrint in the function limits.
            SetPrintWithoutAuthSettingRequest request = new SetPrintWithoutAuthSettingRequest
            {
                PrintWithoutAuthSetting =
                {
                    Allow = AllowPrintWithoutAuth.Value,
                    AllowColorLimitation = options.FunctionLimitations.AllowCopyPrintColour
                }
            };

            // set the certificate file to the one that has the SSL registered to it
            if (!string.IsNullOrEmpty(options.AppConfig.ClientCertificatePath))
            {
                request.ClientProtocol.CertificateFile = options.AppConfig.ClientCertificatePath;
            }
            if (options.AppConfig.SetupFunctionVersionMajor != 0)
            {
                request.ClientProtocol.FunctionVersion.ApplicationType = ApplicationType.WebServer;
                request.ClientProtocol.FunctionVersion.Major = options.AppConfig.SetupFunctionVersionMajor;
                request.ClientProtocol.FunctionVersion.Minor = options.AppConfig.SetupFunctionVersionMinor;
            }

            bool result = request.Send(this.DeviceInfoProvider.Device.IpAddress, this.DeviceInfoProvider.Device.Password);
            if (request.HasNackError)
            {
                LogNackError(request.NackError, _device.IpAddress, "DeviceConfigurator.SetPrintWithoutAuthentication");
            }

            if (!result)
            {
                _logger.Deployment.LogError(Vendor.DradeVio, "[DeviceConfigurator].[SetPrintWithoutAuthentication] Failed to set print without authentication.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Uploads the local web content file to the app's browser folder through
        /// MainControlManagerFacade rather than a single request. A missing local file fails with
        /// ERROR_INDEX_DOT_HTML_NOT_FOUND before any device contact. If the device's setup version
        /// is not supported by the facade, the upload is skipped and success is returned.
        /// </summary>
        private GenericResult UploadWebContents(string appID, string folderID, string contentToUpload)
        {
            var result = new GenericResult();
            // check to make sure index.html file we're about to upload exists first
            if (!File.Exists(contentToUpload))
            {
                // Checked locally first, so a wrong path fails fast without opening a connection.
                result.Success = false;
                result.Message = GlobalResource.ERROR_INDEX_DOT_HTML_NOT_FOUND;
                _logger.Deployment.LogError(Vendor.DradeVio, "[DeviceConfigurator.UploadWebContents] Unable to register authentication. " + result.Message);
                return result;
            }

            var manager = new MainControlManagerFacade(this.DeviceInfoProvider.Device.IpAddress);
            // The facade needs the device's own setup version type, taken from the device, not
            // from the options.
            SetupFunctionVersionType setupType = this.DeviceInfoProvider.Device.SetupFunctionVersion.GetSetupOpenApiFunctionVersionType();
            AuthBrowserProvisioningOptions options = OptionsProvider.AuthBrowserProvisioningOptions;

            // ServerTimeOut is multiplied by 1000, so a setting of 30 becomes 30000. The OpenAPI
            // user and password come from the app options, while "Admin" is passed with the
            // device's admin password.
            manager.InitDeviceCommunicationSetting(setupType, Environment.RemoteDevicePort,
                Environment.ServerTimeOut * 1000, Environment.UseSsl, options.AppConfig.OpenApiUsername,
                options.AppConfig.OpenApiPassword, "Admin", this.DeviceInfoProvider.Device.Password);
            if (manager.IsSupportedFunctionVersion(setupType))
            {
                // Both attempts pass 20000; they differ only in the boolean given here, false on
                // the first try and true on the retry.
                manager.InitDeviceContentsSetting(false, 20000);
                HttpResultInfo uploadContentResult = manager.UploadContent(appID, folderID, contentToUpload);

                // One retry with the other contents setting; only if both attempts fail is the
                // upload reported as failed.
                if (!uploadContentResult.TotalStatus)
                {
                    manager.InitDeviceContentsSetting(true, 20000);
                    uploadContentResult = manager.UploadContent(appID, folderID, contentToUpload);
                }

                if (!uploadContentResult.TotalStatus)
                {
                    // The ?. guards against a null ErrorInfomation; its message and resource are
                    // logged only when the message is not empty.
                    if (!string.IsNullOrEmpty(uploadContentResult.ErrorInfomation?.ErrorMessage))
                    {
                        _logger.Deployment.LogError(Vendor.DradeVio, "[DeviceConfigurator.UploadWebContents] Unable to register authentication. " + uploadContentResult.ErrorInfomation.ErrorMessage);
                        _logger.Deployment.LogError(Vendor.DradeVio, "[DeviceConfigurator.UploadWebContents] Unable to register authentication. " + uploadContentResult.ErrorInfomation.ErrorResource);
                    }

                    result.Success = false;
                    result.Message = GlobalResource.ERROR_INDEX_DOT_HTML_NOT_UPLOADED;
                    _logger.Deployment.LogError(Vendor.DradeVio, "[DeviceConfigurator.UploadWebContents] Unable to register authentication. " + result.Message);
                    return result;
                }
            }
            result.Success = true;

            return result;
        }

        /// <summary>
        /// Sets the public user function limits from the options. It returns true without sending
        /// when SetFunctionLimitsForPublicUse is off, and otherwise returns Send's result.
        /// RegisterAuthentication passes appNo, but the request shown here does not use it.
        /// </summary>
        private bool SetFunctionLimitsForPublicUser(int appNo)
        {
            AuthBrowserProvisioningOptions options = OptionsProvider.AuthBrowserProvisioningOptions;

            // set FunctionLimits for PublicUser
            if (!options.ProvisioningOperations.SetFunctionLimitsForPublicUse)
            {
                _logger.Deployment.Log(Vendor.DradeVio, "[DeviceConfigurator].[SetFunctionLimitsForPublicUser] Not setting function limits for public user because public user is off.");
                return true;
            }
            var request = new SetFunctionLimitationSettingRequest();
            // One AllowAddressManual option drives both manual address input and fax manual
            // address input.
            request.FunctionLimitationSetting.AllowAddressManualInput = options.FunctionLimitations.AllowAddressManual;
            request.FunctionLimitationSetting.AllowAddressManualInputFax = options.FunctionLimitations.AllowAddressManual;
            request.FunctionLimitationSetting.AllowBox = options.FunctionLimitations.AllowUserBox;
            request.FunctionLimitationSetting.AllowCopy = options.FunctionLimitations.AllowCopy;
            request.FunctionLimitationSetting.AllowFax = options.FunctionLimitations.AllowFax;
            request.FunctionLimitationSetting.AllowMobileReception = options.FunctionLimitations.AllowMobileReception;
            request.FunctionLimitationSetting.AllowPrint = options.FunctionLimitations.AllowPrint;
            request.FunctionLimitationSetting.AllowPublicUserColorPrint = options.FunctionLimitations.AllowPublicUserColorPrint;
            request.FunctionLimitationSetting.AllowPrintSend = options.FunctionLimitations.AllowPrintSend;
            request.FunctionLimitationSetting.AllowScan = options.FunctionLimitations.AllowScan;
            request.FunctionLimitationSetting.AllowScanToUsb = options.FunctionLimitations.AllowScanToUsb;
            request.FunctionLimitationSetting.AllowWebBrowser = options.FunctionLimitations.AllowWebBrowser;
            request.FunctionLimitationSetting.AllowMonochromePrint = options.FunctionLimitations.AllowPublicUserMonochromePrint;
            // Colour print follows the copy/print colour option, and colour send follows the
            // scan/fax colour option.
            request.FunctionLimitationSetting.AllowColorPrint = options.FunctionLimitations.AllowCopyPrintColour;
            request.FunctionLimitationSetting.AllowColorSend = options.FunctionLimitations.AllowScanFaxColour;
            // set the certificate file to the one that has the SSL registered to it
            if (!string.IsNullOrEmpty(options.AppConfig.ClientCertificatePath))
            {
                request.ClientProtocol.CertificateFile = options.AppConfig.ClientCertificatePath;
            }
            if (options.AppConfig.SetupFunctionVersionMajor != 0)
            {
                request.ClientProtocol.FunctionVersion.ApplicationType = ApplicationType.WebServer;
                request.ClientProtocol.FunctionVersion.Major = options.AppConfig.SetupFunctionVersionMajor;
                request.ClientProtocol.FunctionVersion.Minor = options.AppConfig.SetupFunctionVersionMinor;
            }

            bool result = request.Send(this.DeviceInfoProvider.Device.IpAddress, this.DeviceInfoProvider.Device.Password);
            if (request.HasNackError)
            {
                LogNackError(request.NackError, _device.IpAddress, "DeviceConfigurator.SetFunctionLimitsForPublicUser");
            }

            if (!result)
            {
                _logger.Deployment.LogError(Vendor.DradeVio, "[DeviceConfigurator].[SetFunctionLimitsForPublicUser] Failed to set function limitations.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Enables the device cache function with fixed retry and validation values. It sends only
        /// when EnableCacheFunction is true and the setup function version is exactly 4.2; every
        /// other case returns true without sending.
        /// </summary>
        private bool SetCacheFunction()
        {
            AuthBrowserProvisioningOptions options = OptionsProvider.AuthBrowserProvisioningOptions;
            // A null or false option both skip the setting, and skipping counts as success.
            if (options.RegistrationSettings.EnableCacheFunction == null || !options.RegistrationSettings.EnableCacheFunction.Value)
            {
                _logger.Deployment.Log(Vendor.DradeVio, "[DeviceConfigurator].[SetCacheFunction] Not cache function because SetCacheFunction off.");
                return true;
            }

            if (options.RegistrationSettings.EnableCacheFunction == null || options.RegistrationSettings.EnableCacheFunction == false)
            {
                _logger.Deployment.Log(Vendor.DradeVio, "[DeviceConfigurator].[SetCacheFunction] Not setting cache function because EnableCacheFunction is off.");
                return true;
            }
            // Only 4.2 qualifies: 4.1, 4.8 and 5.2 all return true here without sending.
            if (options.AppConfig.SetupFunctionVersionMajor != 4 || options.AppConfig.SetupFunctionVersionMinor != 2)
            {
                _logger.Deployment.Log(Vendor.DradeVio, "[DeviceConfigurator].[SetCacheFunction] Not setting cache function because EnableCacheFunction is only for SetupFunctionVersion4_2.");
                return true;
            }

            // The retry interval (3) and validation period (10) are fixed here, not taken from the
            // options.
            var request = new SetCacheFunctionSettingRequest();

            request.CacheFunctionSetting.Enable = true;
            request.CacheFunctionSetting.EnableConnectionRetryInterval = true;
            request.CacheFunctionSetting.ConnectionRetryIntervalTime = 3;
            request.CacheFunctionSetting.CacheInfoValidateSetting = true;
            request.CacheFunctionSetting.CacheInfoValidatePeriod = 10;
            request.CacheFunctionSetting.OverwriteUserInformation = true;

            // set the certificate file to the one that has the SSL registered to it
            if (!string.IsNullOrEmpty(options.AppConfig.ClientCertificatePath))
            {
                request.ClientProtocol.CertificateFile = options.AppConfig.ClientCertificatePath;
            }
            if (options.AppConfig.SetupFunctionVersionMajor != 0)
            {
                request.ClientProtocol.FunctionVersion.ApplicationType = ApplicationType.WebServer;
                request.ClientProtocol.FunctionVersion.Major = options.AppConfig.SetupFunctionVersionMajor;
                request.ClientProtocol.FunctionVersion.Minor = options.AppConfig.SetupFunctionVersionMinor;
            }

            bool result = request.Send(this.DeviceInfoProvider.Device.IpAddress, this.DeviceInfoProvider.Device.Password);
            if (request.HasNackError)
            {
                LogNackError(request.NackError, _device.IpAddress, "DeviceConfigurator.SetCacheFunction");
            }

            if (!result)
            {
                _logger.Deployment.LogError(Vendor.DradeVio, "[DeviceConfigurator].[SetCacheFunction]" +
                    " Failed to set cache funtion settings.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sets the server down counter limits with fixed charge and box values, under the same
        /// conditions as SetCacheFunction: EnableCacheFunction true and setup version exactly 4.2.
        /// Otherwise it returns true without sending.
        /// </summary>
        private bool SetServerDownCountLimitSetting()
        {
            AuthBrowserProvisioningOptions options = OptionsProvider.AuthBrowserProvisioningOptions;

            // SetServerDownCountLimitSetting
            if (options.RegistrationSettings.EnableCacheFunction != true)
            {
                // != true on a bool? treats both null and false as off.
                return true;
            }

            if (options.AppConfig.SetupFunctionVersionMajor != 4 || options.AppConfig.SetupFunctionVersionMinor != 2)
            {
                _logger.Deployment.Log(Vendor.DradeVio, "[DeviceConfigurator].[SetServerDownCountLimitSetting] " + "Not setting server down counter limit because it is only for SetupFunctionVersion4_2.");
                return true;
            }

            var request = new SetServerDownCounterLimitSettingRequest();
            request.ServerDownCounterLimitationSettingInfo.Enable = true;
            request.ServerDownCounterLimitationSettingInfo.OverwriteUserInformation = true;

            // Charge uses the decimal 50.00m, while the box limit uses the whole number 50.
            request.ServerDownCounterLimitationSettingInfo.Charge = new ChargeLimitInfo()
            {
                Enabled = true,
                Rental = 50.00m
            };
            request.ServerDownCounterLimitationSettingInfo.UserBox = new BoxLimitInfo
            {
                Enabled = true,
                Rental = 50
            };
            // set the certificate file to the one that has the SSL registered to it
            if (!string.IsNullOrEmpty(options.AppConfig.ClientCertificatePath))
            {
                request.ClientProtocol.CertificateFile = options.AppConfig.ClientCertificatePath;
            }
            if (options.AppConfig.SetupFunctionVersionMajor != 0)
            {
                request.ClientProtocol.FunctionVersion.ApplicationType = ApplicationType.WebServer;
                request.ClientProtocol.FunctionVersion.Major = options.AppConfig.SetupFunctionVersionMajor;
                request.ClientProtocol.FunctionVersion.Minor = options.AppConfig.SetupFunctionVersionMinor;
            }
            bool result = request.Send(this.DeviceInfoProvider.Device.IpAddress, this.DeviceInfoProvider.Device.Password);
            if (request.HasNackError)
            {
                LogNackError(request.NackError, _device.IpAddress, "DeviceConfigurator.SetServerDownCountLimitSetting");
            }

            if (!result)
            {
                _logger.Deployment.LogError(Vendor.DradeVio, "[DeviceConfigurator].[SetServerDownCountLimitSetting] Failed to set ServerDownCountLimit setting.");
                return false;
            }
            return true;
        }


        /// <summary>
        /// set authenticatio mode on the device
        /// </summary>
        /// <returns></returns>
        public GenericResult SetAuthenticationMode2()
        {
            // Turns relay authentication on with box admin and public user off, first as an
            // AccessManager2 app and, if that fails, as a JScript21 app with the same request.
            // Unlike SetAuthenticationMode, it does not read the current mode first, so a request
            // is always sent.
            GenericResult GenericResult = new GenericResult();
            try
            {
                AuthBrowserProvisioningOptions options = OptionsProvider.AuthBrowserProvisioningOptions;

                ChangeAuthenticationSettingRequest request = new ChangeAuthenticationSettingRequest();

                request.ClientProtocol.FunctionVersion.ApplicationType = ApplicationType.AccessManager2;
                request.ClientProtocol.FunctionVersion.Major = options.AppConfig.FunctionVersionMajor;
                request.ClientProtocol.FunctionVersion.Minor = options.AppConfig.FunctionVersionMinor;

                // Always enables; there is no disable path in this method.
                request.RelayAuthentication = true;
                // set the certificate file to the one that has the SSL registered to it
                if (!string.IsNullOrEmpty(options.AppConfig.ClientCertificatePath))
                {
                    request.ClientProtocol.CertificateFile = options.AppConfig.ClientCertificatePath;
                }
                // These values are fixed here rather than read from RegistrationSettings.
                request.AllowBoxAdmin = false;
                request.AllowPublicUser = false;
                request.AllowChangePublicUserSetting = true;
                request.LoginPublicUserAfterLogout = false;

                // A false return or a nack both count as failure and trigger the JScript21 retry.
                if (!request.Send(_device.IpAddress, _device.Password) || request.HasNackError)
                {
                    // AccessManager2 can't work on a device without the POP3 license, but will work if it's JS Auth.  It uses the same JS Auth app for this purpose.  
                    request.ClientProtocol.FunctionVersion.ApplicationType = ApplicationType.JScript21;
                    LogNackError(request.NackError, _device.IpAddress, "DeviceConfigurator.SetAuthenticationMode2", "Attempt 1");
                    if (!request.Send(_device.IpAddress, _device.Password) || request.HasNackError)
                    {
                        // Falls back to ERROR_UNKNOWN when the second attempt failed without a
                        // nack; otherwise the nack description becomes the message.
                        string message = GlobalResource.ERROR_UNKNOWN;
                        if (request.HasNackError)
                        {
                            message = request.NackError.Description;
                            LogNackError(request.NackError, _device.IpAddress, "DeviceConfigurator.SetAuthenticationMode2", "Attempt 2");
                        }

                        GenericResult.Success = false;
                        GenericResult.Message = message;
                        return GenericResult;
                    }
                }

                GenericResult.Success = true;
            }
            catch (Exception ex)
            {
                GenericResult.Success = false;
                GenericResult.Exception = ex;
                _logger.Deployment.LogError(Vendor.DradeVio, ex, "Exception caught in [DeviceConfigurator.SetAuthenticationMode]");
            }
            return GenericResult;
        }

        /// <summary>
        /// Sets the app button label on the device at the given IP with the given password; the
        /// pull print methods call it with the app name or "APP". A nack sets Success false and
        /// uses its description as the message; the nack log shows the _device IP even when another
        /// IP was passed.
        /// </summary>
        public GenericResult SetApplicationButtonName(string ipAddress, string adminPassword, string buttonName, bool proxySettingEnable, string proxyAddress, string proxyUserName, string proxyPassWord)
        {
            AuthBrowserProvisioningOptions options = OptionsProvider.AuthBrowserProvisioningOptions;
            var request = new SetApplicationButtonNameRequest();
            var result = new GenericResult();
            request.ButtonName = buttonName;

            if (!string.IsNullOrEmpty(options.AppConfig.ClientCertificatePath))
            {
                request.ClientProtocol.CertificateFile = options.AppConfig.ClientCertificatePath;
            }
            if (options.AppConfig.SetupFunctionVersionMajor != 0)
            {
                request.ClientProtocol.FunctionVersion.Major = options.AppConfig.SetupFunctionVersionMajor;
                request.ClientProtocol.FunctionVersion.Minor = options.AppConfig.SetupFunctionVersionMinor;
            }

            // set the button name
            result.Success = request.Send(ipAddress, adminPassword);
            // Success already holds Send's result; a nack overrides it to false whatever Send
            // returned.
            if (request.HasNackError)
            {
                var code = request.NackError.ErrorCode;
                var message = request.NackError.Description;
                LogNackError(request.NackError, _device.IpAddress, "DeviceConfigurator.SetApplicationButtonName", "MFP > Device Request to set button name failed.");
                result.Success = false;
                result.Message = message;
                return result;
            }
            return result;
        }

        /// <summary>
        /// Writes one error line with the calling method name, the IP and any extra text, replacing
        /// a null or empty code or description with "CodeNotSet" or "DescriptionNotSet" so the line
        /// is always complete.
        /// </summary>
        private void LogNackError(NackError nackError, string ipAddress, string wrappingFunctionName, string additionalInformation = "")
        {
            // string.IsNullOrEmpty covers both null and empty, so the formatted line never shows a
            // blank code.
            var nackErrorCode = string.IsNullOrEmpty(nackError.ErrorCode) ? "CodeNotSet" : nackError.ErrorCode;
            var nackErrorDescrption = string.IsNullOrEmpty(nackError.Description) ? "DescriptionNotSet" : nackError.Description;
            _logger.Deployment.LogError(Vendor.DradeVio, $"[{wrappingFunctionName}] { ipAddress} {additionalInformation} Nack Error - Code: {nackErrorCode}, Description: {nackErrorDescrption}");
        }


        /// <summary>
        /// Finds the first installed app of type JScript21 or AccessManager2, in list order. It
        /// returns true whenever the list was read, even if no auth app was found and application
        /// stays null; it returns false only when the read fails or throws. Callers must check both
        /// the result and application for null, as SetAuthenticationMode does.
        /// </summary>
        public bool GetAuthApp(out ApplicationInfo application)
        {
            var result = true;
            application = null;

            try
            {
                ApplicationInfoCollection token;
                if (DeviceInfoProvider.GetInstalledApps(true, out token).Success)
                {
                    foreach (ApplicationInfo authApp in token)
                    {
                        // Same numeric string comparison of application types as the delete
                        // methods; the break keeps the first match.
                        if (authApp.FunctionVersion.ApplicationType == ApplicationType.JScript21.ToString("D") || authApp.FunctionVersion.ApplicationType == ApplicationType.AccessManager2.ToString("D"))
                        {
                            application = authApp;
                            break;
                        }
                    }
                }
                else result = false;
            }
            catch (Exception ex)
            {
                result = false;
                _logger.Deployment.LogError(Vendor.DradeVio, ex, "Exception caught in [DeviceConfigurator.GetAnyAuthApps] " + _device.IpAddress);
            }

            // True with a null application means "list read, no auth app installed".
            return result;
        }
    }
}
