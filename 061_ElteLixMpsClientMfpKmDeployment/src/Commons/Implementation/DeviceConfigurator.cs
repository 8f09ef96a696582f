using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using Factory = DRADEVIO.OpenAPISDK.SequenceSetupLibrary.Facade;
using AuthFactory = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade;
using CommonFactory = DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using SetupLibrary = DRADEVIO.OpenAPISDK.SequenceSetupLibrary;

using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Common.Implementation;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Commons_App_Resources;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Enums;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Interface;
using mps.client.mfp.deployment.common.Interface;

namespace ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Implementation
{
    using Resources = ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Commons_App_Resources.Resources;

    /// <summary>
    /// This class will hold all the logic in order to configure a device
    /// </summary>
    public class DeviceConfigurator : IDeviceConfigurator
    {
        #region private variables
        /// <summary>
        /// Substring matched against each on-disk certificate's subject name. Any certificate whose
        /// subject contains it is installed by SetSecurePrintRootCertificate and looked up on the
        /// device for removal by DeleteSecurePrintRootCertificate.
        /// </summary>
        private const string InitialCaCertificateName = "CA_Certificate";

        /// <summary>
        /// Compared against the theme name after lower-casing, so "EvritroCloud" and "pharoscloud"
        /// both select the cloud icon.
        /// </summary>
        private const string evritroCloudTheme = "pharoscloud";

        private ILogProvider _logger;
        /// <summary>
        /// Source of the X509 certificates read from disk, used both when installing and when
        /// deleting the root certificates.
        /// </summary>
        private readonly ICertificateProvider _certificateProvider;

        /// <summary>
        /// Device record captured from DeviceInfoProvider in the constructor. It supplies the
        /// address and admin password for the login, logout, application and authentication-mode
        /// requests, and the address in every NACK log line.
        /// </summary>
        private IKmDevice _device;

        #endregion //private variables

        #region public properties

        /// <summary>
        /// Read afresh in almost every method, so replacing this provider takes effect on the next
        /// call. It supplies the certificate path, function versions and registration flags, even
        /// for the helpers that the pull-print methods call.
        /// </summary>
        public IAuthBrowserProvisioningOptionsProvider OptionsProvider { get; set; }

        /// <summary>
        /// Read only by RegisterPullPrint and DeletePullPrint for the version split, icon files,
        /// the web content path and app names. The helpers they call still take their protocol
        /// settings from OptionsProvider.
        /// </summary>
        public IPullPrintProvisioningOptionsProvider PullPrintOptionsProvider { get; set; }

        /// <summary>
        /// Supplies the installed-app lists and the authentication status, and holds the device
        /// whose address and password many settings requests read directly.
        /// </summary>
        public IDeviceInfoProvider DeviceInfoProvider { get; set; }

        /// <summary>
        /// Supplies cloud mode, the client and OpenAPI certificate paths, the remote port, the
        /// timeout and SSL flag for uploads, and whether foreign auth apps may be removed.
        /// </summary>
        public IKmEnvironment Environment { get; }

        #endregion // public properties

        #region public methods
        /// <summary>
        /// Dependecy Injection has already loaded this
        /// </summary>
        public DeviceConfigurator(ILogProvider logger,
                                  IDeviceInfoProvider deviceInfoProvider,
                                  IAuthBrowserProvisioningOptionsProvider optionsProvider,
                                  IPullPrintProvisioningOptionsProvider pullPrintOptionsProvider,
                                  IKmEnvironment environment,
                                  ICertificateProvider certificateProvider)
        {
            _logger = logger;
            _certificateProvider = certificateProvider;
            DeviceInfoProvider = deviceInfoProvider;
            // The device is read once here. Methods that go through DeviceInfoProvider.Device see
            // any later replacement of that property, while _device keeps this first reference.
            _device = deviceInfoProvider.Device;
            OptionsProvider = optionsProvider;
            PullPrintOptionsProvider = pullPrintOptionsProvider;
            Environment = environment;
        }

        /// <summary>
        /// The SDK way of admin login
        /// </summary>
        /// <returns></returns>
        public GenericResult AdminLogin(string defaultPassword = "")
        {
            GenericResult result = new GenericResult();

            try
            {               
                // The login always takes its certificate and setup version from the auth options,
                // also when it runs as part of pull-print registration.
                AuthBrowserProvisioningOptions options = OptionsProvider.AuthBrowserProvisioningOptions;

                Factory.LoginAdminRequest
                        request = new Factory.LoginAdminRequest();

                // The client certificate is attached only when a path is configured. An empty or
                // null path leaves the request's certificate setting as constructed.
                if (!string.IsNullOrEmpty(options.AppConfig.ClientCertificatePath))
                {
                    request.ClientProtocol.CertificateFile = options.AppConfig.ClientCertificatePath;
                }

                // A major version of zero means no setup version is configured, so the request
                // keeps the function version it was created with. Otherwise both parts are copied,
                // so major 4 and minor 8 make the request use 4.8.
                if (options.AppConfig.SetupFunctionVersionMajor != 0)
                {
                    request.ClientProtocol.FunctionVersion.Major = options.AppConfig.SetupFunctionVersionMajor;
                    request.ClientProtocol.FunctionVersion.Minor = options.AppConfig.SetupFunctionVersionMinor;
                }

                // Only the empty string falls back to the stored device password; any other value,
                // null included, is sent as given. Both register methods call this without an
                // argument, so they always log in with the device password.
                defaultPassword = defaultPassword != "" ? defaultPassword : _device.Password;

                // Success comes straight from the boolean Send returns. A NACK is examined
                // separately below and does not by itself change Success here.
                result.Success = request.Send(_device.IpAddress, defaultPassword );

                if (request.HasNackError)
                {
                    // NACK descriptions are matched by substring. A lock or admin-mode text maps
                    // to the locked-device message and a failed-login text maps to the
                    // invalid-credentials message. Any other NACK leaves Message as it was and is
                    // only logged.
                    if (request.NackError.Description.Contains("DeviceLock") || request.NackError.Description.Contains("DuringAdminMode"))
                    {
                        result.Message = Resources.ERROR_DEVICE_IS_LOCKED;
                    }
                    else if (request.NackError.Description.Contains("fail login"))
                    {
                        result.Message = Resources.ERROR_INVALID_CREDENTIALS;
                    }

                    // The NACK is logged whether or not a specific message was chosen above.
                    LogNackError(request.NackError, _device.IpAddress, "DeviceConfigurator.AdminLogin");
                }
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Exception = ex;
                // Runs after Exception is set. It fills Message only when nothing set one earlier
                // and the exception text reports an SSL/TLS channel failure.
                result = CheckforSslError(result, ex);

                _logger.Deployment.LogError(Vendor.Konica, ex, "Exception caught in [DeviceConfigurator.AdminLogin] " + _device.IpAddress);
            }

            return result;
        }



        /// <summary>
        /// The SDK way of admin logout
        /// </summary> 
        /// <returns></returns>
        public GenericResult AdminLogout()
        {
            // Mirrors AdminLogin without a password argument. ProcessFailure and the catch blocks
            // of both register methods call it to close the admin session after a failure.
            GenericResult result = new GenericResult();
            try
            {
                AuthBrowserProvisioningOptions options = OptionsProvider.AuthBrowserProvisioningOptions;

                Factory.LogoutAdminRequest
                        request = new Factory.LogoutAdminRequest();

                if (!string.IsNullOrEmpty(options.AppConfig.ClientCertificatePath))
                {
                    request.ClientProtocol.CertificateFile = options.AppConfig.ClientCertificatePath;
                }

                if (options.AppConfig.SetupFunctionVersionMajor != 0)
                {
                    request.ClientProtocol.FunctionVersion.Major = options.AppConfig.SetupFunctionVersionMajor;
                    request.ClientProtocol.FunctionVersion.Minor = options.AppConfig.SetupFunctionVersionMinor;
                }

                // Only the device address is passed; no password goes with this request.
                result.Success = request.Send(_device.IpAddress);

                if (request.HasNackError)
                {
                    LogNackError(request.NackError, _device.IpAddress, "DeviceConfigurator.AdminLogout");
                }
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Exception = ex;
                result = CheckforSslError(result, ex);

                _logger.Deployment.LogError(Vendor.Konica, ex, "Exception caught in [DeviceConfigurator.AdminLogout] " + _device.IpAddress);
            }

            return result;
        }

        /// <summary>
        /// Set the authentication method on the Minolta device
        /// </summary>
        /// <param name="enableOpenApiAuth">if true, then Registration with OPEN API Authentication otherwise without OPEN API Authentication</param>
        /// 
        public GenericResult SetAuthenticationMode(bool enableOpenApiAuth)
        {
            // Queries the current relay-authentication status first. When it already matches the
            // requested state nothing is sent and success is returned, for example status On with
            // enableOpenApiAuth true. Any status other than On or Off always leads to a request.
            DeviceInfoProvider.IsAuthenticationEnabled(true, out AuthStatusValue authenticationStatus);

            GenericResult result = new GenericResult()
            {
                Success = true,
            };

            if ((authenticationStatus == AuthStatusValue.Off && !enableOpenApiAuth)
                || (authenticationStatus == AuthStatusValue.On && enableOpenApiAuth))
            {
                return result;
            }

            // Enabling always registers with the sequence application type. Disabling keeps the
            // type of an auth app that is already on the device, and uses the sequence type when
            // no such app is found.
            bool isApplicationTypeAuth = true;

            // GetAuthApp returns true with a null app when the query succeeded but found no auth
            // app, so both the return value and the null check are needed before FunctionVersion
            // is read.
            if (!enableOpenApiAuth && this.GetAuthApp(out var authApp) && authApp != null)
            {
                // found existing authapp, so we'll preserve same appType
                var appType = (int)CommonFactory.ApplicationType.AuthRelayApplicationSequence;
                // The device reports ApplicationType as a string, so the enum is cast to int and
                // formatted with D to compare plain decimal digits. A browser-type app makes this
                // false, and the browser type is then kept.
                isApplicationTypeAuth = authApp.FunctionVersion.ApplicationType == appType.ToString("D");
            }

            try
            {
                AuthBrowserProvisioningOptions options = OptionsProvider.AuthBrowserProvisioningOptions;

                // This request carries the auth function version from FunctionVersionMajor and
                // FunctionVersionMinor, not the setup version that most other requests use, and
                // RelayAuthentication is set to the requested state.
                AuthFactory.AppRequests.ChangeAuthenticationSettingRequest
                        request = new AuthFactory.AppRequests.ChangeAuthenticationSettingRequest
                                      {
                                          ClientProtocol =
                                              {
                                                  FunctionVersion =
                                                      {
                                                          ApplicationType =  isApplicationTypeAuth
                                                                                 ? CommonFactory.ApplicationType.AuthRelayApplicationSequence
                                                                                 : CommonFactory.ApplicationType.AuthRelayApplicationBrowser,
                                                          Major = options.AppConfig.FunctionVersionMajor,
                                                          Minor = options.AppConfig.FunctionVersionMinor
                                                      }
                                              },
                                          RelayAuthentication = enableOpenApiAuth
                                      };

                if (!string.IsNullOrEmpty(options.AppConfig.ClientCertificatePath))
                {
                    request.ClientProtocol.CertificateFile = options.AppConfig.ClientCertificatePath;
                }

                // The box-admin, public-user and public-user-after-logout flags are sent only when
                // enabling, and only for options that have a value. AllowChangePublicUserSetting
                // is always true when enabling. When disabling, none of them is set on the
                // request.
                if (enableOpenApiAuth)
                {
                    if (options.RegistrationSettings.EnableBoxAdmin.HasValue)
                    {
                        request.AllowBoxAdmin = options.RegistrationSettings.EnableBoxAdmin.Value;
                    }

                    if (options.RegistrationSettings.EnablePublicUser.HasValue)
                    {
                        request.AllowPublicUser = options.RegistrationSettings.EnablePublicUser.Value;
                    }

                    request.AllowChangePublicUserSetting = true;

                    if (options.RegistrationSettings.EnablePublicUserLoggedOnByDefault.HasValue)
                    {
                        request.LoginPublicUserAfterLogout = options.RegistrationSettings.EnablePublicUserLoggedOnByDefault.Value;
                    }
                }

                // The boolean from Send is not read. Success here is decided only by whether the
                // device answered with a NACK, and the NACK's description becomes the result
                // message.
                request.Send(_device.IpAddress, _device.Password);

                if (request.HasNackError)
                {
                    LogNackError(request.NackError, _device.IpAddress, "DeviceConfigurator.SetAuthenticationMode");

                    result.Success = false;
                    result.Message = request.NackError.Description;

                    return result;
                }

                result.Success = true;
            }
            catch (Exception ex)
            {
                // Exceptions leave Message unset; unlike the login methods, no SSL text is added
                // here.
                result.Success = false;
                result.Exception = ex;

                _logger.Deployment.LogError(Vendor.Konica, ex, "Exception caught in [DeviceConfigurator.SetAuthenticationMode] " + _device.IpAddress);
            }

            return result;
        }

