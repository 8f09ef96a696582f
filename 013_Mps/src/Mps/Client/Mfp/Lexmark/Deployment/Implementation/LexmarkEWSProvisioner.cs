/*
 * Installs or uninstalls the two apps through the device's embedded web pages and reports the
 * outcome in an injected GenericResult. Each operation logs in on the login page and then works on
 * the applications page. Install first checks the bundles page and returns success early when both
 * apps are listed. Exceptions thrown inside the try are not rethrown: credential failures and
 * other failures set different messages. The browser is closed in finally on every path that
 * enters the try.
 */
using System;
using System.IO;
using System.Security.Authentication;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.EWSBrowser.Interface;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Lexmark.Deployment.Interface;
using Mps.Client.Mfp.Lexmark.Deployment.Interface;
using Mps.Client.Mfp.Lexmark.Deployment.EWS.Interface;
using Mps.Client.Mfp.Lexmark.Deployment.Lexmark_GlobalResources;
using Mps.Client.Mfp.Lexmark.Deployment.EWS.Implementation;

namespace Mps.Client.Mfp.Lexmark.Deployment.Implementation
{
    public class LexmarkEWSProvisioner : ILexmarkProvisioner
    {
        /// <summary>
        /// Resolved once in the constructor from the device make and used only to tag log entries.
        /// </summary>
        Vendor VendorName;
        private readonly ILexmarkConfiguration _lexmarkConfiguration;
        private readonly ILogProvider _logger;
        private readonly LexmarkEWS _lexmarkEWS;
        /// <summary>
        /// The same instance is changed and returned on every call, so a later call overwrites the
        /// outcome of an earlier one.
        /// </summary>
        private readonly GenericResult _genericResult;
        private readonly IEWSBrowser _ewsBrowser;
        private readonly ILexmarkDeviceSetupDetails _deviceDetails;
        /// <summary>
        /// These must equal the accordion element ids on the applications page, because
        /// ExecuteUninstallProcess builds its XPaths from them.
        /// </summary>
        private const string AuthenticatorAppName = "evritroAuthenticator";
        private const string PrintReleaseAppName = "evritroPrintRelease";
        public LexmarkEWSProvisioner(ILogProvider logger, LexmarkEWS lexmarkEWS, ILexmarkConfiguration lexmarkConfiguration, GenericResult genericResult, ILexmarkDeviceSetupDetails deviceDetails, IEWSBrowser ewsBrowser)
        {            
            _logger = logger;
            _lexmarkEWS = lexmarkEWS;
            _lexmarkConfiguration = lexmarkConfiguration;
            _genericResult = genericResult;
            _deviceDetails = deviceDetails;
            _ewsBrowser = ewsBrowser;
            VendorName = _lexmarkConfiguration.SetVendorName(_deviceDetails.DeviceMake);
        }

