/*
 * Handles device setup requests for the Solvimex vendor. Install and uninstall first build a
 * provisioner and a credential set from the same setup dictionary. They then ask the credential
 * management service for a working admin name and password, and register or unregister the
 * application with those credentials. Results come back through out parameters created from
 * injected factories. Exception messages that contain known SDK texts are replaced with resource
 * strings before being stored as the error.
 */
using System;
using System.Collections.Generic;
using Mps.Client.Mfp.Solvimex.Deployment.Interface;
using mps.client.mfp.deployment.common.Implementation;
using ElteLix.Mps.Client.Mfp.Constants;
using mps.client.mfp.deployment.common.Interface;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Mps.Client.Mfp.Solvimex.Common.Implementation;
using Mps.Client.Mfp.Solvimex.Common.Interfaces;
using Mps.Client.Mfp.Solvimex.Deployment;
using Mps.Client.Mfp.Solvimex.Deployment.Solvimex_GlobalResources;

namespace Mps.Client.Mfp.Solvimex.Deployment.Implementation
{
    /// <summary>
    /// This class implements the IDeviceSetupHandler as defined in the mps.client.mfp.deployment.common library.
    /// It is intended to handle install / uninstall / check install requests and case them into the appropriate
    /// SetupDetails and provisioner.
    /// </summary>
    public class SolvimexDeviceSetupHandler : ISolvimexDeviceSetupHandler
    {
        private const string MethodNotImplemented = "method not implemented";
        private readonly ILogProvider _logger;
        /// <summary>
        /// Builds one provisioner per request from the setup dictionary; the Autofac module defines
        /// this factory.
        /// </summary>
        private readonly Func<IDictionary<string, string>, ISolvimexProvisioner> _solvimexProvisionerFactory;
        private readonly Func<string, SolvimexDeploymentException> _solvimexDeploymentExceptionFactory;
        /// <summary>
        /// Invoked once per call, so every request gets its own result object.
        /// </summary>
        private readonly Func<InstallResult> _installResultFactory;
        private readonly Func<UninstallResult> _uninstallResultFactory;
        private readonly IGlobalSettingsClient _globalSettingsClient;
        private readonly ICustomerIdProvider _customerIdProvider;
        /// <summary>
        /// Picks working admin credentials for the device from the set built by
        /// SetCredentialsForCredentialsManagement.
        /// </summary>
        private readonly ISolvimexCredentialManagement _solvimexCredentialManagement;
        
        /// <summary>
        /// Tags every log entry this handler writes.
        /// </summary>
        public Vendor Vendor { get; } = Vendor.SolvimexEsOd;

        public SolvimexDeviceSetupHandler(ILogProvider logger,
            Func<IDictionary<string, string>, ISolvimexProvisioner> solvimexProvisionerFactory,
            Func<string, SolvimexDeploymentException> solvimexDeploymentExceptionFactory,
            Func<InstallResult> installResult,
            Func<UninstallResult> uninstallResult,
            IGlobalSettingsClient globalSettingsClient,
            ICustomerIdProvider customerIdProvider,
            ISolvimexCredentialManagement solvimexCredentialManagement)
        {
            _solvimexProvisionerFactory = solvimexProvisionerFactory;
            _logger = logger;
            _solvimexDeploymentExceptionFactory = solvimexDeploymentExceptionFactory;
            _installResultFactory = installResult;
            _uninstallResultFactory = uninstallResult;
            _globalSettingsClient = globalSettingsClient;
            _customerIdProvider = customerIdProvider;
            _solvimexCredentialManagement = solvimexCredentialManagement;
        }

        public void CheckInstall(IDictionary<string, string> setupDetails, out CheckInstallResult checkInstallResult)
        {
            var methodName = nameof(SolvimexDeviceSetupHandler) + "." + nameof(CheckInstall);
            throw _solvimexDeploymentExceptionFactory(methodName + " " + MethodNotImplemented);
        }

        public void CheckPrerequisites(IDictionary<string, string> setupDetails,
            out CheckPrerequisitesResult checkPrerequisitesResult)
        {
            var methodName = nameof(SolvimexDeviceSetupHandler) + "." + nameof(CheckPrerequisites);
            throw _solvimexDeploymentExceptionFactory(methodName + " " + MethodNotImplemented);
        }