        /// <summary>
        /// Method to remove Auth App
        /// </summary>
        public GenericResult DeleteAnyAuthApps()
        {
            GenericResult result = new GenericResult();

            try
            {
                // Both auth application types count, browser and sequence. Each is compared as a
                // decimal string against the type every installed app reports.
                var akm = (int)CommonFactory.ApplicationType.AuthRelayApplicationBrowser;
                var authRelayApplicationType = (int)CommonFactory.ApplicationType.AuthRelayApplicationSequence;

                // A failed query or an empty list is treated as nothing to delete and reports
                // success.
                if (DeviceInfoProvider.GetInstalledApps(true, out var apps).Success && apps.Count > 0)
                {
                    foreach (SetupLibrary.IF.ApplicationInfoNS.ApplicationInfo app in apps)
                    {
                        if ((app.FunctionVersion.ApplicationType == akm.ToString("D"))
                            || (app.FunctionVersion.ApplicationType == authRelayApplicationType.ToString("D")))
                        {
                            // A deletion counts as failed only when DeleteApplication returns null
                            // and produced error text. The loop then returns at once, so with two
                            // auth apps where the first delete fails, the second is never
                            // attempted.
                            if (DeleteApplication(app.No, out var appDeleteError) == null && appDeleteError != string.Empty)
                            {
                                result.Success = false;
                                // The message joins the resource text, the configured auth app
                                // name and the device's error code and description.
                                result.Message = Resources.ERROR_FAILED_TO_DELETE_AUTH_APP + OptionsProvider.AuthBrowserProvisioningOptions.AppConfig.Name + appDeleteError;
                                return result;
                            }
                        }
                    }
                    
                }

                result.Success = true;
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Exception = ex;

                _logger.Deployment.LogError(Vendor.Konica, ex, "Exception caught in [DeviceConfigurator.DeleteAnyAuthApps] " + _device.IpAddress);
            }

            return result;
        }

        /// <summary>
        /// Retrieves the solution key content from file
        /// </summary>
        /// <param name="solutionKeyContent">the requested content</param>
        /// <returns></returns>
        public GenericResult GetSolutionKeyContent(out string solutionKeyContent)
        {
            GenericResult result = new GenericResult();
            FileStream fileStream = null;
            BinaryReader reader = null;

            AuthBrowserProvisioningOptions options = OptionsProvider.AuthBrowserProvisioningOptions;

            try
            {
                // A missing file is reported as a failure with the not-found message and an empty
                // key, without throwing.
                if (File.Exists(options.AppConfig.SolutionKeyFile))
                {
                    using (fileStream = new FileStream(options.AppConfig.SolutionKeyFile, FileMode.Open, FileAccess.Read))
                    {
                        using (reader = new BinaryReader(fileStream))
                        {
                            // The whole file goes into one buffer sized from the stream length and
                            // is read with a single Read call.
                            byte[] dt = new byte[fileStream.Length];
                            reader.Read(dt, 0, dt.Length);
                            // BitConverter renders bytes as upper-case hex pairs joined by dashes,
                            // and the dashes are removed. Bytes 0x0A and 0xFF give 0A-FF and then
                            // 0AFF. This hex string is what SetApplication sends as the solution
                            // key.
                            solutionKeyContent = BitConverter.ToString(dt).Replace("-", "");
                            result.Success = true;
                        }
                    }
                }
                else
                {
                    solutionKeyContent = string.Empty;
                    result.Success = false;
                    result.Message = Resources.ERROR_SLK_NOT_FOUND;
                    _logger.Deployment.LogError(Vendor.Konica, "[DeviceConfigurator.GetSolutionKeyContent] " + options.AppConfig.SolutionKeyFile + " not found.");
                }
            }
            catch (Exception ex)
            {
                solutionKeyContent = string.Empty;
                result.Success = false;
                result.Exception = ex;

                _logger.Deployment.LogError(Vendor.Konica, ex, "Exception caught in [DeviceConfigurator.GetSolutionKeyContent] " + _device.IpAddress);
            }
            finally
            {
                if (fileStream != null) { fileStream.Close(); }
                if (reader != null) { reader.Close(); }
            }

            return result;
        }

        /// <summary>
        /// Differs from deployment status by checking for SSL issue failures and avoiding log ins/outs
        /// </summary>
        /// <param name="message"></param>
        /// <param name="logMessage"></param>
        /// <param name="doAdminLogout"></param>
        /// <returns></returns>
        private GenericResult ProcessFailure(string message, string logMessage = null, bool doAdminLogout = true)
        {
            // Success is always false, and Message ends up as the caller's text.
            GenericResult result = new GenericResult()
            {
                Success = false,
                Message = Resources.ERROR_UNKNOWN_FAILURE
            };

            try
            {
                result.Message = message;

                // The log line is prefixed with the device address. A null or empty logMessage
                // skips logging, but the failure result is still returned.
                if (!string.IsNullOrEmpty(logMessage))
                {
                    _logger.Deployment.LogError(Vendor.Konica, _device.IpAddress + " " + logMessage);
                }

                // Logging out is the default, so a failure partway through does not leave an admin
                // session open. Callers pass false once they have already logged out or never
                // logged in. AdminLogout's result is discarded, so a failed logout does not change
                // the returned failure.
                if (doAdminLogout)
                {
                    AdminLogout();
                }
            }
            catch (Exception ex)
            {
                _logger.Deployment.LogError(Vendor.Konica, ex, "Exception caught in [DeviceConfigurator.ProcessFailure] " + _device.IpAddress);
            }

            return result;
        }


        /// <summary>
        /// Register the Minolta with application 
        /// </summary>
        /// <returns></returns>
        public GenericResult RegisterAuthentication(Factory.AuthenticationBrowserApplicationInfo authenticationBrowserApplicationInfo)
        {
            // The registration runs in a fixed order: admin login, solution key, SetApplication,
            // the optional root certificate, the account maps, the logout-screen and
            // print-without-auth settings, and the web content upload. Then comes admin logout,
            // and only after it the authentication mode, public-user limits, cache and server-down
            // settings. Each step's failure returns through ProcessFailure with its own resource
            // message, so no later step runs.
            GenericResult result = new GenericResult();

            try
            {
                AuthBrowserProvisioningOptions options = OptionsProvider.AuthBrowserProvisioningOptions;

                // Logs in with the device's stored password because no argument is passed. A
                // failed login still goes through ProcessFailure with logout enabled.
                result = AdminLogin();
                if (!result.Success)
                {
                    return ProcessFailure(Resources.ERROR_UNABLE_TO_ADMIN_LOGIN, "[DeviceConfigurator.RegisterAuthentication] " + Resources.ERROR_UNABLE_TO_ADMIN_LOGIN);
                }

                // The key file is read only after the login succeeded, so a missing key file
                // results in a login followed by a logout.
                result = GetSolutionKeyContent(out string solutionKey);
                if (!result.Success)
                {
                    return ProcessFailure(Resources.ERROR_UNABLE_TO_GET_SOLUTION_KEY, "[DeviceConfigurator.RegisterAuthentication] " + Resources.ERROR_UNABLE_TO_GET_SOLUTION_KEY);
                }

                int applicationNo;
                string errorInfo = string.Empty;
                string remainingContentAreaSize = string.Empty;

                // Setup versions 4.8 and above within major 4, and any major of 5 or more, use the
                // overload that also returns the remaining content area. For example, 4.7 and 3.9
                // use the older overload, while 4.8 and 5.0 use the newer one.
                if ((options.AppConfig.SetupFunctionVersionMajor >= 4 && options.AppConfig.SetupFunctionVersionMinor >= 8)
                    || options.AppConfig.SetupFunctionVersionMajor >= 5)
                {
                    applicationNo = SetApplication(authenticationBrowserApplicationInfo, solutionKey, true, out errorInfo, out remainingContentAreaSize);
                }
                else
                {
                    applicationNo = SetApplication(authenticationBrowserApplicationInfo, solutionKey, true, out errorInfo);
                }


                // Zero means the device assigned no application number. Any error text counts as
                // failure even when the number is not zero.
                if (applicationNo == 0 || !string.IsNullOrEmpty(errorInfo))
                {
                    return ProcessFailure(Resources.ERROR_UNABLE_TO_REGISTER_AUTH, "[DeviceConfigurator.RegisterAuthentication] Unable to register authentication. " + errorInfo);
                }

                // The root certificate is pushed only outside cloud mode, and only when the app's
                // major and minor numbers, joined as text and parsed, reach 36. Major 3 with minor
                // 6 gives 36 and qualifies; major 3 with minor 5 gives 35 and skips this step.
                if (!Environment.IsCloudMode && int.Parse(Convert.ToString(authenticationBrowserApplicationInfo.FunctionVersion.Major) + Convert.ToString(authenticationBrowserApplicationInfo.FunctionVersion.Minor)) >= 36)
                {
                    if (!SetSecurePrintRootCertificate(options.AppConfig))
                    {
                        return ProcessFailure(
                            Resources.ERROR_FAILED_TO_REG_SP_ROOT_CERT,
                            "[DeviceConfigurator.RegisterPullPrint] Unable to register authentication because a error occurred when attempting to register the secure print root certificate."
                        );
                    }
                }

                // Account Map Settings
                if (!SetAccountMapSettings(applicationNo))
                {
                    // The account map is tied to the application number that SetApplication just
                    // returned. With SetAccountMap off in the options, this step returns true
                    // without sending anything.
                    return ProcessFailure(Resources.ERROR_SETTING_AMS, "[DeviceConfigurator.RegisterAuthentication] Unable to register authentication. " + Resources.ERROR_SETTING_AMS);
                }

                // Account Map Settings for Admin and Box Admin
                if (!SetAccountMapSettingsForSpecialUserAccounts(applicationNo))
                {
                    return ProcessFailure(Resources.ERROR_SETTING_AMSFSU, "[DeviceConfigurator.RegisterAuthentication] Unable to register authentication. " + Resources.ERROR_SETTING_AMSFSU);
                }

                //Logout confirmation screen(device setting)
                if (!SetLogoutConfirmationScreen())
                {
                    return ProcessFailure(Resources.ERROR_SETTING_LCS, "[DeviceConfigurator.RegisterAuthentication] Unable to register authentication. " + Resources.ERROR_SETTING_LCS);
                }

                // Print w/o Authentication
                if (!SetPrintWithoutAuthentication())
                {
                    return ProcessFailure(Resources.ERROR_SETTING_PWA, "[DeviceConfigurator.RegisterAuthentication] Unable to register authentication. " + Resources.ERROR_SETTING_PWA);
                }

                // Uploading web content
                result = UploadWebContents(authenticationBrowserApplicationInfo.ID, authenticationBrowserApplicationInfo.Browser.FolderID, options.AppConfig.IndexDotHtmlPathModified);
                // The upload source is the modified index.html path from the auth options. A
                // missing file and a failed upload both fail here, and the upload's message goes
                // into the log.
                if (!result.Success)
                {
                    return ProcessFailure(Resources.ERROR_INDEX_DOT_HTML_NOT_FOUND, "[DeviceConfigurator.RegisterAuthentication] Unable to register authentication. " + result.Message);
                }

                // The admin session ends here, before the authentication mode is changed. The
                // ProcessFailure calls after this logout pass false, so no second logout is tried.
                if (!AdminLogout().Success)
                {
                    _logger.Deployment.LogError(Vendor.Konica, "[DeviceConfigurator.RegisterAuthentication] Failed to logout after uploading web content.");

                    return ProcessFailure(Resources.ERROR_FAILED_TO_LOGOUT, "[DeviceConfigurator.RegisterAuthentication] Unable to register authentication. " + result.Message);
                }

                // A null EnableOpenApiAuth counts as false, so registration then asks for relay
                // authentication to be off.
                bool enableOpenApiAuth = options.RegistrationSettings.EnableOpenApiAuth.HasValue && options.RegistrationSettings.EnableOpenApiAuth.Value;

                // SetAuthenticationMode sends nothing when the device already has the wanted
                // state, and reports success.
                if (!SetAuthenticationMode(enableOpenApiAuth).Success)
                {
                    _logger.Deployment.LogError(Vendor.Konica, "[DeviceConfigurator.RegisterAuthentication] " + result.Message);

                    return ProcessFailure(Resources.ERROR_CANT_GET_SSL,
                                          "[DeviceConfigurator.RegisterAuthentication] Unable to register authentication. " + Resources.ERROR_FAILED_TO_ENABLE_OPEN_API_AUTH,
                                          false);
                }

                // The remaining settings skip themselves and return true when their option is off
                // or the setup version does not match, so registration continues past them.
                if (!SetFunctionLimitsForPublicUser(applicationNo))
                {
                    return ProcessFailure(Resources.ERROR_SETTING_FUNCTION_LIMS, "[DeviceConfigurator.RegisterAuthentication] Unable to register authentication. " + Resources.ERROR_SETTING_FUNCTION_LIMS, false);
                }

                if (!SetCacheFunction())
                {
                    return ProcessFailure(Resources.ERROR_SETTING_CACHE_FUNTION_SETTINGS, "[DeviceConfigurator.RegisterAuthentication] Unable to register authentication. " + Resources.ERROR_SETTING_CACHE_FUNTION_SETTINGS, false);
                }

                if (!SetServerDownCountLimitSetting())
                {
                    return ProcessFailure(Resources.ERROR_SETTING_SERVER_DOWN_COUNT_LIMIT, "[DeviceConfigurator.RegisterAuthentication] Unable to register authentication. " + Resources.ERROR_SETTING_SERVER_DOWN_COUNT_LIMIT, false);
                }

                result.Success = true;
            }
            catch (Exception ex)
            {
                // An exception from any step triggers AdminLogout. At this point result may still
                // hold an earlier step's result, and CheckforSslError adds text only when its
                // Message is empty.
                AdminLogout();

                result.Success = false;
                result = CheckforSslError(result, ex);
                result.Exception = ex;

                _logger.Deployment.LogError(Vendor.Konica, ex, "Exception caught in [DeviceConfigurator.RegisterAuthentication] " + _device.IpAddress);
            }

            return result;
        }

