/*
 * Installs and uninstalls a solution on a KM device, working from a string dictionary of setup
 * details. Install and Uninstall each parse the dictionary into a details object kept in a field.
 * Each then builds a device with its address and password and wraps it in a provisioner. Before
 * the final install or uninstall call, the device info provider must be initialized, the
 * provisioner must initialize, and an admin login must succeed. The login check tries the supplied
 * password first, then stored credentials from the global settings client, and records the group
 * that works as preferred. Failures inside the try block end in a result object with error text
 * rather than a thrown exception.
 */
using mps.client.mfp.deployment.common.Implementation;
using mps.client.mfp.deployment.common.Interface;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;
using System.Collections.Generic;
using System.Web;
using SDK = ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Interface;
using Res = ElteLix.Mps.Client.Mfp.Km.Deployment.App_GlobalResources;
using KmInternal = ElteLix.Mps.Client.Mfp.Km.Deployment.Interface;

namespace ElteLix.Mps.Client.Mfp.Km.Deployment.Implementation
{
    public class KmDeviceSetupHandler : Interface.IKmDeviceSetupHandler
    {
        private readonly ILogProvider _logger;
        /// <summary>
        /// Not readonly because each Install or Uninstall call replaces it. The credential check
        /// reads CustomerId and DeviceId from it, so it must be set before that check runs.
        /// </summary>
        private KmInternal.IKmDeviceSetupDetails _kmDeviceSetupDetails;

        /// <summary>
        /// Builds a provisioner around an already configured device; each call creates its own
        /// provisioner and keeps it only in a local.
        /// </summary>
        private readonly Func<Commons.Interface.IKmDevice, KmInternal.IKmProvisioner> _kmProvisionerFactory;
        private readonly Func<Commons.Interface.IKmDevice> _kmDeviceFactory;
        private readonly Func<IDictionary<string, string>, KmInternal.IKmDeviceSetupDetails> _detailsFactory;
        private readonly IDeploymentEnvironment _deploymentEnvironment;
        private readonly Commons.Interface.IKmEnvironment _kmEnvironment;
        private readonly IGlobalSettingsClient _globalSettingsClient;
        /// <summary>
        /// Always KM for this handler.
        /// </summary>
        public Vendor Vendor { get; } = Vendor.KM;

        public KmDeviceSetupHandler(ILogProvider logger,
            Func<SDK.IKmDevice, KmInternal.IKmProvisioner> kmProvisionerFactory,
            Func<IDictionary<string, string>, KmInternal.IKmDeviceSetupDetails> detailsFactory,
            IDeploymentEnvironment deploymentEnvironment,
            Commons.Interface.IKmEnvironment kmEnvironment,
            Func<SDK.IKmDevice> kmDeviceFactory,
            IGlobalSettingsClient globalSettingsClient)
        {
            _logger = logger;
            _kmProvisionerFactory = kmProvisionerFactory;
            _detailsFactory = detailsFactory;
            _deploymentEnvironment = deploymentEnvironment;
            _kmEnvironment = kmEnvironment;
            _kmDeviceFactory = kmDeviceFactory;
            _globalSettingsClient = globalSettingsClient;
        }