        /// <summary>
        /// This is the Install as called from device setup. It instantiates the provisioner and calls install
        /// </summary>
        /// <param name="setupDetails"></param>
        /// <param name="installResult"></param>
        public void Install(IDictionary<string, string> setupDetails, out InstallResult installResult)
        {
            string methodName = nameof(SolvimexDeviceSetupHandler) + "." + nameof(Install);
            // Created before the try, so the out parameter is assigned even when an exception is
            // caught below.
            installResult = _installResultFactory.Invoke();
            _logger.Deployment.Log(Vendor, "[" + methodName + "] called");
            try
            {
                // Sits inside the try, so failures while parsing setup details or resolving
                // services end up in installResult.Error.
                var provisioner = _solvimexProvisionerFactory(setupDetails);
                var solvimexCredentials = SetCredentialsForCredentialsManagement(setupDetails);

                // Returns a bool synchronously. When it is true, adminName and adminPassword hold
                // the credentials the provisioner must use.
                if (_solvimexCredentialManagement.IdentifyValidAdminCredentialAsync(out string adminName, out string adminPassword, solvimexCredentials))
                {
                    // The password comes first, then the name.
                    provisioner.SetNewUsernamePassword(adminPassword,adminName);
                    var isRegistered = provisioner.RegisterApplication();
                    // The registration message is copied even on success.
                    installResult.IsInstalled = isRegistered.Success;
                    installResult.Error = isRegistered.Message;
                }
                else
                {
                    installResult.IsInstalled = false;
                    installResult.Error = "Invalid Admin Credentials";
                }
            }
            catch (Exception ex)
            {
                // Logs the whole exception, stack trace included, through its string form.
                _logger.Deployment.LogError(Vendor, "Exception caught in [" + methodName + "]" + ex);
                // IsInstalled keeps the value the result factory gave it; only Error is set here.
                installResult.Error = ResolveErrorMessage(ex.Message.ToString());
            }
        }

        /// <summary>
        /// This is the Uninstall as called from device setup. It instantiates the provisioner and calls uninstall
        /// </summary>
        /// <param name="setupDetails"></param>
        /// <param name="uninstallResult"></param>
        public void Uninstall(IDictionary<string, string> setupDetails, out UninstallResult uninstallResult)
        {
            var methodName = nameof(SolvimexDeviceSetupHandler) + "." + nameof(Uninstall);
            uninstallResult = _uninstallResultFactory.Invoke();
            _logger.Deployment.Log(Vendor, "[" + methodName + "] called");
            // Unlike Install, these two calls sit outside the try, so a bad setup dictionary makes
            // Uninstall throw instead of reporting through uninstallResult.
            var solvimexProvisioner = _solvimexProvisionerFactory(setupDetails);
            var solvimexCredentials = SetCredentialsForCredentialsManagement(setupDetails);
            try
            {
                if (_solvimexCredentialManagement.IdentifyValidAdminCredentialAsync(out string adminName, out string adminPassword, solvimexCredentials))
                {
                    solvimexProvisioner.SetNewUsernamePassword(adminPassword, adminName);
                    var isUnRegistered = solvimexProvisioner.UnRegisterApplication();
                    uninstallResult.IsUninstalled = isUnRegistered.Success;
                    uninstallResult.Error = isUnRegistered.Message;
                }
                else
                {
                    uninstallResult.IsUninstalled = false;
                    uninstallResult.Error = "Invalid admin credentials";
                }
            }
            catch (Exception ex)
            {
                _logger.Deployment.LogError(Vendor, "Exception caught in [" + methodName + "]" + ex);
                // Same mapping as in Install: known SDK texts become resource messages, and any
                // other message passes through unchanged.
                uninstallResult.Error = ResolveErrorMessage(ex.Message.ToString());
            }
        }

        /// <summary>
        ///This method checks if the device is reachable and if the authentication service has been temporarily interrupted,
        /// If true then it Resolves the error messages
        /// </summary>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        private string ResolveErrorMessage(string errorMessage)
        {

            // The message is lowercased with the current culture before the test, so a resource
            // value containing capitals can never match here.
            if(errorMessage.ToLower().Contains(GlobalResource.PRINTER_NOT_REACHABLE_SOLVIMEX_SDK_MESSAGE))
            {
                return GlobalResource.ERROR_PRINTER_NOT_REACHABLE;
            }
            else if (errorMessage.ToLower().Contains(GlobalResource.USER_OPERATING_PANEL))
            {
                // Returns the resource text itself, not the original message.
                return GlobalResource.USER_OPERATING_PANEL;
            }

            else
            {
                // No known text was found, so the exception message is returned as it is.
                return errorMessage;
            }
        }

        /// <summary>
        /// This method set the user name and password from setup details
        /// </summary>
        /// <param name="setupDetails"></param>
        /// <returns></returns>
        private SolvimexCredentials SetCredentialsForCredentialsManagement(IDictionary<string, string> setupDetails)
        {
            SolvimexCredentials solvimexCredentials = new SolvimexCredentials();
            // Username and password are read only when DevicePassword exists. In that case a
            // missing DeviceUsername throws KeyNotFoundException.
            if (!setupDetails.ContainsKey("DevicePassword"))
            {
                solvimexCredentials.Username = string.Empty;
                solvimexCredentials.Password = string.Empty;
            }
            else
            {
                solvimexCredentials.Username = setupDetails["DeviceUsername"];
                solvimexCredentials.Password = setupDetails["DevicePassword"];
            }
            // Converts the customer id to its string form and parses it as a Guid; a value that is
            // not a Guid throws FormatException.
            solvimexCredentials.CustomerId = Guid.Parse(_customerIdProvider.CustomerId.ToString());
            // DeviceId and DeviceAddress are required keys. A missing one throws
            // KeyNotFoundException, and a DeviceId that is not a Guid throws FormatException.
            solvimexCredentials.DeviceId = Guid.Parse(setupDetails["DeviceId"]);
            solvimexCredentials.DeviceIpAddress = setupDetails["DeviceAddress"];
            return solvimexCredentials;
        }
    }
}