        /// <summary>
        /// Method to disable auth apps
        /// </summary>           
        /// <returns></returns>
        public GenericResult DisableAuthentication()
        {
            AuthBrowserProvisioningOptions options = OptionsProvider.AuthBrowserProvisioningOptions;
            GenericResult result = new GenericResult();

            try
            {
                // Reads the auth browser function version from the device and stores it on the
                // device record before anything else is changed.
                var fVersion = DeviceInfoProvider.GetAuthBrowserFunctionVersion();
                DeviceInfoProvider.Device.AuthBrowserFunctionVersion = fVersion;
                // Switches the options to the environment's client certificate path. Unlike the
                // flags below, this assignment is not restored afterwards.
                options.AppConfig.ClientCertificatePath = Environment.ClientCertificateFilePath;
        
                // The four registration flags are saved, forced to false for the call and put back
                // afterwards, so a later registration that reads the same options still sees the
                // configured values.
                var enableOpenApiAuthOriginal = options.RegistrationSettings.EnableOpenApiAuth;
                var enableBoxAdminOriginal = options.RegistrationSettings.EnableBoxAdmin;
                var enablePublicUserOriginal = options.RegistrationSettings.EnablePublicUser;
                var enablePublicUserLoggedOnByDefaultOriginal = options.RegistrationSettings.EnablePublicUserLoggedOnByDefault;

                options.RegistrationSettings.EnableOpenApiAuth = false;
                options.RegistrationSettings.EnableBoxAdmin = false;
                options.RegistrationSettings.EnablePublicUser = false;
                options.RegistrationSettings.EnablePublicUserLoggedOnByDefault = false;

                // Disabling goes through the same status check as registration, so a device that
                // is already Off gets no request. The result is returned as it is.
                result = SetAuthenticationMode(false);

                // The flags are restored before returning, so the forced false values do not stay
                // in the options object.
                options.RegistrationSettings.EnableOpenApiAuth = enableOpenApiAuthOriginal;
                options.RegistrationSettings.EnableBoxAdmin = enableBoxAdminOriginal;
                options.RegistrationSettings.EnablePublicUser = enablePublicUserOriginal;
                options.RegistrationSettings.EnablePublicUserLoggedOnByDefault = enablePublicUserLoggedOnByDefaultOriginal;

                return result;
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Exception = ex;

                _logger.Deployment.LogError(Vendor.Konica, ex, "Exception caught in [DeviceConfigurator.DisableAuthentcation] " + _device.IpAddress);
            }

            return result;
        }

        /// <summary>
        /// Delete the Minolta with application 
        /// </summary>
        /// <param name="authenticationBrowserApplicationInfo">The authentication application</param>
        /// <returns></returns>
        public GenericResult DeleteAuthentication(Factory.AuthenticationBrowserApplicationInfo authenticationBrowserApplicationInfo)
        {
            AuthBrowserProvisioningOptions options = OptionsProvider.AuthBrowserProvisioningOptions;

            GenericResult result = new GenericResult();

            try
            {
                // Uses the same type filter as DeleteAnyAuthApps, but an auth app whose name
                // differs from the given app is refused unless the environment allows removing
                // existing auth apps.
                if (DeviceInfoProvider.GetInstalledApps(true, out var apps).Success && apps.Count > 0)
                {

                    int akm = (int)CommonFactory.ApplicationType.AuthRelayApplicationBrowser;
                    int authRelayApplicationType = (int)CommonFactory.ApplicationType.AuthRelayApplicationSequence;

                    foreach (SetupLibrary.IF.ApplicationInfoNS.ApplicationInfo app in apps)
                    {
                        if ((app.FunctionVersion.ApplicationType == akm.ToString("D"))
                            || (app.FunctionVersion.ApplicationType == authRelayApplicationType.ToString("D")))
                        {
                            // The refusal returns at once, and auth apps earlier in the list that
                            // passed the check are already deleted. For example, with the list
                            // [given app, foreign app] and removal disallowed, the first app is
                            // deleted and then the call fails.
                            if (!app.Name.Equals(authenticationBrowserApplicationInfo.Name) && !Environment.RemoveExistingAuthApps)
                            {
                                result.Success = false;
                                result.Message = Resources.ERROR_FAILED_TO_DELETE_AUTH_APP + OptionsProvider.AuthBrowserProvisioningOptions.AppConfig.Name;

                                return result;
                            }

                            // Same failure test as in DeleteAnyAuthApps: only a null return
                            // together with error text stops the loop.
                            if (DeleteApplication(app.No, out var appDeleteError) == null && appDeleteError != string.Empty)
                            {
                                result.Success = false;
                                result.Message = Resources.ERROR_FAILED_TO_DELETE_AUTH_APP + OptionsProvider.AuthBrowserProvisioningOptions.AppConfig.Name + appDeleteError;

                                return result;
                            }
                        }
                    }
                }

                result.Success = true;
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Exception = ex;
                result = CheckforSslError(result, ex);

                _logger.Deployment.LogError(Vendor.Konica, ex, "Exception caught in [DeviceConfigurator.DeleteAuthentication] " + _device.IpAddress);
            }

            return result;
        }