        public void Install(IDictionary<string, string> setupDetails, out InstallResult installResult)
        {
            // Starts as not installed with an empty error, so any path that skips the success
            // assignment reports failure.
            var result = new InstallResult{Error = "", IsInstalled = false};

            try
            {
                _logger.Deployment.Log(Vendor.KM, "[KmDeviceSetupHandler.Install]");
                // Assigned before anything else reads the field; if the factory throws here, the
                // catch logs DeviceId through a null-conditional because the field may still be
                // null.
                _kmDeviceSetupDetails = _detailsFactory(setupDetails);
                _logger.Deployment.Log(Vendor.KM, "[KmDeviceSetupHandler.Install] called for device " + _kmDeviceSetupDetails.DeviceId + " ");

                var device = _kmDeviceFactory();
                device.IpAddress = _kmDeviceSetupDetails.DeviceAddress;
                device.Password = _kmDeviceSetupDetails.DevicePassword;

                var kmProvisioner = _kmProvisionerFactory(device);

                // A device whose info provider is not initialized is reported with the
                // communication-failure resource text before Initialize is attempted.
                if (!kmProvisioner.DeviceConfigurator.DeviceInfoProvider.Initialized)
                {
                    result.IsInstalled = false;
                    result.Error = Res.GlobalResource.ERROR_COMMUNICATION_FAILURE;
                    // An out parameter must be assigned on every return path, so each early exit
                    // copies the result before returning.
                    installResult = result;
                    return;
                }
                var messageSdkInitResult = kmProvisioner.Initialize(_kmDeviceSetupDetails);
                if (!messageSdkInitResult.Success)
                {
                    result.IsInstalled = false;
                    result.Error = messageSdkInitResult.Message;
                    installResult = result;
                    return;
                }

                string outPassword;
                string credentialError;
                // On success, the working password (supplied or stored) replaces the one on the
                // device object that was passed to the provisioner factory. On failure, an empty
                // login message falls back to the invalid-credentials resource text.
                if (IdentifyValidAdminCredentialAsync(kmProvisioner, device, out outPassword, out credentialError))
                {
                    device.Password = outPassword;
                }
                else
                {
                    result.IsInstalled = false;
                    result.Error = GetCredentialErrorMessage(credentialError);
                    installResult = result;
                    return;
                }

                // Guid.Parse throws FormatException for a DeviceId that is not a GUID; the catch
                // below turns that into the plain "Error" text.
                messageSdkInitResult = kmProvisioner.InstallSolution(Guid.Parse(_kmDeviceSetupDetails.DeviceId), _kmDeviceSetupDetails.ThemeName);
                if (!messageSdkInitResult.Success)
                {
                    result.IsInstalled = false;
                    result.Error = messageSdkInitResult.Message;
                    installResult = result;
                    return;
                }

                result.Error = "";
                result.IsInstalled = true;
            }
            catch (Exception ex)
            {
                // Any exception, including from the factories or Guid.Parse, collapses to
                // IsInstalled false and Error "Error"; the detail goes only to the log.
                _logger.Deployment.LogError(Vendor.KM, ex, "Exception caught in [KmDeviceSetupHandler.Install] for device " + _kmDeviceSetupDetails?.DeviceId);
                result.Error = "Error";
                result.IsInstalled = false;
            }
            installResult = result;
        }

        public void Uninstall(IDictionary<string, string> setupDetails, out UninstallResult uninstallResult)
        {
            var result = new UninstallResult{IsUninstalled = false, Error = ""};

            try
            {
                _logger.Deployment.Log(Vendor.KM, "[KmDeviceSetupHandler.Uninstall]");
                _kmDeviceSetupDetails = _detailsFactory(setupDetails);
                _logger.Deployment.Log(Vendor.KM, "[KmDeviceSetupHandler.Uninstall] called for device " + _kmDeviceSetupDetails.DeviceId + " ");

                var device = _kmDeviceFactory();
                device.IpAddress = _kmDeviceSetupDetails.DeviceAddress;
                device.Password = _kmDeviceSetupDetails.DevicePassword;

                // Unlike Install, an empty or missing password is rejected with the no-password
                // resource text before any provisioner is built.
                if (string.IsNullOrEmpty(_kmDeviceSetupDetails.DevicePassword))
                {
                    _logger.Deployment.LogError(Vendor.KM, "[KmDeviceSetupHandler.Uninstall] request to uninstall on device " + _kmDeviceSetupDetails.DeviceId + " did not contain a password.");
                    result.IsUninstalled = false;
                    result.Error = Res.GlobalResource.ERROR_NO_PASSWORD1;
                    uninstallResult = result;
                    return;
                }

                var kmProvisioner = _kmProvisionerFactory(device);

                if (!kmProvisioner.DeviceConfigurator.DeviceInfoProvider.Initialized)
                {
                    result.IsUninstalled = false;
                    result.Error = Res.GlobalResource.ERROR_COMMUNICATION_FAILURE;
                    uninstallResult = result;
                    return;
                }
                var messageSdkInitResult = kmProvisioner.Initialize(_kmDeviceSetupDetails);
                if (!messageSdkInitResult.Success)
                {
                    result.IsUninstalled = false;
                    result.Error = messageSdkInitResult.Message;
                    uninstallResult = result;
                    return;
                }

                string outPassword;
                string credentialError;
                if (IdentifyValidAdminCredentialAsync(kmProvisioner, device, out outPassword, out credentialError))
                {
                    device.Password = outPassword;
                }
                else
                {
                    result.IsUninstalled = false;
                    result.Error = GetCredentialErrorMessage(credentialError);
                    uninstallResult = result;
                    return;
                }

                // The return value of UnRegisterIcon is not checked, so the uninstall proceeds
                // whatever it reports; only UninstallSolution decides IsUninstalled.
                kmProvisioner.UnRegisterIcon(Guid.Parse(_kmDeviceSetupDetails.DeviceId));
                
                messageSdkInitResult = kmProvisioner.UninstallSolution(Guid.Parse(_kmDeviceSetupDetails.DeviceId));
                if ((!messageSdkInitResult.Success))
                {
                    result.IsUninstalled = false;
                    result.Error = messageSdkInitResult.Message;
                    uninstallResult = result;
                    return;
                }
                result.Error = "";
                result.IsUninstalled = true;
            }
            catch (Exception ex)
            {
                _logger.Deployment.LogError(Vendor.KM, ex, "Exception caught in [KmDeviceSetupHandler.Uninstall] for device " + _kmDeviceSetupDetails?.DeviceId);
                result.Error = "Error";
                result.IsUninstalled = false;
            }
            uninstallResult = result;
        }

