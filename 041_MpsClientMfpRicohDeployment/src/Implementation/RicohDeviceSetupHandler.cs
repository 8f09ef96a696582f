/*
 * Deploys and removes the Ricoh device applications by running a bundled Java installer as a child
 * process. Install and Uninstall each build a new details object from the setup dictionary through
 * the injected factory and store it in a field that every command builder reads, so that field
 * must be set before any command is built. Install runs the servlet step first; only if it
 * succeeds does it report progress to the deployment service and run the app step with the same
 * result object. Uninstall runs a single step. The installer's exit code decides the outcome, its
 * output lines go to the log, and any exception becomes a generic failure result.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Mps.Client.Mfp.Ricoh.Auth.WebApi.Interfaces;
using Mps.Client.Mfp.Ricoh.Commons.Interface;
using Mps.Client.Mfp.Ricoh.Deployment.Interface;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using mps.client.mfp.deployment.common.Implementation;
using mps.client.mfp.deployment.common.Interface;
using Evritro.Mps.Secure.Printer.Provisioning.ClientModels;
using ElteLix.Mps.Client.Mfp.Common.Implementation;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.Ricoh.Deployment.Implementation
{
    public partial class RicohDeviceSetupHandler : IRicohDeviceSetupHandler
    {
        /// <summary>
        /// Used as the third encoded credential whenever the password list has fewer than two
        /// entries.
        /// </summary>
        private const string DEFAULT_REMOTE_PASSWORD = "ricoh";
        private const string SMARTSDK_INSTALLER = "smartsdk-installer";
        private const string INSTALL_APPS_METHOD = "install-apps";
        private const string INSTALL_SERVLET_METHOD = "install-servlet";
        private const string UNINSTALL_METHOD = "uninstall";
        /// <summary>
        /// Compared with the lowercased workflow; a match selects the SecurePrintCAC target and the
        /// client-secret argument in place of the login flag.
        /// </summary>
        private const string WORKFLOW_CAC = "cac";
        private readonly ICustomerKeyProvider _customerKeyProvider;
        private readonly ILogProvider _logger;
        private readonly Func<IDictionary<string, string>, IRicohDeviceSetupDetails> _detailsFactory;
        private readonly IDeploymentEnvironment _deploymentEnvironment;
        private readonly IWebServiceEnvironment _webServiceEnvironment;
        private readonly ISppDeploymentService _sppDeploymentService;
        /// <summary>
        /// Replaced at the start of each Install or Uninstall call; the command builders, the
        /// password choice and the log messages all read it.
        /// </summary>
        private IRicohDeviceSetupDetails _ricohDeviceSetupDetails;
        private IRicohEnvironment _ricohEnvironment;
        private readonly IRicohCacJwtTokenHelper _ricohCacJwtTokenHelper;
        public Vendor Vendor { get; } = Vendor.Ricoh;

        /// <summary>
        /// A field initializer, so EstimatedCompletionTime is computed once, thirty minutes after
        /// this handler is constructed, not when the progress is reported.
        /// </summary>
        private readonly ExecutionProgress _servletInstalledProgress = new ExecutionProgress
        {
            PercentageComplete = 40d,
            Message = "RXSP Servlet installed and rebooted",
            Context = INSTALL_SERVLET_METHOD,
            Code = "RxServletInstallSuccess",
            EstimatedCompletionTime = System.DateTime.UtcNow + System.TimeSpan.FromMinutes(30)
        };

        public RicohDeviceSetupHandler(ILogProvider logger,
            Func<IDictionary<string, string>, IRicohDeviceSetupDetails> detailsFactory,
            IDeploymentEnvironment deploymentEnvironment, IWebServiceEnvironment webServiceEnvironment,
            ISppDeploymentService sppDeploymentService, ICustomerKeyProvider customerKeyProvider,
            IRicohCacJwtTokenHelper ricohCacJwtTokenHelper, IRicohEnvironment ricohEnvironment)
        {
            _logger = logger;
            _detailsFactory = detailsFactory;
            _deploymentEnvironment = deploymentEnvironment;
            _webServiceEnvironment = webServiceEnvironment;
            _sppDeploymentService = sppDeploymentService;
            _customerKeyProvider = customerKeyProvider;
            _ricohCacJwtTokenHelper = ricohCacJwtTokenHelper;
            _ricohEnvironment = ricohEnvironment;
        }

        /// <summary>
        /// The out parameter is assigned once at the very end, after any catch, so callers always
        /// get a result even when an exception occurs.
        /// </summary>
        public void Install(IDictionary<string, string> setupDetails, out InstallResult installResult)
        {
            InstallResult result = new InstallResult
            {
                Error = "",
                IsInstalled = false
            };
            try
            {
                _logger.Deployment.Log(Vendor, "[RicohDeviceSetupHandler.Install]");
                // Throws if the dictionary cannot be parsed, for example through a malformed
                // password list; the catch block turns that into Error "Error".
                _ricohDeviceSetupDetails = _detailsFactory(setupDetails);
                _logger.Deployment.Log(Vendor,
                    "[RicohDeviceSetupHandler.Install] called for device " + _ricohDeviceSetupDetails.DeviceId +
                    " ");

                // The same result object goes through both steps: servlet exit 0 sets IsInstalled
                // true, and the later app step then overwrites it, for example to false on exit 6.
                InstallServlet(ref result);
                if (result.IsInstalled)
                {
                    // Reads WorkflowId straight from the raw dictionary, so a missing key throws
                    // KeyNotFoundException here and is reported by the catch block.
                    _sppDeploymentService.SecurePrinterLogExecutionProgress(setupDetails["WorkflowId"], _servletInstalledProgress);

                    InstallApps(ref result);
                }
            }
            catch (Exception exception)
            {
                // The null-conditional access covers the case where the factory threw before the
                // field was ever assigned.
                _logger.Deployment.LogError(Vendor, exception,
                    "Exception caught in [RicohDeviceSetupHandler.Install] for device " + _ricohDeviceSetupDetails?.DeviceId);
                // Replaces any more specific message, such as the invalid-credentials text, with
                // the generic "Error".
                result.Error = "Error";
                result.IsInstalled = false;
            }

            installResult = result;
        }

        public void Uninstall(IDictionary<string, string> setupDetails, out UninstallResult uninstallResult)
        {
            UninstallResult result = new UninstallResult
            {
                IsUninstalled = false,
                Error = ""
            };
            try
            {
                _logger.Deployment.Log(Vendor, "[RicohDeviceSetupHandler.Uninstall]");
                // Each call parses its own dictionary, so the details from an earlier Install on
                // this instance are not reused.
                _ricohDeviceSetupDetails = _detailsFactory(setupDetails);
                _logger.Deployment.Log(Vendor,
                    "[RicohDeviceSetupHandler.Uninstall] called for device " + _ricohDeviceSetupDetails.DeviceId +
                    " ");
                DoJavaUninstall(ref result);
            }
            catch (Exception exception)
            {
                _logger.Deployment.LogError(Vendor, exception,
                    "Exception caught in [RicohDeviceSetupHandler.Uninstall] for device " + _ricohDeviceSetupDetails?.DeviceId);
                result.Error = "Error";
                result.IsUninstalled = false;
            }

            uninstallResult = result;
        }

        /// <summary>
        /// The servlet step sends no extra arguments beyond the address and credentials.
        /// </summary>
        private void InstallServlet(ref InstallResult result)
        {
            var commandArgs = ConstructSmartSdkInstallerInstallServletCommand();

            DoJavaInstall(ref result, INSTALL_SERVLET_METHOD, commandArgs);
        }

        private void InstallApps(ref InstallResult result)
        {
            var commandArgs = ConstructSmartSdkInstallerInstallAppsCommand();

            DoJavaInstall(ref result, INSTALL_APPS_METHOD, commandArgs);
        }

        /// <summary>
        /// Runs the bundled JRE under BaseDirectory\smartsdk-installer and blocks the calling
        /// thread until the installer exits; there is no timeout.
        /// </summary>
        private void DoJavaInstall(ref InstallResult result, string method, string commandOptions)
        {
            // Redirecting stdout and stderr requires UseShellExecute false, and CreateNoWindow
            // keeps the child process hidden.
            var startInfo =
                new ProcessStartInfo(
                    Path.Combine(AppDomain.CurrentDomain.BaseDirectory, SMARTSDK_INSTALLER, "jre", "bin", "java.exe"),
                    commandOptions)
                {
                    WorkingDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, SMARTSDK_INSTALLER),
                    CreateNoWindow = true,
                    RedirectStandardError = true,
                    RedirectStandardOutput = true,
                    UseShellExecute = false
                };
            var smartSdkInstaller = new Process();
            smartSdkInstaller.StartInfo = startInfo;
            smartSdkInstaller.OutputDataReceived += SmartsdkInstallerOutputDataReceivedHandler;
            smartSdkInstaller.ErrorDataReceived += SmartsdkInstallerErrorDataReceivedHandler;

            if (!smartSdkInstaller.Start())
            {
                _logger.Deployment.LogError(Vendor, "Exception caught in [RicohDeviceSetupHandler.DoJavaInstall]" +
                                                        " for device " + _ricohDeviceSetupDetails.DeviceId +
                                                        ". Is JRE available?");
            }
            else
            {
                _logger.Deployment.Log(Vendor, "[RicohDeviceSetupHandler.DoJavaInstall]" +
                                                   " smartsdk-installer " + method
                                                   + " invoked for device " + _ricohDeviceSetupDetails.DeviceId +
                                                   ".");
            }

            // The asynchronous reads must start after Start and before WaitForExit so the pipes
            // are drained; otherwise a full pipe buffer could stall the child.
            smartSdkInstaller.BeginOutputReadLine();
            smartSdkInstaller.BeginErrorReadLine();
            // The parameterless WaitForExit also waits for the redirected streams to reach end of
            // file, so every output line has been logged before the exit code is read.
            smartSdkInstaller.WaitForExit();
            // ExitCode is read before Close, because Close releases the process handle the value
            // comes from.
            var exitCode = smartSdkInstaller.ExitCode;

            System.Console.WriteLine("Exit: " + exitCode);
            _logger.Deployment.Log(Vendor, "[RicohDeviceSetupHandler.DoJavaInstall]" +
                                               " Exit: " + exitCode);
            smartSdkInstaller.Close();

            // Only exit code 0 counts as success; code 2 adds a credentials message, and every
            // other code leaves Error unchanged with IsInstalled false.
            if (exitCode == (int)SmartsdkInstallerExitCodes.Success)
            {
                result.IsInstalled = true;
            }
            else
            {
                if (exitCode == (int)SmartsdkInstallerExitCodes.InvalidCredentials)
                {
                    result.Error = "Could not secure the device because the credentials are invalid.";
                }
                result.IsInstalled = false;
            }
        }

        /// <summary>
        /// Follows DoJavaInstall step for step but uses the uninstall command and fills an
        /// UninstallResult.
        /// </summary>
        private void DoJavaUninstall(ref UninstallResult result)
        {
            var commandArgs = ConstructSmartSdkInstallerUninstallCommand();
            var startInfo =
                new ProcessStartInfo(
                    Path.Combine(AppDomain.CurrentDomain.BaseDirectory, SMARTSDK_INSTALLER, "jre", "bin", "java.exe"),
                    commandArgs)
                {
                    WorkingDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, SMARTSDK_INSTALLER),
                    CreateNoWindow = true,
                    RedirectStandardError = true,
                    RedirectStandardOutput = true,
                    UseShellExecute = false
                };
            var smartSdkInstaller = new Process { StartInfo = startInfo };
            smartSdkInstaller.OutputDataReceived += SmartsdkInstallerOutputDataReceivedHandler;
            smartSdkInstaller.ErrorDataReceived += SmartsdkInstallerErrorDataReceivedHandler;

            if (!smartSdkInstaller.Start())
            {
                _logger.Deployment.LogError(Vendor, "Exception caught in [RicohDeviceSetupHandler.DoJavaUninstall]" +
                                                        " for device " + _ricohDeviceSetupDetails.DeviceId +
                                                        ". Is JRE available?");
            }
            else
            {
                _logger.Deployment.Log(Vendor, "[RicohDeviceSetupHandler.DoJavaUninstall]" +
                                                   " smartsdk-installer " + UNINSTALL_METHOD
                                                   + " invoked for device " + _ricohDeviceSetupDetails.DeviceId +
                                                   ".");
            }

            smartSdkInstaller.BeginOutputReadLine();
            smartSdkInstaller.BeginErrorReadLine();
            smartSdkInstaller.WaitForExit();
            var exitCode = smartSdkInstaller.ExitCode;

            System.Console.WriteLine("Exit: " + exitCode);
            _logger.Deployment.Log(Vendor, "[RicohDeviceSetupHandler.DoJavaUninstall]" +
                                               " Exit: " + exitCode);
            smartSdkInstaller.Close();

            if (exitCode == (int)SmartsdkInstallerExitCodes.Success)
            {
                result.IsUninstalled = true;
            }
            else
            {
                // Codes other than 0 and 2, for example 7, give IsUninstalled false and leave
                // Error as the empty text set by Uninstall.
                if (exitCode == (int)SmartsdkInstallerExitCodes.InvalidCredentials)
                {
                    result.Error = "Could not unsecure the device because the credentials are invalid.";
                }
                result.IsUninstalled = false;
            }
        }

        /// <summary>
        /// Builds the shared prefix "-jar smartsdk-installer.jar action address auth", followed by
        /// additionalArguments inserted exactly as given, so callers must quote their own values.
        /// </summary>
        private string ConstructSmartSdkInstallerCommand(string action, string additionalArguments = "")
        {
            var deviceAddress = QuoteArgument(_ricohDeviceSetupDetails.DeviceAddress);
            var deviceUserName = _ricohDeviceSetupDetails.DeviceUsername;

            DetermineDevicePasswords(out var devicePassword, out var remotePassword);

            // Each credential is Base64-encoded UTF-8 and the three are joined with ':', which
            // cannot appear in Base64, so they split apart cleanly. For example user "a" with
            // passwords "b" and "c" gives YQ==:Yg==:Yw==, which has no spaces and so needs no
            // quoting.
            var encodedAuth = Convert.ToBase64String(Encoding.UTF8.GetBytes(deviceUserName))
                              + ":" + Convert.ToBase64String(Encoding.UTF8.GetBytes(devicePassword))
                              + ":" + Convert.ToBase64String(Encoding.UTF8.GetBytes(remotePassword));

            var commandArgs = $"-jar smartsdk-installer.jar {action} {deviceAddress} {encodedAuth} " +
                              $"{additionalArguments}";

            return commandArgs;
        }
        private string ConstructSmartSdkInstallerInstallServletCommand()
        {
            return ConstructSmartSdkInstallerCommand(INSTALL_SERVLET_METHOD);
        }

        /// <summary>
        /// Builds positional arguments in a fixed order: target, device id, site URL, pull-print
        /// URL and workflow, then either the login flag or the quoted client secret, then every
        /// certificate path.
        /// </summary>
        private string ConstructSmartSdkInstallerInstallAppsCommand()
        {
            var commandArgs = "";
            var applicationTargetStr = GetApplicationTarget();
            var deviceId = _ricohDeviceSetupDetails.DeviceId;
            var siteServiceUrl = _webServiceEnvironment.BaseUrl;
            // Always appends "/ricoh/", so a PullPrintAppUri that already ends with a slash
            // produces a double slash.
            var pullPrintUrl = _ricohDeviceSetupDetails.PullPrintAppUri + "/ricoh/";
            var workflow = _ricohDeviceSetupDetails.Workflow;
            var isNonSecureEmailAllowed = _ricohEnvironment.DisableNonExistUser;

            _logger.Deployment.Log(Vendor, "siteServiceUrl  = " +
                                                      siteServiceUrl);
            _logger.Deployment.Log(Vendor, "pullPrintUrl = " +
                                                      pullPrintUrl);
            _logger.Deployment.Log(Vendor, "workflow = " +
                                                      workflow);
            _logger.Deployment.Log(Vendor, "enableNonExistUserLogin = " +
                                                      isNonSecureEmailAllowed);

            // Written as lowercase literal text, because bool.ToString would give "True" or
            // "False".
            var enableNonExistUserLogin = "false";
            if (isNonSecureEmailAllowed)
            {
                enableNonExistUserLogin = "true";
            }

            var presentTrustedCertificateNameList = GetCertificateFiles();
            _logger.Deployment.Log(Vendor,
                $"Read {presentTrustedCertificateNameList.Length} certificates caught " +
                $"in [{nameof(RicohDeviceSetupHandler)}.{nameof(ConstructSmartSdkInstallerInstallAppsCommand)}]" +
                                               " for deployment.");

            var certificateArguments = "";

            foreach (var trustedCertificateName in presentTrustedCertificateNameList)
            {
                // Each path is wrapped in double quotes so that paths with spaces stay one
                // argument; the quotes are added without escaping, unlike QuoteArgument.
                certificateArguments += " \"" + trustedCertificateName + "\"";
            }
            // A null workflow makes ToLower throw; Install reports that as Error "Error".
            if (!workflow.ToLower().Equals(WORKFLOW_CAC))
            {

                commandArgs = $"{applicationTargetStr} {QuoteArgument(deviceId)} {QuoteArgument(siteServiceUrl)}" +
                              $" {QuoteArgument(pullPrintUrl)} {QuoteArgument(workflow)} " +
                              $"{enableNonExistUserLogin} {certificateArguments}";
                _logger.Deployment.Log(Vendor,
                    "INSTALLER ARGUMENTS ARE :-" + commandArgs);
            }
            else
            {
                // The client secret has to be obtained before the installer runs.
                _logger.Deployment.Log(Vendor, "Inside the ConstructSmartSdkInstallerInstallAppsCommand " +
                                               "method and going to get the values of Secret");

                // The secret is derived from the customer's private RSA key and the device id; any
                // failure here propagates up to Install's catch block.
                var cacSecret = _ricohCacJwtTokenHelper.GetClientSecret(_customerKeyProvider.Registration.PrivateRsaKey, deviceId);

                var commandArgsWithoutSecret = $"{applicationTargetStr} {QuoteArgument(deviceId)} {QuoteArgument(siteServiceUrl)}" +
                                               $" {QuoteArgument(pullPrintUrl)} {QuoteArgument(workflow)} ";

                commandArgs = commandArgsWithoutSecret + $"{QuoteArgument(cacSecret)} " +
                              $"{certificateArguments}";

                // Logs the argument text with the secret replaced by asterisks.
                _logger.Deployment.Log(Vendor,
                    "INSTALLER ARGUMENTS ARE :-" + commandArgsWithoutSecret + "**** " + certificateArguments);
            }
            
            // Sends the app arguments through the shared builder, which adds the jar, action,
            // address and encoded credentials in front of them.
            return ConstructSmartSdkInstallerCommand(INSTALL_APPS_METHOD, commandArgs);
        }

        private string ConstructSmartSdkInstallerUninstallCommand()
        {
            // Uninstall needs only the application target after the common prefix.
            var applicationTargetStr = GetApplicationTarget();

            return ConstructSmartSdkInstallerCommand(UNINSTALL_METHOD, applicationTargetStr);
        }

        /// <summary>
        /// Applies the Windows command-line quoting rule only when the value contains a space, tab
        /// or quote. Null, empty and simple values are returned unchanged.
        /// </summary>
        private static string QuoteArgument(string value)
        {
            if (string.IsNullOrEmpty(value) || value.IndexOfAny(new[] { ' ', '\t', '"' }) < 0)
            {
                return value;
            }

            // Doubles any backslashes that come right before a quote and escapes the quote, so say
            // "x" becomes say \"x\".
            var escaped = Regex.Replace(value, @"(\\*)""", @"$1$1\""");
            // Trailing backslashes are doubled so they cannot escape the closing quote added next:
            // C:\My Dir\ becomes "C:\My Dir\\".
            escaped = Regex.Replace(escaped, @"(\\+)$", @"$1$1");
            return "\"" + escaped + "\"";
        }

        /**
         * Determine the application Target to use.
         *
         * SecurePrintCAC = for Smart CAC workflows
         * CommonClient = for all other workflows
         */
        private string GetApplicationTarget()
        {
            // This is the same lowercase comparison used when building the app arguments, so the
            // target and the secret-versus-flag choice always agree.
            if (_ricohDeviceSetupDetails.Workflow.ToLower().Equals(WORKFLOW_CAC))
            {
                return "SecurePrintCAC";
            }

            // "CommonClient" for Ricoh Standard-API devices
            return "CommonClient";
        }

        /// <summary>
        /// Called on a thread-pool thread for each stdout line; blank lines and the final null at
        /// end of stream are skipped.
        /// </summary>
        private void SmartsdkInstallerOutputDataReceivedHandler(object sender, DataReceivedEventArgs data)
        {
            if (!string.IsNullOrWhiteSpace(data.Data))
            {
                _logger.Deployment.Log(Vendor,
                    "[smartsdk-installer] " + data.Data);
            }
        }

        /// <summary>
        /// Stderr lines are only logged; they have no effect on the result, which depends on the
        /// exit code alone.
        /// </summary>
        private void SmartsdkInstallerErrorDataReceivedHandler(object sender, DataReceivedEventArgs data)
        {
            if (!string.IsNullOrWhiteSpace(data.Data))
            {
                _logger.Deployment.LogError(Vendor,
                    "[smartsdk-installer] Error: " + data.Data);
            }
        }

        /// <summary>
        /// A non-empty password list takes priority over DevicePassword. For example, ["p1"] gives
        /// p1 plus the default remote password, ["p1","p2","p3"] gives p1 and p2 and ignores p3,
        /// and a null or empty list gives DevicePassword plus the default.
        /// </summary>
        private void DetermineDevicePasswords(out string DevicePassword, out string RemotePassword)
        {
            if (_ricohDeviceSetupDetails.PasswordList != null && _ricohDeviceSetupDetails.PasswordList.Count >= 1)
            {
                DevicePassword = _ricohDeviceSetupDetails.PasswordList[0];
                if (_ricohDeviceSetupDetails.PasswordList.Count >= 2)
                {
                    RemotePassword = _ricohDeviceSetupDetails.PasswordList[1];
                }
                else
                {
                    RemotePassword = DEFAULT_REMOTE_PASSWORD;
                }
            }
            else
            {
                DevicePassword = _ricohDeviceSetupDetails.DevicePassword;
                RemotePassword = DEFAULT_REMOTE_PASSWORD;
            }
        }

        /**
         * Returns a list of certificate file paths.
         */
        private string[] GetCertificateFiles()
        {
            var certDir = AppDataLocator.GetFile(default(Vendor), "Certificates");
            _logger.Deployment.Log(Vendor, "[RicohDeviceSetupHandler.GetCertificateFiles]: certDir = " +
                                           certDir);
            // Returns full paths of the files directly inside the folder, without subfolders, in
            // no guaranteed order; a missing folder throws, and Install catches it.
            return Directory.GetFiles(certDir);
        }

        /// <summary>
        /// Compared with the installer's process exit code; only Success and InvalidCredentials
        /// lead to distinct branches.
        /// </summary>
        private enum SmartsdkInstallerExitCodes
        {
            Success = 0,
            InvalidArguments = 1,
            InvalidCredentials = 2,
            CouldNotGetDeviceAppInfo = 3,
            ErrorUnzippingApplication = 4,
            ErrorReplacingDalpContents = 5,
            InstallAppFailed = 6,
            UninstallAppFailed = 7
        }
    }

    /// <summary>
    /// Lets the common deployment code pick the Ricoh handler by vendor name; each call to the
    /// factory returns a new handler, so per-call state is not shared between deployments.
    /// </summary>
    public class RicohDeviceSetupHandlerProvider : IVendorSpecificSetupProvider
    {
        private readonly Func<IRicohDeviceSetupHandler> _handlerFactory;

        public RicohDeviceSetupHandlerProvider(Func<IRicohDeviceSetupHandler> handlerFactory)
        {
            _handlerFactory = handlerFactory;
        }

        public bool SupportsVendor(string vendorStSring)
        {
            // The match ignores case, so "RICOH" and "Ricoh" both match, and a null vendor string
            // throws.
            return vendorStSring.ToLower() == "ricoh";
        }

        public IDeviceSetupHandler GetVendorSpecificHandler()
        {
            return _handlerFactory();
        }
    }
}