        /// <summary>
        /// Register the Minolta with general application 
        /// </summary>
        /// <param name="generalApplicationInfo">Intance of generalBrowserApplicationInfo </param>
        /// <param name="themeName">specific icons for themes</param>
        /// <returns></returns>
        public GenericResult RegisterPullPrint(Factory.GeneralBrowserApplicationInfo generalApplicationInfo, string themeName)
        {
            // Uses the pull-print options for the version split, icon files and web content path.
            // SetApplication and the icon helpers still read the certificate and version settings
            // from the auth options.
            PullPrintProvisioningOptions options = PullPrintOptionsProvider.PullPrintProvisioningOptions;
            GenericResult result = new GenericResult();

            try
            {
                
                // A failed login passes false to ProcessFailure, so no logout is attempted. Later
                // failures before the explicit logout use the default and log out.
                result = AdminLogin();
                if (!result.Success)
                {
                    return ProcessFailure(Resources.ERROR_UNABLE_TO_ADMIN_LOGIN, "[DeviceConfigurator.RegisterPullPrint] Unable to RegisterPullPrint. " + Resources.ERROR_UNABLE_TO_ADMIN_LOGIN, false);
                }

                result = GetSolutionKeyContent(out string solutionKey);
                if (!result.Success)
                {
                    return ProcessFailure(Resources.ERROR_UNABLE_TO_GET_SOLUTION_KEY, "[DeviceConfigurator.RegisterPullPrint] " + Resources.ERROR_UNABLE_TO_GET_SOLUTION_KEY);
                }

                int applicationNo;
                string errorInfo = string.Empty;
                string remainingContentAreaSize = string.Empty;

                // Same version split as in RegisterAuthentication, but decided by the pull-print
                // options' setup version.
                if ((options.AppConfig.SetupFunctionVersionMajor >= 4 && options.AppConfig.SetupFunctionVersionMinor >= 8)
                    || options.AppConfig.SetupFunctionVersionMajor >= 5)
                {
                    applicationNo = SetApplication(generalApplicationInfo, solutionKey, true, out errorInfo, out remainingContentAreaSize);
                }
                else
                {
                    applicationNo = SetApplication(generalApplicationInfo, solutionKey, true, out errorInfo);
                }

                if (applicationNo == 0 || !string.IsNullOrEmpty(errorInfo))
                {
                    // Assigning inside the return keeps the local result equal to the returned
                    // value, and the finally block reads that local.
                    return result = ProcessFailure(Resources.ERROR_UNABLE_TO_REGISTER_PULL_PRINT, "[DeviceConfigurator.RegisterPullPrint] Unable to register pull print. " + errorInfo);
                }

                string iconFile = string.Empty;


                // set application button icon
                Factory.SetApplicationLogoIconRequest iconRequest = new Factory.SetApplicationLogoIconRequest();
                // The logo icon is sent for the newly assigned application number and the app's
                // ID.
                iconRequest.ApplicationID = generalApplicationInfo.ID;
                iconRequest.IconType = Factory.IconType.LogoIcon;
                iconRequest.ApplicationNo = applicationNo;

                // The theme match ignores case through ToLower, and any other theme, empty
                // included, gets the BeaconIcon file. A null theme name throws here, and the
                // exception lands in the catch.
                if (themeName.ToLower() == evritroCloudTheme)
                {
                    iconFile = AppDataLocator.GetFile(Vendor.Konica, options.IconSettings.EvritroCloudIcon);
                }
                else
                {
                    iconFile = AppDataLocator.GetFile(Vendor.Konica, options.IconSettings.BeaconIcon);
                }

                // With RegisterIcons off, SetLogoIcon returns true without sending anything, so
                // this step cannot fail in that configuration.
                if (!SetLogoIcon(iconRequest, iconFile))
                {
                    return result = ProcessFailure(Resources.ERROR_LOADING_APP_ICON, "[DeviceConfigurator.RegisterPullPrint] " + result.Message + ". " + errorInfo);
                }

                // AreMultipleApplicationInstalled is true as soon as any installed app has a name
                // other than the two it lists. So the list icon is set only when the device holds
                // nothing beyond those apps, and a list-icon failure is only logged.
                if (!AreMultipleApplicationInstalled())
                {
                    Factory.SetApplicationListIconRequest listIconRequest = new Factory.SetApplicationListIconRequest();
                    listIconRequest.ApplicationID = generalApplicationInfo.ID;
                    listIconRequest.IconType = Factory.IconType.ListIcon;
                    listIconRequest.ApplicationNo = applicationNo;

                    if (!SetListIcon(listIconRequest, iconFile))
                    {
                        _logger.Deployment.LogVerbose(Vendor.Konica, "[DeviceConfigurator.RegisterPullPrint] error occurred during SetApplicationListIconRequest. Error message: " + result.Message + ".");
                    }
                }

                // Uploading web content
                result = UploadWebContents(generalApplicationInfo.ID, generalApplicationInfo.Browser.FolderID, options.AppConfig.IndexDotHtmlPathModified);
                // A missing web content file and a failed upload both end registration here, with
                // a logout through ProcessFailure's default.
                if (!result.Success)
                {
                    return ProcessFailure(Resources.ERROR_INDEX_DOT_HTML_NOT_FOUND, "[DeviceConfigurator.RegisterPullPrint] Unable to register pullprint. " + result.Message);
                }

                // If the logout after the upload fails, ProcessFailure is called with its default,
                // which tries to log out once more.
                if (!AdminLogout().Success)
                {
                    _logger.Deployment.LogError(Vendor.Konica, "[DeviceConfigurator.RegisterAuthentication] Failed to logout after uploading web content.");
                    return result = ProcessFailure(Resources.ERROR_FAILED_TO_LOGOUT, "[DeviceConfigurator.RegisterPullPrint] Unable to register pullprint. " + result.Message);
                }

                result.Success = true;
            }
            catch (Exception ex)
            {
                // Any exception logs out and sets Exception before CheckforSslError, which adds
                // text only when Message is still empty.
                AdminLogout();

                result.Success = false;
                result.Exception = ex;
                result = CheckforSslError(result, ex);

                _logger.Deployment.LogError(Vendor.Konica, ex, "Exception caught in [DeviceConfigurator.RegisterPullPrint] " + _device.IpAddress);
            }
            finally
            {
                // The finally block runs on every exit, including the early returns above. Those
                // returns all leave a failed result in the local variable, so the button is
                // renamed only after a full success.
                if (result.Success)
                {
                    // The installed apps are queried again after registration. When exactly one
                    // app is present, its button takes the pull-print app name; otherwise the
                    // button is left as it is.
                    DeviceInfoProvider.GetInstalledApps(true, out var apps);
                    if (apps.Count == 1)
                    {
                        _logger.Deployment.Log(Vendor.Konica, "[DeviceConfigurator.RegisterPullPrint] Setting Application Button Name to " + generalApplicationInfo.Name);
                        // Uses the device record's address and password rather than
                        // DeviceInfoProvider.Device.
                        SetApplicationButtonName(_device.IpAddress, _device.Password, generalApplicationInfo.Name, false, "", "", "");
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns true at the first installed app whose name is neither Secure Print nor
        /// MpsAuthentication. It returns false when only those names are present, the list is empty
        /// or the query fails. Names are compared exactly, with case.
        /// </summary>
        private bool AreMultipleApplicationInstalled()
        {
            if (DeviceInfoProvider.GetInstalledApps(true, out var apps).Success && apps.Count > 0)
            {
                foreach (SetupLibrary.IF.ApplicationInfoNS.ApplicationInfo app in apps)
                {
                    if (!app.Name.Equals("Secure Print") && !app.Name.Equals("MpsAuthentication"))
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the number of the first installed app named exactly Secure Print, or 0 when
        /// there is none or the query fails. UnRegisterIcon treats 0 as failure.
        /// </summary>
        private int GetSecurePrintApplicationNumber()
        {
            int applicationNumber = 0;
            if (DeviceInfoProvider.GetInstalledApps(true, out var apps).Success && apps.Count > 0)
            {
                foreach (SetupLibrary.IF.ApplicationInfoNS.ApplicationInfo app in apps)
                {
                    if (app.Name.Equals("Secure Print"))
                    {
                        applicationNumber = app.No;
                        break;
                    }
                }
            }
            return applicationNumber;
        }

        /// <summary>
        /// Delete the Minolta with general application 
        /// </summary>
        /// <param name="generalApplicationInfo">The general application</param>
        /// <returns></returns>
        public GenericResult DeletePullPrint(Factory.GeneralBrowserApplicationInfo generalApplicationInfo)
        {
            PullPrintProvisioningOptions options = PullPrintOptionsProvider.PullPrintProvisioningOptions;

            GenericResult result = new GenericResult();

            try
            {
                // Deletes every installed app whose name equals the pull-print app's name. The &&
                // short-circuits, so DeleteApplication runs only for matching names.
                if (DeviceInfoProvider.GetInstalledApps(true, out var apps).Success && apps.Count > 0)
                {
                    // Iterate the returned applications and delete it if its the identified general Pull Print app
                    foreach (SetupLibrary.IF.ApplicationInfoNS.ApplicationInfo app in apps)
                    {
                        // Stops at the first deletion that returns null with error text. The same
                        // message is used both for the result and for the log, and
                        // ProcessFailure's default logs out.
                        if (app.Name.Equals(generalApplicationInfo.Name) && DeleteApplication(app.No, out var appDeleteError) == null && appDeleteError != string.Empty)
                        {
                            var failureMessage = Resources.ERROR_FAILED_TO_DELETE_PULL_PRINT + PullPrintOptionsProvider.PullPrintProvisioningOptions.AppConfig.Name + appDeleteError;

                            return ProcessFailure(failureMessage, failureMessage);
                        }
                    }
                }

                result.Success = true;
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Exception = ex;
                result = CheckforSslError(result, ex);

                _logger.Deployment.LogError(Vendor.Konica, ex, "Exception caught in [DeviceConfigurator.DeletePullPrint] " + _device.IpAddress);
            }
            finally
            {
                // After success, the app button is renamed to APP whatever else remains installed.
                // The result of that rename is discarded and does not affect the returned result.
                if (result.Success)
                {
                    _logger.Deployment.Log(Vendor.Konica, "[DeviceConfigurator.DeletePullPrint] Setting Application Button Name to App");
                    SetApplicationButtonName(_device.IpAddress, _device.Password, "APP", false, "", "", "");
                }
            }
            return result;
        }

        /// <summary>
        /// Un-Register the Minolta  icon for pull print
        /// </summary>
        /// <param name="generalApplicationInfo">Intance of generalBrowserApplicationInfo </param>
        /// <returns></returns>
        public GenericResult UnRegisterIcon(Factory.GeneralBrowserApplicationInfo generalApplicationInfo)
        {
            GenericResult result = new GenericResult();

            // The solution key file must be readable before anything is sent; a missing key file
            // fails the call and logs out through ProcessFailure.
            result = GetSolutionKeyContent(out string solutionKey);
            if (!result.Success)
            {
                return ProcessFailure(Resources.ERROR_UNABLE_TO_GET_SOLUTION_KEY, "[DeviceConfigurator.UnRegisterIcon] " + Resources.ERROR_UNABLE_TO_GET_SOLUTION_KEY);
            }

            // The icon is removed from the app found by the name Secure Print, using its number.
            // The given app's ID is only placed on the request.
            int applicationNo = GetSecurePrintApplicationNumber();

            if (applicationNo == 0)
            {
                return ProcessFailure(Resources.ERROR_UNABLE_TO_REGISTER_PULL_PRINT, "[DeviceConfigurator.UnRegisterIcon] Unable to delete icon.");
            }

            Factory.DeleteIconRequest iconRequest = new Factory.DeleteIconRequest();
            iconRequest.ApplicationID = generalApplicationInfo.ID;
            iconRequest.IconType = Factory.IconType.ListIcon;
            iconRequest.ApplicationNo = applicationNo;

            // A failed delete is logged, but the call still returns success. With RegisterIcons
            // off, DeleteIcon sends nothing and returns true.
            if (!DeleteIcon(iconRequest))
            {
                _logger.Deployment.LogError(Vendor.Konica, "[DeviceConfigurator.UnRegisterIcon] error occurred during DeleteIconRequest. Error message: " + result.Message + ".");
            }

            result.Success = true;
            return result;
        }

        public GenericResult RemoveCertificates()
        {
            AuthBrowserProvisioningOptions options = OptionsProvider.AuthBrowserProvisioningOptions;
            GenericResult result = new GenericResult();

            try
            {
                // Success here reflects only whether an exception escaped. Device NACKs during the
                // delete are logged inside DeleteSecurePrintRootCertificate.
                DeleteSecurePrintRootCertificate(options.AppConfig);

                result.Success = true;
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Exception = ex;
                result = CheckforSslError(result, ex);

                _logger.Deployment.LogError(Vendor.Konica, ex, "Exception caught in [DeviceConfigurator.RemoveCertificates] " + _device.IpAddress);
            }

            return result;
        }

        /// <summary>
        /// Method to present a template
        /// </summary>           
        /// <returns></returns>
        public GenericResult MethodTemplate()
        {
            AuthBrowserProvisioningOptions options = OptionsProvider.AuthBrowserProvisioningOptions;
            GenericResult result = new GenericResult();

            try
            {


                result.Success = true;
            }

            catch (Exception ex)
            {
                result.Success = false;
                result.Exception = ex;

                _logger.Deployment.LogError(Vendor.Konica, ex, "Exception caught in [DeviceConfigurator.MethodTemplate] " + _device.IpAddress);
            }

            return result;
        }
        #endregion // public methods

        #region private methods
        /// <summary>
        /// Sets Message only when none was set yet and the exception's own message contains the
        /// SSL/TLS channel text; inner exceptions are not inspected. The same result object is
        /// changed and returned.
        /// </summary>
        private GenericResult CheckforSslError(GenericResult result, Exception ex)
        {
            if (string.IsNullOrEmpty(result.Message) && ex.Message.Contains("Could not create SSL/TLS secure channel"))
            {
                result.Message = "Certificate issues are preventing Secure Print uninstall from completing";
            }

            return result;
        }

        /// <summary>
        /// Applications the set.
        /// </summary>
        /// <param name="appSettingInfo">The application setting information.</param>
        /// <param name="solutionKey">The solution key.</param>
        /// <param name="isAutoNumbering">if set to <c>true</c> [is automatic numbering].</param>
        /// <param name="errorInfo">The error information.</param>
        /// <returns></returns>
        private int SetApplication(CommonFactory.ApplicationSettingInfo appSettingInfo, string solutionKey, bool isAutoNumbering, out string errorInfo, out string remainingContentAreaSize)
        {
            // Reads the certificate path and setup version from the auth options, even when the
            // pull-print app is being registered.
            AuthBrowserProvisioningOptions options = OptionsProvider.AuthBrowserProvisioningOptions;

            Factory.SetApplicationRequest
                request = new Factory.SetApplicationRequest();

            errorInfo = string.Empty;

            request.Application = appSettingInfo;
            // Both register methods pass true for AutoNumbering and read the application number
            // from the return value of Send.
            request.AutoNumbering = isAutoNumbering;

            remainingContentAreaSize = string.Empty;

            if (!string.IsNullOrEmpty(options.AppConfig.ClientCertificatePath))
            {
                request.ClientProtocol.CertificateFile = options.AppConfig.ClientCertificatePath;
            }

            if (options.AppConfig.SetupFunctionVersionMajor != 0)
            {
                // Unlike the login requests, this request also sets ApplicationType to
                // SetupApplication when a setup version is configured.
                request.ClientProtocol.FunctionVersion.ApplicationType = CommonFactory.ApplicationType.SetupApplication;
                request.ClientProtocol.FunctionVersion.Major = options.AppConfig.SetupFunctionVersionMajor;
                request.ClientProtocol.FunctionVersion.Minor = options.AppConfig.SetupFunctionVersionMinor;
            }

            // Returns the device's application number. remainingContentAreaSize is passed by ref
            // so that Send can fill it.
            int applicationNo = request.Send(_device.IpAddress, _device.Password, solutionKey, ref remainingContentAreaSize);

            if (request.HasNackError)
            {
                LogNackError(request.NackError, _device.IpAddress, "DeviceConfigurator.SetApplication");
            }

            // Zero is taken as failure, and errorInfo becomes the NACK code, a colon and the
            // description; code X with description Y gives "X: Y".
            if (applicationNo == 0)
            {
                errorInfo = request.NackError.ErrorCode + ": " + request.NackError.Description;
            }

            return applicationNo;
        }

        /// <summary>
        /// Applications the set.
        /// </summary>
        /// <param name="appSettingInfo">The application setting information.</param>
        /// <param name="solutionKey">The solution key.</param>
        /// <param name="isAutoNumbering">if set to <c>true</c> [is automatic numbering].</param>
        /// <param name="errorInfo">The error information.</param>
        /// <returns></returns>
        private int SetApplication(CommonFactory.ApplicationSettingInfo appSettingInfo, string solutionKey, bool isAutoNumbering, out string errorInfo)
        {
            AuthBrowserProvisioningOptions options = OptionsProvider.AuthBrowserProvisioningOptions;

            Factory.SetApplicationRequest
                request = new Factory.SetApplicationRequest();

            errorInfo = string.Empty;

            request.Application = appSettingInfo;
            request.AutoNumbering = isAutoNumbering;

            if (!string.IsNullOrEmpty(options.AppConfig.ClientCertificatePath))
            {
                request.ClientProtocol.CertificateFile = options.AppConfig.ClientCertificatePath;
            }

            if (options.AppConfig.SetupFunctionVersionMajor != 0)
            {
                request.ClientProtocol.FunctionVersion.ApplicationType = CommonFactory.ApplicationType.SetupApplication;
                request.ClientProtocol.FunctionVersion.Major = options.AppConfig.SetupFunctionVersionMajor;
                request.ClientProtocol.FunctionVersion.Minor = options.AppConfig.SetupFunctionVersionMinor;
            }

            // Same as the other overload, except that Send takes no remaining-size argument. It is
            // used for setup versions below 4.8 in major 4 and for majors below 4.
            int applicationNo = request.Send(_device.IpAddress, _device.Password, solutionKey);

            if (request.HasNackError)
            {
                LogNackError(request.NackError, _device.IpAddress, "DeviceConfigurator.SetApplication");
            }

            if (applicationNo == 0)
            {
                errorInfo = request.NackError.ErrorCode + ": " + request.NackError.Description;
            }

            return applicationNo;
        }

        /// <summary>
        /// Delete the application from Minolta
        /// </summary>
        /// <param name="appNo">The application number.</param>
        /// <param name="errorInfo">The error information.</param>
        /// <returns></returns>
        private string DeleteApplication(int appNo, out string errorInfo)
        {
            // Returns what the delete request returned. Only its null-or-empty state and the
            // filled errorInfo are used by the callers.
            AuthBrowserProvisioningOptions options = OptionsProvider.AuthBrowserProvisioningOptions;

            Factory.DeleteApplicationRequest
                request = new Factory.DeleteApplicationRequest();

            errorInfo = string.Empty;

            request.ApplicationNo = appNo;

            if (!string.IsNullOrEmpty(options.AppConfig.ClientCertificatePath))
            {
                request.ClientProtocol.CertificateFile = options.AppConfig.ClientCertificatePath;
            }

            if (options.AppConfig.SetupFunctionVersionMajor != 0)
            {
                request.ClientProtocol.FunctionVersion.Major = options.AppConfig.SetupFunctionVersionMajor;
                request.ClientProtocol.FunctionVersion.Minor = options.AppConfig.SetupFunctionVersionMinor;
            }

            string retVal = request.Send(_device.IpAddress, _device.Password);

            if (request.HasNackError)
            {
                LogNackError(request.NackError, _device.IpAddress, "DeviceConfigurator.DeleteApplication");
            }

            // A null or empty return fills errorInfo with the NACK code and description. Callers
            // treat only a null return with error text as failure.
            if (string.IsNullOrEmpty(retVal))
            {
                errorInfo = request.NackError.ErrorCode + ": " + request.NackError.Description;
            }

            return retVal;
        }

        /// <summary>
        /// Set the Minolta list icon for the application
        /// </summary>
        /// <param name="request">the request to make</param>
        /// <param name="filePath">the file path</param>
        /// <returns></returns>
        private bool SetListIcon(Factory.SetApplicationListIconRequest request, string filePath)
        {
            _logger.Deployment.LogVerbose(Vendor.Konica, "[DeviceConfigurator.SetListIcon] method called.");

            AuthBrowserProvisioningOptions options = OptionsProvider.AuthBrowserProvisioningOptions;

            // With RegisterIcons off in the auth options, the icon is not sent and true is
            // returned, so callers carry on as if it had been set.
            if (!options.ProvisioningOperations.RegisterIcons)
            {
                _logger.Deployment.Log(Vendor.Konica, "[DeviceConfigurator].[SetListIcon] Not setting icons because RegisterIcons is off.");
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

            // Address and password come from DeviceInfoProvider.Device, while the NACK log uses
            // the cached device's address.
            bool retVal = request.Send(this.DeviceInfoProvider.Device.IpAddress, this.DeviceInfoProvider.Device.Password, filePath);

            if (request.HasNackError)
            {
                LogNackError(request.NackError, _device.IpAddress, "DeviceConfigurator.SetListIcon");
            }

            return retVal;
        }

        /// <summary>
        /// Deletes the icon from application
        /// </summary>
        /// <param name="request">the request to make</param>
        /// <returns></returns>
        private bool DeleteIcon(Factory.DeleteIconRequest request)
        {
            _logger.Deployment.LogVerbose(Vendor.Konica, "[DeviceConfigurator.DeleteIcon] method called.");

            AuthBrowserProvisioningOptions options = OptionsProvider.AuthBrowserProvisioningOptions;

            // Gated by the same RegisterIcons flag as setting icons, so with it off no delete is
            // sent and true is returned.
            if (!options.ProvisioningOperations.RegisterIcons)
            {
                _logger.Deployment.Log(Vendor.Konica, "[DeviceConfigurator].[DeleteIcon] Not setting icons because RegisterIcons is off.");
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

            bool retVal = request.Send(this.DeviceInfoProvider.Device.IpAddress, this.DeviceInfoProvider.Device.Password);

            if (request.HasNackError)
            {
                LogNackError(request.NackError, _device.IpAddress, "DeviceConfigurator.DeleteIcon");
            }

            return retVal;
        }

        /// <summary>
        /// Set the Minolta logo icon for the application
        /// </summary>
        /// <param name="request">the request to make</param>
        /// <param name="filePath">the file path</param>
        /// <returns></returns>
        private bool SetLogoIcon(Factory.SetApplicationLogoIconRequest request, string filePath)
        {
            AuthBrowserProvisioningOptions options = OptionsProvider.AuthBrowserProvisioningOptions;

            // Same gate as SetListIcon: with RegisterIcons off, true is returned without a
            // request.
            if (!options.ProvisioningOperations.RegisterIcons)
            {
                _logger.Deployment.Log(Vendor.Konica, "[DeviceConfigurator].[SetLogoIcon] Not setting icons because RegisterIcons is off.");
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

            bool retVal = request.Send(this.DeviceInfoProvider.Device.IpAddress, this.DeviceInfoProvider.Device.Password, filePath);

            if (request.HasNackError)
            {
                LogNackError(request.NackError, _device.IpAddress, "DeviceConfigurator.SetLogoIcon");
            }

            return retVal;
        }

        /// <summary>
        /// Sets the open api certificate.
        /// </summary>
        /// <param name="appNo">The application no.</param>
        /// <param name="options">The options.</param>
        /// <returns></returns>
        private bool SetOpenApiCertificate(int appNo, ApplicationConfiguration options)
        {
            // Builds a ServerAndCa certificate request with an empty password. The setup version
            // and client certificate are copied only when the OpenAPI certificate file exists, and
            // a missing file is logged as an error.
            bool status = true;

            bool certificateExists = File.Exists(this.Environment.OpenApiCertificateFilePath);

            Factory.SetBrowserCertificateRequest
                browserCertficateRequest = new Factory.SetBrowserCertificateRequest
                                               {
                                                   Password = String.Empty,
                                                   CertificateType = Factory.CertificateType.ServerAndCa
                                               };



            if (certificateExists)
            {
                if (options.SetupFunctionVersionMajor != 0)
                {
                    browserCertficateRequest.ClientProtocol.FunctionVersion.Major = options.SetupFunctionVersionMajor;
                    browserCertficateRequest.ClientProtocol.FunctionVersion.Minor = options.SetupFunctionVersionMinor;
                }

                if (!string.IsNullOrEmpty(options.ClientCertificatePath))
                {
                    browserCertficateRequest.ClientProtocol.CertificateFile = options.ClientCertificatePath;
                }
            }

            if (!certificateExists)
            {
                _logger.Deployment.LogError(Vendor.Konica, "[DeviceConfigurator.RegisterAuthentication] Unable to register " + options.Name + " because the browser certificate is not available.");
            }

            // The certificate file is opened read-only with shared read access and streamed to the
            // device.
            using (FileStream serverCertificateFileStream = new FileStream(this.Environment.OpenApiCertificateFilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                long certificateId = browserCertficateRequest.Send(this.DeviceInfoProvider.Device.IpAddress,
                                                                   this.DeviceInfoProvider.Device.Password,
                                                                   serverCertificateFileStream);

                // A zero certificate ID or a NACK makes the result false. The NACK detail is
                // logged with a note that installing the certificate failed.
                if (certificateId == 0 || browserCertficateRequest.HasNackError)
                {
                    if (browserCertficateRequest.HasNackError)
                    {
                        LogNackError(browserCertficateRequest.NackError, _device.IpAddress, "DeviceConfigurator.SetOpenApiCertificate", "MFP > Device Failed to install certificate");
                    }

                    status = false;
                }

                _logger.Deployment.Log(Vendor.Konica, "[DeviceConfigurator].[SetOpenApiCertificate] Successfully sent the certificate");
            }

            return status;
        }

        /// <summary>
        /// Sets the secure print root certificate.
        /// </summary>
        /// <param name="options">The options.</param>
        /// <returns></returns>
        private bool SetSecurePrintRootCertificate(ApplicationConfiguration options)
        {
            // Starts as true, so with no matching certificate on disk nothing is sent and the step
            // succeeds.
            bool status = true;

            foreach (X509Certificate2 certificate in this._certificateProvider.GetCertificatesFromDisk())
            {
                // Only certificates whose subject contains CA_Certificate are pushed, one request
                // each, in the order GetCertificatesFromDisk returns them.
                if (certificate.SubjectName.Name.Contains(InitialCaCertificateName))
                {
                    _logger.Deployment.Log(Vendor.Konica, "[DeviceConfigurator.SetSecurePrintRootCertificate] Installing certificate " + certificate.Subject + " with thumbprint " + certificate.Thumbprint);

                    Factory.SetBrowserCertificateRequest setCertRequest = new Factory.SetBrowserCertificateRequest
                    {
                        Password = String.Empty,
                        CertificateType = Factory.CertificateType.ServerAndCa
                    };

                    // Export with X509ContentType.Cert gives the DER-encoded public certificate
                    // without any private key, which is then streamed from memory.
                    byte[] certificateBytes = certificate.Export(X509ContentType.Cert);

                    if (options.SetupFunctionVersionMajor != 0)
                    {
                        setCertRequest.ClientProtocol.FunctionVersion.Major = options.SetupFunctionVersionMajor;
                        setCertRequest.ClientProtocol.FunctionVersion.Minor = options.SetupFunctionVersionMinor;
                    }

                    using (var stream = new MemoryStream(certificateBytes))
                    {
                        // The first certificate that gets a zero ID or a NACK ends the loop with
                        // false. Certificates after it are not attempted, and those before it stay
                        // installed.
                        if (setCertRequest.Send(DeviceInfoProvider.Device.IpAddress, DeviceInfoProvider.Device.Password, stream) == 0 || setCertRequest.HasNackError)
                        {
                            if (setCertRequest.HasNackError)
                            {
                                LogNackError(setCertRequest.NackError, _device.IpAddress, "DeviceConfigurator.SetBrowserApplicationCertificate","MFP > Device Failed to install certificate");
                            }

                            status = false;

                            break;
                        }
                    }
                }
            }

            return status;
        }

        /// <summary>
        /// Gets the device certificates
        /// </summary>
        /// <param name="options">The options.</param>
        /// <returns>The list of all certificates on device</returns>
        private List<Factory.BrowserCertificate> GetDeviceCertificates(ApplicationConfiguration options)
        {
            // Fetches all ServerAndCa certificates the device holds. A NACK returns null, which
            // DeleteSecurePrintRootCertificate treats as nothing to delete, keeping status true.
            Factory.GetBrowserCertificateInfosRequest request = new Factory.GetBrowserCertificateInfosRequest
            {
                CertificateType = Factory.CertificateType.ServerAndCa
            };

            request.ClientProtocol.CertificateFile = options.ClientCertificatePath;

            if (options.SetupFunctionVersionMajor != 0)
            {
                request.ClientProtocol.FunctionVersion.Major = options.SetupFunctionVersionMajor;
                request.ClientProtocol.FunctionVersion.Minor = options.SetupFunctionVersionMinor;
            }

            Factory.BrowserCertificateCollection deviceCertificates = request.Send(this.DeviceInfoProvider.Device.IpAddress, this.DeviceInfoProvider.Device.Password);

            if (request.HasNackError)
            {
                LogNackError(request.NackError, _device.IpAddress, "DeviceConfigurator.DeleteSecurePrintRootCertificate", "Could not get certificate list from device");
                return null;
            }

            // The SDK collection is enumerated as BrowserCertificate items into a list so that it
            // can be searched with LINQ.
            return deviceCertificates.Cast<Factory.BrowserCertificate>().ToList();
        }

        /// <summary>
        /// Deletes the secure print root certificate.
        /// </summary>
        /// <param name="options">The options.</param>
        /// <returns></returns>
        private bool DeleteSecurePrintRootCertificate(ApplicationConfiguration options)
        {
            bool status = true;

            var deviceCertificates = GetDeviceCertificates(options);

            if (deviceCertificates != null)
            {
                foreach (X509Certificate2 certificate in this._certificateProvider.GetCertificatesFromDisk())
                {
                    // The subject is parsed by position: the first two characters are the
                    // attribute name, and the value runs from the fourth character up to the first
                    // comma. CN=CA_Certificate Root, O=Org gives prefix CN and name CA_Certificate
                    // Root. This parsing runs for every disk certificate, before the name filter.
                    var certificatePrefix = certificate.SubjectName.Name.Substring(0, 2);

                    var certName = certificate.SubjectName.Name.Remove(0, 3);

                    var test = certName.Split(',');
                    certName = test[0];

                    Factory.BrowserCertificate cert = null;

                    if (certificate.SubjectName.Name.Contains(InitialCaCertificateName))
                    {
                        // CN values are matched exactly against a device certificate's common
                        // name, and OU values against its organizational unit. Any other prefix
                        // leaves cert null.
                        if (certificatePrefix == "CN")
                        {
                            cert = deviceCertificates.FirstOrDefault(c => c.SubjectDN.CommonName == certName);
                        }
                        else if (certificatePrefix == "OU")
                        {
                            cert = deviceCertificates.FirstOrDefault(c => c.SubjectDN.OrganizationalUnit == certName);
                        }

                        // A certificate that is not on the device ends the whole loop, not just
                        // this iteration, and status stays true.
                        if (cert == null)
                        {
                            _logger.Deployment.Log(Vendor.Konica, "[DeviceConfigurator.DeleteSecurePrintRootCertificate] Certificate " + certificate.Subject + " not found on device " + this.DeviceInfoProvider.Device.IpAddress);
                            break;
                        }

                        // Convert.ToUInt32 turns the device's certificate ID into the unsigned ID
                        // that the delete request takes.
                        Factory.DeleteBrowserCertificateRequest deleteBrowserCertificaterequest = new Factory.DeleteBrowserCertificateRequest
                        {
                            CertificateID = Convert.ToUInt32(cert.CertificateID)
                        };

                        if (options.SetupFunctionVersionMajor != 0)
                        {
                            deleteBrowserCertificaterequest.ClientProtocol.FunctionVersion.Major = options.SetupFunctionVersionMajor;
                            deleteBrowserCertificaterequest.ClientProtocol.FunctionVersion.Minor = options.SetupFunctionVersionMinor;
                        }

                        _logger.Deployment.Log(Vendor.Konica, "[DeviceConfigurator.DeleteSecurePrintRootCertificate] Removing certificate " + certificate.Subject + " from device " + this.DeviceInfoProvider.Device.IpAddress);

                        deleteBrowserCertificaterequest.Send(this.DeviceInfoProvider.Device.IpAddress, this.DeviceInfoProvider.Device.Password);

                        // A NACK on a delete sets status to false and stops the loop. Certificates
                        // removed before it stay removed.
                        if (deleteBrowserCertificaterequest.HasNackError)
                        {
                            status = false;
                            LogNackError(deleteBrowserCertificaterequest.NackError, _device.IpAddress, "DeviceConfigurator.DeleteSecurePrintRootCertificate", "[DeviceConfigurator.DeleteSecurePrintRootCertificate] Error removing certificates " + certificate.Subject + " with thumbprint " + certificate.Thumbprint);

                            break;
                        }
                    }
                }
            }

            return status;
        }

        /// <summary>
        /// Sets the account map settings.
        /// </summary>
        /// <param name="appNo">The application no.</param>
        /// <returns>true, if successful, false otherwise</returns>
        private bool SetAccountMapSettings(int appNo)
        {
            AuthBrowserProvisioningOptions options = OptionsProvider.AuthBrowserProvisioningOptions;

            // With SetAccountMap off, this returns true without building or sending anything.
            if (!options.ProvisioningOperations.SetAccountMap)
            {
                _logger.Deployment.Log(Vendor.Konica, "[DeviceConfigurator].[SetAccountMapSettings] Not SetAccountMapSettings because SetAccountMap is off.");
                return true;
            }

            // Builds the charge configuration tied to the configured app ID and the number
            // SetApplication returned. It uses the currency from the account-map options, fixed
            // unit and scan-form values, three document sizes, and one special address each for
            // print and scan.
            SetupLibrary.IF.ReqSetAccountMapConfigurationNS.ReqSetAccountMapConfiguration
                reqSetAccountMapConfiguration = new SetupLibrary.IF.ReqSetAccountMapConfigurationNS.ReqSetAccountMapConfiguration
                                                    {
                                                        ApplicationRegistration = new SetupLibrary.IF.ReqSetAccountMapConfigurationNS.ApplicationRegistration
                                                                                      {
                                                                                          ID = options.AppConfig.Id,
                                                                                          No = Convert.ToString(appNo)
                                                                                      },
                                                        CurrencyUnit = options.AccountMap.Currency,
                                                        UnitSize = "2",
                                                        ScanAccountForm = "2",
                                                        DocumentSizeList = new SetupLibrary.IF.Common.DocumentSizeListNS.DocumentSizeList()
                                                    };

            SetupLibrary.IF.Common.DocumentSizeListNS.DocumentSize
                docSizeA4 = new SetupLibrary.IF.Common.DocumentSizeListNS.DocumentSize("210");
            SetupLibrary.IF.Common.DocumentSizeListNS.DocumentSize
                docSizeA3 = new SetupLibrary.IF.Common.DocumentSizeListNS.DocumentSize("297");
            SetupLibrary.IF.Common.DocumentSizeListNS.DocumentSize
                docSizeA2 = new SetupLibrary.IF.Common.DocumentSizeListNS.DocumentSize("420");

            reqSetAccountMapConfiguration.DocumentSizeList.Add(docSizeA4);
            reqSetAccountMapConfiguration.DocumentSizeList.Add(docSizeA3);
            reqSetAccountMapConfiguration.DocumentSizeList.Add(docSizeA2);

            reqSetAccountMapConfiguration.Configuration = new SetupLibrary.IF.Common.AccountMapConfigurationNS.AccountMapConfiguration
            {
                PrintConfiguration = new SetupLibrary.IF.Common.AccountMapConfigurationNS.PrintConfiguration
                {
                    SpecialAddressList = new SetupLibrary.IF.Common.SpecialAddressListNS.SpecialAddressList()
                }
            };

            SetupLibrary.IF.Common.SpecialAddressListNS.SpecialAddress sAddress = new SetupLibrary.IF.Common.SpecialAddressListNS.SpecialAddress
            {
                ID = "1",
                Address = "test"
            };

            reqSetAccountMapConfiguration.Configuration.PrintConfiguration.SpecialAddressList.Add(sAddress);

            reqSetAccountMapConfiguration.Configuration.ScanConfiguration = new SetupLibrary.IF.Common.AccountMapConfigurationNS.ScanConfiguration
            {
                SpecialAddressList = new SetupLibrary.IF.Common.SpecialAddressListNS.SpecialAddressList()
            };

            SetupLibrary.IF.Common.SpecialAddressListNS.SpecialAddress devAddress = new SetupLibrary.IF.Common.SpecialAddressListNS.SpecialAddress
            {
                ID = "1",
                Address = "test"
            };

            reqSetAccountMapConfiguration.Configuration.ScanConfiguration.SpecialAddressList.Add(devAddress);

            Factory.SetChargeConfigurationSettingRequest
                request = new Factory.SetChargeConfigurationSettingRequest();

            if (!string.IsNullOrEmpty(options.AppConfig.ClientCertificatePath))
            {
                request.ClientProtocol.CertificateFile = options.AppConfig.ClientCertificatePath;
            }

            request.Parse(reqSetAccountMapConfiguration);

            if (options.AppConfig.SetupFunctionVersionMajor != 0)
            {
                request.ClientProtocol.FunctionVersion.ApplicationType = CommonFactory.ApplicationType.SetupApplication;
                request.ClientProtocol.FunctionVersion.Major = options.AppConfig.SetupFunctionVersionMajor;
                request.ClientProtocol.FunctionVersion.Minor = options.AppConfig.SetupFunctionVersionMinor;
            }

            // Only the send is guarded. An exception is logged and becomes false, and a NACK is
            // logged while the boolean from Send decides the outcome.
            try
            {
                bool status = request.Send(this.DeviceInfoProvider.Device.IpAddress, this.DeviceInfoProvider.Device.Password);

                if (request.HasNackError)
                {
                    LogNackError(request.NackError, _device.IpAddress, "DeviceConfigurator.SetAccountMapSettings");
                }

                return status;
            }
            catch (Exception ex)
            {
                _logger.Deployment.LogError(Vendor.Konica, ex, "Exception caught in [DeviceConfigurator].[SetAccountMapSettings]");
                return false;
            }
        }

        /// <summary>
        /// Sets the account map settings for special user accounts.
        /// </summary>
        /// <param name="appNo">The application no.</param>
        private bool SetAccountMapSettingsForSpecialUserAccounts(int appNo)
        {
            AuthBrowserProvisioningOptions options = OptionsProvider.AuthBrowserProvisioningOptions;

            // With this operation off, no public-user or box-admin charge settings are sent, and
            // true is returned.
            if (!options.ProvisioningOperations.SetAccountMapSettingsForSpecialUserAccount)
            {
                _logger.Deployment.Log(Vendor.Konica, "[DeviceConfigurator].[SetAccountMapSettingsForSpecialUserAccounts] Not SetAccountMapSettingsForSpecialUserAccounts because SetAccountMapSettingsForSpecialUserAccounts is off.");
                return true;
            }

            // Number of Box Used Manager Console Default setting(okay)
            AuthFactory.ChargeSettingInfo chargeSettingInfo = new AuthFactory.ChargeSettingInfo
            {
                Copy = { Enabled = options.AccountMap.CopyEnabled },
                Print = { Enabled = options.AccountMap.PrintEnabled },
                Scan = { Enabled = options.AccountMap.ScanEnabled },
                FaxLine1 = { Enabled = options.AccountMap.FaxLine1Enabled },
                FaxLine2 = { Enabled = options.AccountMap.FaxLine2Enabled },
                FaxLine3 = { Enabled = options.AccountMap.FaxLine3Enabled },
                FaxLine4 = { Enabled = options.AccountMap.FaxLine4Enabled }
            };

            // The enable flags come from the options. All other charge values copied below, such
            // as finish-up, document and fax values, are the ones the new SDK object was
            // constructed with, and they are copied field by field into the setup-side account
            // map.
            SetupLibrary.IF.AccountMapSettingNS.AccountMapSetting
                accountMapSetting = new SetupLibrary.IF.AccountMapSettingNS.AccountMapSetting
                {
                    ApplicationID = options.AppConfig.Id,
                    ApplicationNo = appNo,
                    CopyMap = { Enable = options.AccountMap.CopyEnabled },
                    PrintMap = { Enable = options.AccountMap.PrintEnabled },
                    ScanMap = { Enable = options.AccountMap.ScanEnabled },
                    FaxLine1Map = { Enable = options.AccountMap.FaxLine1Enabled },
                    FaxLine2Map = { Enable = options.AccountMap.FaxLine2Enabled }
                };

            if ((options.AppConfig.FunctionVersionMajor == 4) && (options.AppConfig.FunctionVersionMinor >= 2))
            {
                accountMapSetting.FaxLine3Map.Enable = options.AccountMap.FaxLine3Enabled;
                accountMapSetting.FaxLine4Map.Enable = options.AccountMap.FaxLine4Enabled;
            }

            accountMapSetting.CopyMap.FinishUp.BookletFold = chargeSettingInfo.Copy.FinishUp.BookletFold;
            accountMapSetting.CopyMap.FinishUp.OtherFold = chargeSettingInfo.Copy.FinishUp.OtherFold;
            accountMapSetting.CopyMap.FinishUp.OnePointStaple = chargeSettingInfo.Copy.FinishUp.OnePointStaple;
            accountMapSetting.CopyMap.FinishUp.MultiPointStaple = chargeSettingInfo.Copy.FinishUp.MultiPointStaple;
            accountMapSetting.CopyMap.FinishUp.Punch = chargeSettingInfo.Copy.FinishUp.Punch;

            foreach (AuthFactory.ChargeSettings.DocumentChargeSetting docChargeSetting in chargeSettingInfo.Copy.Documents)
            {
                SetupLibrary.IF.AccountMapSettingNS.DocumentCreditSetting copyDocumentCreditSetting = new SetupLibrary.IF.AccountMapSettingNS.DocumentCreditSetting
                {
                    ID = docChargeSetting.ID
                };

                copyDocumentCreditSetting.ColorTypeCredit.Black.Simplex = docChargeSetting.Color.Black.Simplex;
                copyDocumentCreditSetting.ColorTypeCredit.Black.Duplex = docChargeSetting.Color.Black.Duplex;
                copyDocumentCreditSetting.ColorTypeCredit.FullColor.Simplex = docChargeSetting.Color.FullColor.Simplex;
                copyDocumentCreditSetting.ColorTypeCredit.FullColor.Duplex = docChargeSetting.Color.FullColor.Duplex;
                copyDocumentCreditSetting.ColorTypeCredit.MonoColor.Simplex = docChargeSetting.Color.MonoColor.Simplex;
                copyDocumentCreditSetting.ColorTypeCredit.MonoColor.Duplex = docChargeSetting.Color.MonoColor.Duplex;
                copyDocumentCreditSetting.ColorTypeCredit.NoImage.Simplex = docChargeSetting.Color.NoImage.Simplex;
                copyDocumentCreditSetting.ColorTypeCredit.NoImage.Duplex = docChargeSetting.Color.NoImage.Duplex;

                foreach (CommonFactory.PaperType paperType in docChargeSetting.Papers)
                {
                    // Paper types are converted by enum name with Enum.Parse, so each name must
                    // exist in the setup library's PaperType enum. A missing name throws
                    // ArgumentException, which is not caught here and reaches the caller's catch.
                    SetupLibrary.IF.AccountMapSettingNS.PaperType paperCreditType = (SetupLibrary.IF.AccountMapSettingNS.PaperType)Enum.Parse(typeof(SetupLibrary.IF.AccountMapSettingNS.PaperType), paperType.ToString());

                    copyDocumentCreditSetting.MediaInfos.Add(paperCreditType);
                }

                accountMapSetting.CopyMap.DocumentCredits.Add(copyDocumentCreditSetting);
            }

            // Print reuses the copy map's document credits and finish-up settings instead of
            // building its own.
            accountMapSetting.PrintMap.DocumentCredits = accountMapSetting.CopyMap.DocumentCredits;
            accountMapSetting.PrintMap.FinishUp = accountMapSetting.CopyMap.FinishUp;

            // Scan gets a new collection, filled from the scan charge documents below.
            accountMapSetting.ScanMap.DocumentCredits = new SetupLibrary.IF.AccountMapSettingNS.ScanDocumentCreditCollection();

            foreach (AuthFactory.ChargeSettings.ScanDocumentChargeSetting scanDocChargeSetting in chargeSettingInfo.Scan.Documents)
            {
                SetupLibrary.IF.AccountMapSettingNS.ScanDocumentCreditSetting scanDocumentCreditSetting = new SetupLibrary.IF.AccountMapSettingNS.ScanDocumentCreditSetting
                {
                    ID = scanDocChargeSetting.ID
                };

                scanDocumentCreditSetting.ColorTypeCredit.Black.NetWorkFax = scanDocChargeSetting.ColorType.Black.NetworkFax;
                scanDocumentCreditSetting.ColorTypeCredit.Black.Pull = scanDocChargeSetting.ColorType.Black.Pull;
                scanDocumentCreditSetting.ColorTypeCredit.Black.Push = scanDocChargeSetting.ColorType.Black.Push;
                scanDocumentCreditSetting.ColorTypeCredit.FullColor.NetWorkFax = scanDocChargeSetting.ColorType.FullColor.NetworkFax;
                scanDocumentCreditSetting.ColorTypeCredit.FullColor.Pull = scanDocChargeSetting.ColorType.FullColor.Pull;
                scanDocumentCreditSetting.ColorTypeCredit.FullColor.Push = scanDocChargeSetting.ColorType.FullColor.Push;
                scanDocumentCreditSetting.ColorTypeCredit.GrayScale.NetWorkFax = scanDocChargeSetting.ColorType.GrayScale.NetworkFax;
                scanDocumentCreditSetting.ColorTypeCredit.GrayScale.Pull = scanDocChargeSetting.ColorType.GrayScale.Pull;
                scanDocumentCreditSetting.ColorTypeCredit.GrayScale.Push = scanDocChargeSetting.ColorType.GrayScale.Push;

                accountMapSetting.ScanMap.DocumentCredits.Add(scanDocumentCreditSetting);
            }

            accountMapSetting.FaxLine1Map.Communication = chargeSettingInfo.FaxLine1.Communication;
            accountMapSetting.FaxLine1Map.Connect = chargeSettingInfo.FaxLine1.Connect;

            foreach (AuthFactory.ChargeSettings.FaxDocumentChargeSetting faxDocChargeSetting in chargeSettingInfo.FaxLine1.Documents)
            {
                SetupLibrary.IF.AccountMapSettingNS.FaxDocumentCreditSetting faxDocumentCreditSetting = new SetupLibrary.IF.AccountMapSettingNS.FaxDocumentCreditSetting
                {
                    Standard = faxDocChargeSetting.Standard,
                    Fine = faxDocChargeSetting.Fine,
                    SuperFine = faxDocChargeSetting.SuperFine,
                    UltraFine = faxDocChargeSetting.UltraFine
                };

                accountMapSetting.FaxLine1Map.DocumentCredits.Add(faxDocumentCreditSetting);
            }

            // All fax lines get line 1's credits and keep their own enable flags.
            accountMapSetting.FaxLine2Map.Communication = accountMapSetting.FaxLine1Map.Communication;
            accountMapSetting.FaxLine2Map.Connect = accountMapSetting.FaxLine1Map.Connect;
            foreach (SetupLibrary.IF.AccountMapSettingNS.FaxDocumentCreditSetting faxDoc in accountMapSetting.FaxLine1Map.DocumentCredits) accountMapSetting.FaxLine2Map.DocumentCredits.Add(faxDoc);

            if ((options.AppConfig.FunctionVersionMajor == 4) && (options.AppConfig.FunctionVersionMinor >= 2))
            {
                accountMapSetting.FaxLine3Map.Communication = accountMapSetting.FaxLine1Map.Communication;
                accountMapSetting.FaxLine3Map.Connect = accountMapSetting.FaxLine1Map.Connect;
                foreach (SetupLibrary.IF.AccountMapSettingNS.FaxDocumentCreditSetting faxDoc in accountMapSetting.FaxLine1Map.DocumentCredits) accountMapSetting.FaxLine3Map.DocumentCredits.Add(faxDoc);
                accountMapSetting.FaxLine4Map.Communication = accountMapSetting.FaxLine1Map.Communication;
                accountMapSetting.FaxLine4Map.Connect = accountMapSetting.FaxLine1Map.Connect;
                foreach (SetupLibrary.IF.AccountMapSettingNS.FaxDocumentCreditSetting faxDoc in accountMapSetting.FaxLine1Map.DocumentCredits) accountMapSetting.FaxLine4Map.DocumentCredits.Add(faxDoc);
            }

            // One special-address credit with ID 1 and a credit of 1.0 is added to both print and
            // scan, matching the single special address with ID 1 that SetAccountMapSettings sets
            // up.
            SetupLibrary.IF.AccountMapSettingNS.SpecialAddressCreditSetting
                specialAddressCreditSetting = new SetupLibrary.IF.AccountMapSettingNS.SpecialAddressCreditSetting
                {
                    ID = 1,
                    Credit = 1.0M
                };

            accountMapSetting.PrintMap.SpecialAddressCredits.Add(specialAddressCreditSetting);
            accountMapSetting.ScanMap.SpecialAddressCredits.Add(specialAddressCreditSetting);

            // The same setting is sent twice, first for the public user and then, after
            // SpecialUserType changes, for the box admin. ToReqSetAccountMap is called again, so
            // the second request carries the new type.
            accountMapSetting.SpecialUserType = SetupLibrary.SpecialUserType.Public;

            Factory.SetSpecialUserChargeSettingRequest
                request = new Factory.SetSpecialUserChargeSettingRequest();

            if (!string.IsNullOrEmpty(options.AppConfig.ClientCertificatePath))
            {
                request.ClientProtocol.CertificateFile = options.AppConfig.ClientCertificatePath;
            }

            request.Parse(accountMapSetting.ToReqSetAccountMap());

            if (options.AppConfig.SetupFunctionVersionMajor != 0)
            {
                request.ClientProtocol.FunctionVersion.ApplicationType = CommonFactory.ApplicationType.SetupApplication;
                request.ClientProtocol.FunctionVersion.Major = options.AppConfig.SetupFunctionVersionMajor;
                request.ClientProtocol.FunctionVersion.Minor = options.AppConfig.SetupFunctionVersionMinor;
            }

            bool resPublicUser = request.Send(this.DeviceInfoProvider.Device.IpAddress, this.DeviceInfoProvider.Device.Password);

            if (request.HasNackError)
            {
                LogNackError(request.NackError, _device.IpAddress, "DeviceConfigurator.SetAccountMapSettingsForSpecialUserAccounts");
            }

            // A public-user failure returns false before the box-admin request is sent.
            if (!resPublicUser)
            {
                _logger.Deployment.LogError(Vendor.Konica, "[DeviceConfigurator].[SetAccountMapSettingsForSpecialUserAccounts] Failed to set Account Map for Public/Admin");
                return false;
            }

            accountMapSetting.SpecialUserType = SetupLibrary.SpecialUserType.BoxAdmin;

            Factory.SetSpecialUserChargeSettingRequest
                request2 = new Factory.SetSpecialUserChargeSettingRequest();

            if (!string.IsNullOrEmpty(options.AppConfig.ClientCertificatePath))
            {
                request2.ClientProtocol.CertificateFile = options.AppConfig.ClientCertificatePath;
            }

            request2.Parse(accountMapSetting.ToReqSetAccountMap());

            if (options.AppConfig.SetupFunctionVersionMajor != 0)
            {
                request2.ClientProtocol.FunctionVersion.ApplicationType = CommonFactory.ApplicationType.SetupApplication;
                request2.ClientProtocol.FunctionVersion.Major = options.AppConfig.SetupFunctionVersionMajor;
                request2.ClientProtocol.FunctionVersion.Minor = options.AppConfig.SetupFunctionVersionMinor;
            }

            bool resBoxAdmin = request2.Send(this.DeviceInfoProvider.Device.IpAddress, this.DeviceInfoProvider.Device.Password);

            if (request2.HasNackError)
            {
                LogNackError(request2.NackError, _device.IpAddress, "DeviceConfigurator.SetAccountMapSettingsForSpecialUserAccounts");
            }

            if (!resBoxAdmin)
            {
                _logger.Deployment.LogError(Vendor.Konica, "[DeviceConfigurator].[SetAccountMapSettingsForSpecialUserAccounts] Failed to set Account Map for Box Admin");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sets Logout Confirmation Screen
        /// </summary>
        private bool SetLogoutConfirmationScreen()
        {
            AuthBrowserProvisioningOptions options = OptionsProvider.AuthBrowserProvisioningOptions;

            if (!options.ProvisioningOperations.SetLogoutConfirmationScreen)
            {
                _logger.Deployment.Log(Vendor.Konica, "[DeviceConfigurator].[SetLogoutConfirmationScreen] Not SetLogoutConfirmationScreen because SetLogoutConfirmationScreen is off.");
                return true;
            }

            // With no configured value, the device setting is left as it is and the step reports
            // success; otherwise the value is sent as it is.
            if (!options.RegistrationSettings.ShowLogoutConfirmationScreen.HasValue)
            {
                return true;
            }
            Factory.SetLogoutSettingRequest
                request = new Factory.SetLogoutSettingRequest
                              {
                                  LogoutSetting =
                                      {
                                          DisplayConfirmationScreen =
                                              options.RegistrationSettings.ShowLogoutConfirmationScreen.Value
                                      }
                              };

            if (!string.IsNullOrEmpty(options.AppConfig.ClientCertificatePath))
            {
                request.ClientProtocol.CertificateFile = options.AppConfig.ClientCertificatePath;
            }

            if (options.AppConfig.SetupFunctionVersionMajor != 0)
            {
                request.ClientProtocol.FunctionVersion.ApplicationType = CommonFactory.ApplicationType.SetupApplication;
                request.ClientProtocol.FunctionVersion.Major = options.AppConfig.SetupFunctionVersionMajor;
                request.ClientProtocol.FunctionVersion.Minor = options.AppConfig.SetupFunctionVersionMinor;
            }

            bool res = request.Send(this.DeviceInfoProvider.Device.IpAddress, this.DeviceInfoProvider.Device.Password);

            if (request.HasNackError)
            {
                LogNackError(request.NackError, _device.IpAddress, "DeviceConfigurator.SetLogoutConfirmationScreen");
            }

            if (!res)
            {
                _logger.Deployment.LogError(Vendor.Konica, "[DeviceConfigurator].[SetLogoutConfirmationScreen] Failed to setlogout confirmation screen.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sets Print Without Authentication
        /// </summary>
        private bool SetPrintWithoutAuthentication()
        {
            AuthBrowserProvisioningOptions options = OptionsProvider.AuthBrowserProvisioningOptions;

            if (!options.ProvisioningOperations.SetPrintWithoutAuthentication)
            {
                _logger.Deployment.Log(Vendor.Konica, "[DeviceConfigurator].[SetPrintWithoutAuthentication] Not SetPrintWithoutAuthentication because SetPrintWithoutAuthentication is off.");
                return true;
            }

            if (!options.RegistrationSettings.AllowPrintWithoutAuth.HasValue)
            {
                return true;
            }

            // The colour limitation comes from AllowCopyPrintColour, the same flag that
            // SetFunctionLimitsForPublicUser sends as AllowColorPrint.
            Factory.SetPrintWithoutAuthSettingRequest
                request = new Factory.SetPrintWithoutAuthSettingRequest
                              {
                                  PrintWithoutAuthSetting =
                                      {
                                          Allow = options.RegistrationSettings.AllowPrintWithoutAuth.Value,
                                          AllowColorLimitation = options.FunctionLimitations.AllowCopyPrintColour
                                      }
                              };

            if (!string.IsNullOrEmpty(options.AppConfig.ClientCertificatePath))
            {
                request.ClientProtocol.CertificateFile = options.AppConfig.ClientCertificatePath;
            }

            if (options.AppConfig.SetupFunctionVersionMajor != 0)
            {
                request.ClientProtocol.FunctionVersion.ApplicationType = CommonFactory.ApplicationType.SetupApplication;
                request.ClientProtocol.FunctionVersion.Major = options.AppConfig.SetupFunctionVersionMajor;
                request.ClientProtocol.FunctionVersion.Minor = options.AppConfig.SetupFunctionVersionMinor;
            }

            bool res = request.Send(this.DeviceInfoProvider.Device.IpAddress, this.DeviceInfoProvider.Device.Password);

            if (request.HasNackError)
            {
                LogNackError(request.NackError, _device.IpAddress, "DeviceConfigurator.SetPrintWithoutAuthentication");
            }

            if (!res)
            {
                _logger.Deployment.LogError(Vendor.Konica, "[DeviceConfigurator].[SetPrintWithoutAuthentication] Failed to set print without authentication.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Uploads the web content.
        /// </summary>
        /// <param name="appId">The application id.</param>
        /// <param name="folderId">The folder id.</param>
        /// <param name="contentToUpload">The content to upload.</param>
        /// <returns></returns>
        private GenericResult UploadWebContents(string appId, string folderId, string contentToUpload)
        {
            GenericResult result = new GenericResult();

            // The local file is checked first, so a missing index.html fails before any device
            // connection is opened.
            if (!File.Exists(contentToUpload))
            {
                result.Success = false;
                result.Message = Resources.ERROR_INDEX_DOT_HTML_NOT_FOUND;
                _logger.Deployment.LogError(Vendor.Konica, "[DeviceConfigurator.UploadWebContents] Unable to register authentication. " + result.Message);

                return result;
            }

            // The upload goes through a main control facade opened for the device address, instead
            // of the request objects used elsewhere.
            SetupLibrary.MainControlManagerFacade
                mainControlManager = new SetupLibrary.MainControlManagerFacade(this.DeviceInfoProvider.Device.IpAddress);

            SetupLibrary.SetupFunctionVersionType setupOpenApiFunctionType = this.DeviceInfoProvider.Device.SetupFunctionVersion.GetSetupOpenApiFunctionVersionType();

            AuthBrowserProvisioningOptions options = OptionsProvider.AuthBrowserProvisioningOptions;

            // Connection setup uses the environment's port, the server timeout multiplied by 1000
            // (30 becomes 30000), the SSL flag, the OpenAPI user and password from the options,
            // and the Admin account with the device password.
            mainControlManager.InitDeviceCommunicationSetting(setupOpenApiFunctionType,
                                                              Environment.RemoteDevicePort,
                                                              Environment.ServerTimeOut * 1000,
                                                              Environment.UseSsl,
                                                              options.AppConfig.OpenApiUsername,
                                                              options.AppConfig.OpenApiPassword,
                                                              "Admin",
                                                              this.DeviceInfoProvider.Device.Password);

            // When the facade does not support the device's setup function version, no upload
            // happens and the method still reports success.
            if (mainControlManager.IsSupportedFunctionVersion(setupOpenApiFunctionType))
            {
                // The first attempt initialises the content settings with false. If the total
                // status fails, the settings are initialised again with true and the upload is
                // retried once, both times with 20000 as the second value.
                mainControlManager.InitDeviceContentsSetting(false, 20000);
                var uploadResults = mainControlManager.UploadContent(appId, folderId, contentToUpload);

                if (!uploadResults.TotalStatus)
                {
                    mainControlManager.InitDeviceContentsSetting(true, 20000);
                    uploadResults = mainControlManager.UploadContent(appId, folderId, contentToUpload);
                }

                // Only after both attempts have failed is the error detail logged, if the SDK
                // supplied one; the not-uploaded message is then returned.
                if (!uploadResults.TotalStatus)
                {
                    if (!string.IsNullOrEmpty(uploadResults.ErrorInfomation?.ErrorMessage))
                    {
                        _logger.Deployment.LogError(Vendor.Konica, "[DeviceConfigurator.UploadWebContents] Unable to register authentication. " + uploadResults.ErrorInfomation.ErrorMessage);
                        _logger.Deployment.LogError(Vendor.Konica, "[DeviceConfigurator.UploadWebContents] Unable to register authentication. " + uploadResults.ErrorInfomation.ErrorResource);
                    }

                    result.Success = false;
                    result.Message = Resources.ERROR_INDEX_DOT_HTML_NOT_UPLOADED;
                    _logger.Deployment.LogError(Vendor.Konica, "[DeviceConfigurator.UploadWebContents] Unable to register authentication. " + result.Message);

                    return result;
                }
            }

            result.Success = true;

            return result;
        }

        /// <summary>
        /// Sets the function limits for public user.
        /// </summary>
        /// <param name="appNo">The application no.</param>
        private bool SetFunctionLimitsForPublicUser(int appNo)
        {
            AuthBrowserProvisioningOptions options = OptionsProvider.AuthBrowserProvisioningOptions;

            // With this operation off, no limitation request is sent and true is returned.
            if (!options.ProvisioningOperations.SetFunctionLimitsForPublicUse)
            {
                _logger.Deployment.Log(Vendor.Konica, "[DeviceConfigurator].[SetFunctionLimitsForPublicUser] Not setting function limits for public user because public user is off.");
                return true;
            }

            Factory.SetFunctionLimitationSettingRequest
                functionLimitationSettingRequest = new Factory.SetFunctionLimitationSettingRequest();

            // The single AllowAddressManual option drives both manual address input and manual fax
            // address input.
            functionLimitationSettingRequest.FunctionLimitationSetting.AllowAddressManualInput = options.FunctionLimitations.AllowAddressManual;
            functionLimitationSettingRequest.FunctionLimitationSetting.AllowAddressManualInputFax = options.FunctionLimitations.AllowAddressManual;
            functionLimitationSettingRequest.FunctionLimitationSetting.AllowBox = options.FunctionLimitations.AllowUserBox;
            functionLimitationSettingRequest.FunctionLimitationSetting.AllowCopy = options.FunctionLimitations.AllowCopy;
            functionLimitationSettingRequest.FunctionLimitationSetting.AllowFax = options.FunctionLimitations.AllowFax;
            functionLimitationSettingRequest.FunctionLimitationSetting.AllowMobileReception = options.FunctionLimitations.AllowMobileReception;
            functionLimitationSettingRequest.FunctionLimitationSetting.AllowPrint = options.FunctionLimitations.AllowPrint;
            functionLimitationSettingRequest.FunctionLimitationSetting.AllowPublicUserColorPrint = options.FunctionLimitations.AllowPublicUserColorPrint;
            functionLimitationSettingRequest.FunctionLimitationSetting.AllowPrintSend = options.FunctionLimitations.AllowPrintSend;
            functionLimitationSettingRequest.FunctionLimitationSetting.AllowScan = options.FunctionLimitations.AllowScan;
            functionLimitationSettingRequest.FunctionLimitationSetting.AllowScanToUsb = options.FunctionLimitations.AllowScanToUsb;
            functionLimitationSettingRequest.FunctionLimitationSetting.AllowWebBrowser = options.FunctionLimitations.AllowWebBrowser;
            functionLimitationSettingRequest.FunctionLimitationSetting.AllowMonochromePrint = options.FunctionLimitations.AllowPublicUserMonochromePrint;

            // Colour print and colour send come from the copy/print colour and scan/fax colour
            // options. These are separate from the public-user colour and monochrome print flags
            // set above.
            functionLimitationSettingRequest.FunctionLimitationSetting.AllowColorPrint = options.FunctionLimitations.AllowCopyPrintColour;
            functionLimitationSettingRequest.FunctionLimitationSetting.AllowColorSend = options.FunctionLimitations.AllowScanFaxColour;

            if (!string.IsNullOrEmpty(options.AppConfig.ClientCertificatePath))
            {
                functionLimitationSettingRequest.ClientProtocol.CertificateFile = options.AppConfig.ClientCertificatePath;
            }

            if (options.AppConfig.SetupFunctionVersionMajor != 0)
            {
                functionLimitationSettingRequest.ClientProtocol.FunctionVersion.ApplicationType = CommonFactory.ApplicationType.SetupApplication;
                functionLimitationSettingRequest.ClientProtocol.FunctionVersion.Major = options.AppConfig.SetupFunctionVersionMajor;
                functionLimitationSettingRequest.ClientProtocol.FunctionVersion.Minor = options.AppConfig.SetupFunctionVersionMinor;
            }

            bool res = functionLimitationSettingRequest.Send(this.DeviceInfoProvider.Device.IpAddress, this.DeviceInfoProvider.Device.Password);


            if (functionLimitationSettingRequest.HasNackError)
            {
                LogNackError(functionLimitationSettingRequest.NackError, _device.IpAddress, "DeviceConfigurator.SetFunctionLimitsForPublicUser");
            }

            if (!res)
            {
                _logger.Deployment.LogError(Vendor.Konica, "[DeviceConfigurator].[SetFunctionLimitsForPublicUser] Failed to set function limitations.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sets the cache function.
        /// </summary>
        private bool SetCacheFunction()
        {
            AuthBrowserProvisioningOptions options = OptionsProvider.AuthBrowserProvisioningOptions;

            // Runs only when EnableCacheFunction is true; null or false skip the step with
            // success.
            if (!options.RegistrationSettings.EnableCacheFunction.HasValue || !options.RegistrationSettings.EnableCacheFunction.Value)
            {
                _logger.Deployment.Log(Vendor.Konica, "[DeviceConfigurator].[SetCacheFunction] Not cache function because SetCacheFunction off.");
                return true;
            }

            if (!options.RegistrationSettings.EnableCacheFunction.HasValue || options.RegistrationSettings.EnableCacheFunction == false)
            {
                _logger.Deployment.Log(Vendor.Konica, "[DeviceConfigurator].[SetCacheFunction] Not setting cache function because EnableCacheFunction is off.");
                return true;
            }

            // The setting is sent only when the setup version is exactly 4.2; versions such as 4.3
            // or 5.0 skip with success.
            if (options.AppConfig.SetupFunctionVersionMajor != 4 || options.AppConfig.SetupFunctionVersionMinor != 2)
            {
                _logger.Deployment.Log(Vendor.Konica, "[DeviceConfigurator].[SetCacheFunction] Not setting cache function because EnableCacheFunction is only for SetupFunctionVersion4_2.");
                return true;
            }

            // Fixed values are sent: cache on, retry interval on with 3, cache validation on with
            // a period of 10, and user information overwritten.
            Factory.SetCacheFunctionSettingRequest
                request = new Factory.SetCacheFunctionSettingRequest
                              {
                                  CacheFunctionSetting =
                                      {
                                          Enable = true,
                                          EnableConnectionRetryInterval = true,
                                          ConnectionRetryIntervalTime = 3,
                                          CacheInfoValidateSetting = true,
                                          CacheInfoValidatePeriod = 10,
                                          OverwriteUserInformation = true
                                      }
                              };

            if (!string.IsNullOrEmpty(options.AppConfig.ClientCertificatePath))
            {
                request.ClientProtocol.CertificateFile = options.AppConfig.ClientCertificatePath;
            }

            if (options.AppConfig.SetupFunctionVersionMajor != 0)
            {
                request.ClientProtocol.FunctionVersion.ApplicationType = CommonFactory.ApplicationType.SetupApplication;
                request.ClientProtocol.FunctionVersion.Major = options.AppConfig.SetupFunctionVersionMajor;
                request.ClientProtocol.FunctionVersion.Minor = options.AppConfig.SetupFunctionVersionMinor;
            }

            bool res = request.Send(this.DeviceInfoProvider.Device.IpAddress, this.DeviceInfoProvider.Device.Password);

            if (request.HasNackError)
            {
                LogNackError(request.NackError, _device.IpAddress, "DeviceConfigurator.SetCacheFunction");
            }

            if (!res)
            {
                _logger.Deployment.LogError(Vendor.Konica, "[DeviceConfigurator].[SetCacheFunction] Failed to set cache funtion settings.");
                return false;
            }

            return true;
        }

        private bool SetServerDownCountLimitSetting()
        {
            AuthBrowserProvisioningOptions options = OptionsProvider.AuthBrowserProvisioningOptions;

            // Uses the same gate as SetCacheFunction: it runs only when EnableCacheFunction is
            // true and the setup version is exactly 4.2. A null or false flag returns true without
            // logging.
            if (!options.RegistrationSettings.EnableCacheFunction.HasValue || options.RegistrationSettings.EnableCacheFunction != true)
            {
                return true;
            }

            if (options.AppConfig.SetupFunctionVersionMajor != 4 || options.AppConfig.SetupFunctionVersionMinor != 2)
            {
                _logger.Deployment.Log(Vendor.Konica, "[DeviceConfigurator].[SetServerDownCountLimitSetting] Not setting server down counter limit because it is only for SetupFunctionVersion4_2.");
                return true;
            }

            // Sends fixed limits with the setting enabled and user information overwritten: a
            // charge limit of 50.00 and, set after the initializer, a user box limit of 50, both
            // enabled.
            Factory.SetServerDownCounterLimitSettingRequest
                request = new Factory.SetServerDownCounterLimitSettingRequest
                              {
                                  ServerDownCounterLimitationSettingInfo =
                                      {
                                          Enable = true,
                                          OverwriteUserInformation = true,
                                          Charge =
                                              new Factory.ChargeLimitInfo
                                                  {
                                                      Enabled = true,
                                                      Rental = 50.00M
                                                  }
                                      }
                              };
            request.ServerDownCounterLimitationSettingInfo.UserBox = new Factory.BoxLimitInfo { Enabled = true, Rental = 50 };

            if (!string.IsNullOrEmpty(options.AppConfig.ClientCertificatePath))
            {
                request.ClientProtocol.CertificateFile = options.AppConfig.ClientCertificatePath;
            }

            if (options.AppConfig.SetupFunctionVersionMajor != 0)
            {
                request.ClientProtocol.FunctionVersion.ApplicationType = CommonFactory.ApplicationType.SetupApplication;
                request.ClientProtocol.FunctionVersion.Major = options.AppConfig.SetupFunctionVersionMajor;
                request.ClientProtocol.FunctionVersion.Minor = options.AppConfig.SetupFunctionVersionMinor;
            }

            bool res = request.Send(this.DeviceInfoProvider.Device.IpAddress, this.DeviceInfoProvider.Device.Password);

            if (request.HasNackError)
            {
                LogNackError(request.NackError, _device.IpAddress, "DeviceConfigurator.SetServerDownCountLimitSetting");
            }

            if (!res)
            {
                _logger.Deployment.LogError(Vendor.Konica, "[DeviceConfigurator].[SetServerDownCountLimitSetting] Failed to set ServerDownCountLimit setting.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// SetAuthenticationMode in scenarios where we do not use SetAuthenticationMode as Method can be called multiple times unintentionally
        /// </summary>
        /// <returns>was sucessful or not</returns>
        public GenericResult SetAuthenticationMode2()
        {
            // Unlike SetAuthenticationMode, this does not check the current status. It always
            // requests relay authentication on, with box admin, public user and
            // public-user-after-logout off, and public-user setting changes allowed.
            GenericResult result = new GenericResult();
            try
            {
                AuthBrowserProvisioningOptions options = OptionsProvider.AuthBrowserProvisioningOptions;

                AuthFactory.AppRequests.ChangeAuthenticationSettingRequest
                        request = new AuthFactory.AppRequests.ChangeAuthenticationSettingRequest
                                      {
                                          ClientProtocol =
                                              {
                                                  FunctionVersion =
                                                      {
                                                          ApplicationType = CommonFactory.ApplicationType.AuthRelayApplicationSequence,
                                                          Major = options.AppConfig.FunctionVersionMajor,
                                                          Minor = options.AppConfig.FunctionVersionMinor
                                                      }
                                              },
                                          RelayAuthentication = true
                                      };
                if (!string.IsNullOrEmpty(options.AppConfig.ClientCertificatePath))
                {
                    request.ClientProtocol.CertificateFile = options.AppConfig.ClientCertificatePath;
                }

                request.AllowBoxAdmin = false;
                request.AllowPublicUser = false;
                request.AllowChangePublicUserSetting = true;
                request.LoginPublicUserAfterLogout = false;

                // The first attempt uses the sequence application type. If Send returns false or
                // the device NACKs, the same request is resent with the browser type. Only when
                // both attempts fail does the call fail, with the NACK description or the
                // unknown-error message.
                if (!request.Send(_device.IpAddress, _device.Password) || request.HasNackError)
                {
                    request.ClientProtocol.FunctionVersion.ApplicationType =
                        CommonFactory.ApplicationType.AuthRelayApplicationBrowser;

                    // The first failure is logged from the request's NackError before the retry.
                    LogNackError(request.NackError, _device.IpAddress, "DeviceConfigurator.SetAuthenticationMode2", "Attempt 1");

                    if (!request.Send(_device.IpAddress, _device.Password) || request.HasNackError)
                    {
                        var error = Resources.ERROR_UNKNOWN;

                        if (request.HasNackError)
                        {
                            error = request.NackError.Description;
                            LogNackError(request.NackError, _device.IpAddress, "DeviceConfigurator.SetAuthenticationMode2", "Attempt 2");
                        }

                        result.Success = false;
                        result.Message = error;

                        return result;
                    }
                }

                result.Success = true;
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Exception = ex;

                _logger.Deployment.LogError(Vendor.Konica, ex, "Exception caught in [DeviceConfigurator.SetAuthenticationMode]");
            }

            return result;
        }

        /// <summary>
        /// Sets the application button name for dual apps scenario
        /// </summary>
        /// <param name="buttonName">The button name to set</param>
        public GenericResult SetApplicationButtonName(string ipAddress, string adminPassword, string buttonName, bool proxySettingEnable, string proxyAddress, string proxyUserName, string proxyPassWord)
        {
            // Sends to the address and password passed in rather than to the stored device, while
            // the NACK log names the stored device's address.
            GenericResult result = new GenericResult();

            try
            {
                AuthBrowserProvisioningOptions options = OptionsProvider.AuthBrowserProvisioningOptions;

                Factory.SetApplicationButtonNameRequest
                    applicationButtonNameRequest = new Factory.SetApplicationButtonNameRequest();

                applicationButtonNameRequest.ButtonName = buttonName;

                if (!string.IsNullOrEmpty(options.AppConfig.ClientCertificatePath))
                {
                    applicationButtonNameRequest.ClientProtocol.CertificateFile = options.AppConfig.ClientCertificatePath;
                }

                if (options.AppConfig.SetupFunctionVersionMajor != 0)
                {
                    applicationButtonNameRequest.ClientProtocol.FunctionVersion.Major = options.AppConfig.SetupFunctionVersionMajor;
                    applicationButtonNameRequest.ClientProtocol.FunctionVersion.Minor = options.AppConfig.SetupFunctionVersionMinor;
                }

                // Success starts from the boolean Send returns and is forced to false on a NACK,
                // with the NACK description as the message. On an exception, the exception's
                // message becomes the message instead.
                result.Success = applicationButtonNameRequest.Send(ipAddress, adminPassword);

                if (applicationButtonNameRequest.HasNackError)
                {
                    var errorCode = applicationButtonNameRequest.NackError.ErrorCode;
                    var errorDescription = applicationButtonNameRequest.NackError.Description;

                    LogNackError(applicationButtonNameRequest.NackError, _device.IpAddress, "DeviceConfigurator.SetApplicationButtonName", "MFP > Device Request to set button name failed.");

                    result.Success = false;
                    result.Message = errorDescription;
                }
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message = ex.Message;

                _logger.Deployment.LogError(Vendor.Konica, ex, "Exception caught in [DeviceConfigurator.SetApplicationButtonName] error message: " + ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Logs the nack error.
        /// </summary>
        /// <param name="nackError">The nack error.</param>
        /// <param name="ipAddress">The ip address.</param>
        /// <param name="wrappingFunctionName">Name of the wrapping function.</param>
        /// <param name="additionalInformation">The additional information.</param>
        private void LogNackError(CommonFactory.NackError nackError, string ipAddress, string wrappingFunctionName, string additionalInformation = "")
        {
            // An empty or null code or description is replaced with placeholder text, so the log
            // line always has both fields. An empty code with description X logs "Code:
            // CodeNotSet, Description: X".
            string code = string.IsNullOrEmpty(nackError.ErrorCode) ? "CodeNotSet" : nackError.ErrorCode;
            string description = string.IsNullOrEmpty(nackError.Description) ? "DescriptionNotSet" : nackError.Description;

            _logger.Deployment.LogError(Vendor.Konica, "[" + wrappingFunctionName + "] " + ipAddress + " " + additionalInformation + " Nack Error - Code: " + code + ", Description: " + description);
        }

        /// <summary>
        /// Puts the first installed app of either auth type into application. It returns true with
        /// a null application when the query succeeded but nothing matched, and false with null
        /// when the query failed or threw.
        /// </summary>
        public bool GetAuthApp(out SetupLibrary.IF.ApplicationInfoNS.ApplicationInfo application)
        {
            var result = true;

            application = null;

            try
            {
                // Unlike the deletion loops, there is no separate empty-list check here; iterating
                // an empty list simply finds nothing.
                if (DeviceInfoProvider.GetInstalledApps(true, out var apps).Success)
                {
                    var akm = (int)CommonFactory.ApplicationType.AuthRelayApplicationBrowser;
                    var authRelayApplicationType = (int)CommonFactory.ApplicationType.AuthRelayApplicationSequence;

                    foreach (SetupLibrary.IF.ApplicationInfoNS.ApplicationInfo app in apps)
                    {
                        if ((app.FunctionVersion.ApplicationType == akm.ToString("D"))
                            || (app.FunctionVersion.ApplicationType == authRelayApplicationType.ToString("D")))
                        {
                            application = app;
                            return true;
                        }
                    }
                }
                else
                {
                    result = false;
                }
            }
            catch(Exception ex)
            {
                result = false;

                _logger.Deployment.LogError(Vendor.Konica, ex, "Exception caught in [DeviceConfigurator.GetAnyAuthApps] " + _device.IpAddress);
            }

            return result;
        }

        #endregion // private methods
    }
}