        public GenericResult InstallSolution()
        {
            _logger.Deployment.Log(VendorName, "in [LexmarkEWSProvisioner.InstallSolution]");
            var flsFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lexmark-installer");
            var authenticatorFilePath = flsFilePath + LexmarkConstant.FILE_SEPRATOR + LexmarkConstant.LOGIN_FLS_NAME;
            var printReleaseFilePath = flsFilePath + LexmarkConstant.FILE_SEPRATOR + LexmarkConstant.PRINT_FLS_NAME;
            // Called outside the try, so an exception from FetchLoginPage reaches the caller
            // instead of becoming a failed result.
            var page = _lexmarkEWS.FetchLoginPage();
            try
            {
                page.Login(_deviceDetails.DeviceUsername, _deviceDetails.DevicePassword);
                // The early return still runs the finally block, so the browser is closed here as
                // well.
                if (IsSolutionInstalled())
                {
                    // The configuration is saved even when nothing needs installing.
                    _lexmarkConfiguration.Save(_deviceDetails);
                    _genericResult.IsSuccess = true;
                    _genericResult.Message = Lexmark_GlobalResources.GlobalResources.INSTALL_SUCCESS;
                    return _genericResult;
                }
                var appsPage = _lexmarkEWS.FetchApplicationsPage();
                appsPage.ExecuteInstallProcess(authenticatorFilePath);                
                // Save sits between the two installs. If the authenticator install fails, nothing
                // is saved. If only the print release install fails, the configuration is already
                // saved but the result reports failure.
                _lexmarkConfiguration.Save(_deviceDetails);
                appsPage.ExecuteInstallProcess(printReleaseFilePath);                
                _genericResult.IsSuccess = true;
                _genericResult.Message = Lexmark_GlobalResources.GlobalResources.INSTALL_SUCCESS;
            }
            catch (InvalidCredentialException)
            {
                _genericResult.IsSuccess = false;
                _genericResult.Message = Lexmark_GlobalResources.GlobalResources.ERROR_BAD_ADMIN_CREDENTIALS;
            }
            catch (AuthenticationException)
            {
                _genericResult.IsSuccess = false;
                _genericResult.Message = Lexmark_GlobalResources.GlobalResources.ERROR_BAD_ADMIN_CREDENTIALS;
            }
            catch (Exception)
            {
                _genericResult.IsSuccess = false;
                _genericResult.Message = Lexmark_GlobalResources.GlobalResources.INSTALL_UNSUCCESSFUL;
            }
            finally
            {
                _ewsBrowser.Close();
            }
            return _genericResult;

        }

        public GenericResult UnInstallSolution()
        {
            _logger.Deployment.Log(VendorName, "in [LexmarkEWSProvisioner.UnInstallSolution]");
            var page = _lexmarkEWS.FetchLoginPage();
            try
            {
                page.Login(_deviceDetails.DeviceUsername, _deviceDetails.DevicePassword);
                var appsPage = _lexmarkEWS.FetchApplicationsPage();
                // The authenticator is removed first; if that throws, removal of the print release
                // is not attempted.
                appsPage.ExecuteUninstallProcess(AuthenticatorAppName);
                appsPage.ExecuteUninstallProcess(PrintReleaseAppName);
                _genericResult.IsSuccess = true;
                _genericResult.Message = Lexmark_GlobalResources.GlobalResources.UNINSTALL_SUCCESS;
            }
            catch (InvalidCredentialException)
            {
                _genericResult.IsSuccess = false;
                _genericResult.Message = Lexmark_GlobalResources.GlobalResources.ERROR_BAD_ADMIN_CREDENTIALS;
            }
            catch (AuthenticationException)
            {
                _genericResult.IsSuccess = false;
                _genericResult.Message = Lexmark_GlobalResources.GlobalResources.ERROR_BAD_ADMIN_CREDENTIALS;
            }
            catch (Exception)
            {
                _genericResult.IsSuccess = false;
                _genericResult.Message = Lexmark_GlobalResources.GlobalResources.UNINSTALL_UNSUCCESSFUL;                
            }

            finally
            {
                _ewsBrowser.Close();
            }
            return _genericResult;
        }

        public bool IsSolutionInstalled()
        {
            _logger.Deployment.Log(VendorName, "in [LexmarkEWSProvisioner.IsSolutionInstalled]");
            var bundleinfo = _lexmarkEWS.FetchBundlesPage();
            var isAuthenticatorInstalled = bundleinfo.FindText(LexmarkConstant.LOGIN_APP_NAME);
            // The print release name is searched only when the authenticator name was found, so
            // the result is true only when both appear. For example, with the authenticator found
            // but the print release missing, it returns false.
            isAuthenticatorInstalled = isAuthenticatorInstalled ? bundleinfo.FindText(LexmarkConstant.PRINT_RELEASE_APP_NAME) : isAuthenticatorInstalled;
            return isAuthenticatorInstalled;

        }
    }
}
