/*
 * Installs and removes X509 certificates on an HP device through a DeviceManager, working either
 * on one certificate looked up by thumbprint or on the full set returned by
 * GetCertificatesFromDisk. Every method first returns an error result when the DeviceManager or
 * its Device is null, then asks the device whether each certificate is present, so installs and
 * removals happen only when needed and an already-correct state counts as success. A failed
 * presence check ends any method at once. The bulk install carries on past install failures and
 * returns the first one, while the bulk uninstall stops at the first failed removal.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using ElteLix.Mfp.Utils.Oxpd.Implementation;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Hp.Deployment.Interface;
using ElteLix.Mps.Client.Mfp.Interfaces;
using mps.client.mfp.deployment.common.Interface;

namespace ElteLix.Mps.Client.Mfp.Hp.Deployment.Implementation
{
    /// <summary>
    /// HpCertificateInstaller
    /// </summary>
    public class HpCertificateInstaller : IHpCertificateInstaller
    {
        private readonly ILogProvider _logger;
        /// <summary>
        /// Each method requires Device to be set on this manager; a null manager or Device gives
        /// the "not initialized" result instead of an exception.
        /// </summary>
        private readonly DeviceManager _deviceManager;
        private readonly ICertificateProvider _certificateProvider;

        public HpCertificateInstaller(ILogProvider logger, DeviceManager deviceManager, ICertificateProvider certificateProvider)
        {
            _logger = logger;
            _deviceManager = deviceManager;
            _certificateProvider = certificateProvider;
        }

        /// <summary>
        /// Installs the certificate on clone using the thumbprint as the identifier.
        /// </summary>
        /// <param name="thumbprint">The thumbprint.</param>
        /// <returns>DeviceManagerResult.</returns>
        public DeviceManagerResult InstallCertificate(string thumbprint)
        {
            // This failed default is what the guard below returns.
            var result = new DeviceManagerResult { Success = false, Error = string.Empty, Exception = null };

            if (_deviceManager?.Device == null)
            {
                result.Success = false;
                result.Error = "DeviceManager not initialized";
                result.Exception = null;

                return result;
            }

            // First, check the certificate is not installed before attempting to install it. Installation will error out.
            var certificate = _certificateProvider.GetCertificateByThumbprint(thumbprint);
            // isInstalled is only acted on when the check itself succeeded; otherwise its failure
            // result is returned unchanged.
            result = _deviceManager.IsHttpsCertificateInstalled(certificate, out var isInstalled);
            if (!result.Success)
            {
                return result;
            }

            if (!isInstalled) 
            {
                _logger.Deployment.Log(Vendor.Hp, "[HpCertificateInstaller.InstallCertificate] (thumbprint) installing " + certificate.FriendlyName + " on " + _deviceManager.Device.Address + ".");

                // The install's own result becomes the method's result; the out value is not used.
                result = _deviceManager.InstallX509Certificate(certificate, out var postInstallational);
            }
            else
            {
                // Already installed counts as success, set on the result object returned by the
                // presence check.
                result.Success = true;
                result.Error = "";
                result.Exception = null;
            }

            return result;
        }
 
        /// <summary>
        /// Installs this instance.
        /// </summary>
        /// <returns>DeviceManagerResult.</returns>
        public DeviceManagerResult InstallRequiredCertificates()
        {
            var result = new DeviceManagerResult { Success = false, Error = string.Empty, Exception = null };

            if (_deviceManager?.Device == null)
            {
                result.Success = false;
                result.Error = "DeviceManager not initialized";
                result.Exception = null;

                return result;
            }

            // With an empty collection the loop never runs and the initial result (Success =
            // false, empty Error) is returned.
            var certificates = _certificateProvider.GetCertificatesFromDisk();

            // Holds the first install failure so later successes cannot hide it.
            DeviceManagerResult failedResult = null;

            // Install certificates on device
            foreach (var certificate in certificates)
            {
                // A failed presence check returns at once, and any install failure already held in
                // failedResult is not reported.
                result = _deviceManager.IsHttpsCertificateInstalled(certificate, out var isInstalled);
                if (!result.Success)
                {
                    return result;
                }

                if (!isInstalled)
                {
                    _logger.Deployment.Log(Vendor.Hp, "[HpCertificateInstaller.InstallRequiredCertificates] installing " + certificate.Subject + " (" +  certificate.Thumbprint + ") on " + _deviceManager.Device.Address + ".");

                    result = _deviceManager.InstallX509Certificate(certificate, out var isSuccessful);
                    // An install failure is logged, and the loop goes on. The first install
                    // failure is kept and returned once the loop ends.
                    if (!result.Success)
                    {
                        _logger.Deployment.Log(Vendor.Hp, "[HpCertificateInstaller.InstallRequiredCertificates] failed installing " + certificate.Subject + " (" + certificate.Thumbprint + ") on " + _deviceManager.Device.Address + ".");
                        // The ?? keeps the earliest failure: if certificates A and B both fail to
                        // install, A's result is returned.
                        failedResult = failedResult ?? result;
                    }
                }
                else
                {
                    _logger.Deployment.Log(Vendor.Hp, "[HpCertificateInstaller.InstallRequiredCertificates] " + certificate.Subject + " (" + certificate.Thumbprint + ") was already installed on " + _deviceManager.Device.Address + ".");
                    // Overwrites the presence-check result so an already installed certificate
                    // counts as success.
                    result.Success = true;
                    result.Error = "";
                    result.Exception = null;
                }
            }

            // For A installed, B failing and C already present, result holds C's success, but B's
            // failure is returned.
            return failedResult ?? result;
        }

        /// <summary>
        /// Uninstalls the certificate on clone using the thumbprint as the identifier.
        /// </summary>
        /// <param name="thumbprint">The thumbprint.</param>
        /// <returns>DeviceManagerResult.</returns>
        public DeviceManagerResult UninstallCertificate(string thumbprint)
        {
            var result = new DeviceManagerResult { Success = false, Error = string.Empty, Exception = null };
            if (_deviceManager?.Device == null)
            {
                result.Success = false;
                result.Error = "DeviceManager not initialized";
                result.Exception = null;

                return result;
            }

            // First, check the certificate is installed before attempting to uninstall it. Uninstallation will error out.
            var certificate = _certificateProvider.GetCertificateByThumbprint(thumbprint);
            // Same pattern as InstallCertificate: a failed check returns immediately and
            // isInstalled is used only after success.
            result = _deviceManager.IsHttpsCertificateInstalled(certificate, out var isInstalled);
            if (!result.Success)
            {
                return result;
            }

            if (isInstalled) 
            {
                _logger.Deployment.Log(Vendor.Hp, "[HpCertificateInstaller.UninstallCertificate] (thumbprint) uninstalling " + certificate.Subject + " on " + _deviceManager.Device.Address + ".");

                // The removal's result becomes the method's result; the out value is not used.
                result = _deviceManager.UninstallX509Certificate(certificate, out var postInstallational);
            }
            else
            {
                // Nothing to remove counts as success.
                result.Success = true;
                result.Error = "";
                result.Exception = null;
            }

            return result;
        }

        /// <summary>
        /// Uninstalls required certificates
        /// </summary>
        /// <returns>DeviceManagerResult.</returns>
        public DeviceManagerResult UninstallRequiredCertificates()
        {
            var result = new DeviceManagerResult { Success = false, Error = string.Empty, Exception = null };

            if (_deviceManager?.Device == null)
            {
                result.Success = false;
                result.Error = "DeviceManager not initialized";
                result.Exception = null;

                return result;
            }

            // An empty collection returns the initial failed result, matching
            // InstallRequiredCertificates.
            var certificates = _certificateProvider.GetCertificatesFromDisk();

            // Uninstall certificates on device
            foreach (var certificate in certificates)
            {
                // A failed presence check returns immediately, leaving any later certificates
                // unchecked.
                result = _deviceManager.IsHttpsCertificateInstalled(certificate, out var isInstalled);
                if (!result.Success)
                {
                    return result;
                }

                if (isInstalled)
                {
                    _logger.Deployment.Log(Vendor.Hp, "[HpCertificateInstaller.UninstallRequiredCertificates] uninstalling " + certificate.FriendlyName + " from " + _deviceManager.Device.Address + ".");

                    result = _deviceManager.UninstallX509Certificate(certificate, out var isSuccessful);
                    if (!result.Success)
                    {
                        // Unlike the bulk install, the first failed removal ends the loop, so
                        // later certificates stay on the device and this failure is returned.
                        break;
                    }
                }
                else
                {
                    result.Success = true;
                    // Is only 'not' successful when there is an error, or exception. We need to handle the scenario when the
                    // cert is not installed, which is a success result.
                }
            }

            // Returns the last result seen: for A removed and B not installed, B's success is
            // returned.
            return result;
        }
    }
}