        /// <summary>
        /// identify admin password to use 
        /// </summary>
        private bool IdentifyValidAdminCredentialAsync(KmInternal.IKmProvisioner kmProvisioner, Commons.Interface.IKmDevice device, out string password, out string credentialError)
        {
            // Returns true only after a successful AdminLogin, which is immediately followed by
            // AdminLogout. Example: the supplied password fails with message M and the second
            // stored credential succeeds. Password then holds that stored value and its group key
            // is saved as preferred. CredentialError still holds M, but the caller ignores it
            // because the result is true.
            bool isValidCredential = false;
            // If the login with the supplied password succeeds, the out password stays the one
            // already set on the device.
            password = device.Password;
            credentialError = "";

            try
            {
                // Probes with the supplied password, so a device that accepts that login never
                // consults the stored credentials.
                var result = kmProvisioner.DeviceConfigurator.AdminLogin(password ?? "");
                if (result.Success)
                {
                    kmProvisioner.DeviceConfigurator.AdminLogout();
                    isValidCredential = true;
                }
                else
                {
                    // Keeps only the message from the supplied-password attempt; failures of the
                    // stored credentials below do not overwrite it.
                    credentialError = result.Message;
                    
                    // Both ids must parse as GUIDs; a FormatException here is caught below,
                    // leaving the method false with credentialError holding the first login
                    // message.
                    var customerId = Guid.Parse(_kmDeviceSetupDetails.CustomerId);
                    var deviceId = Guid.Parse(_kmDeviceSetupDetails.DeviceId);
                    // Walks every credential group returned for this customer, device and vendor,
                    // in the order the client yields them, and stops at the first password that
                    // logs in.
                    foreach (var vendorCredentials in _globalSettingsClient.GetDeviceCredentials(customerId, deviceId, Vendor.KM.ToString()))
                    {
                        foreach (var deviceCredential in vendorCredentials.Value)
                        {
                            // Only the first value of each credential entry is tried as the
                            // password; an empty value collection throws on this index and is
                            // caught below, ending the search.
                            password = deviceCredential.Value[0];
                            result = kmProvisioner.DeviceConfigurator.AdminLogin(password);
                            if (result.Success)
                            {
                                kmProvisioner.DeviceConfigurator.AdminLogout();
                                // Records the outer group key, not the individual credential
                                // entry, as the preferred credential.
                                _globalSettingsClient.SetPreferredDeviceCredential(customerId, deviceId, vendorCredentials.Key.ToString());
                                isValidCredential = true;
                                return isValidCredential;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and the method returns false; if the first AdminLogin
                // threw, credentialError is still empty.
                _logger.Deployment.LogError(Vendor.KM, ex, "Exception caught in [KmDeviceSetupHandler.IdentifyValidAdminCredentialAsync].");
            }
            return isValidCredential;
        }
        private string GetCredentialErrorMessage(string credentialError)
        {
            // An empty error, for example when the first login threw, becomes the
            // invalid-credentials resource text; any other text is passed through unchanged.
            if (string.IsNullOrEmpty(credentialError))
                return Res.GlobalResource.ERROR_INVALID_CREDENTIALS;
            return credentialError;
        }
    }
}
