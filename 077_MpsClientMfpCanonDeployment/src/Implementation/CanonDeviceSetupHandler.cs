using System;
using System.Collections.Generic;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using mps.client.mfp.deployment.common.Implementation;
using mps.client.mfp.deployment.common.Interface;

namespace Mps.Client.Mfp.Canon.Deployment.Implementation
{
    /// <summary>
    /// Hands the deployment service's requests for a Canon device to a CanonDeployment built from
    /// that request's setup details; a failing step comes back as not done, with its reason.
    /// </summary>
    public class CanonDeviceSetupHandler : IDeviceSetupHandler, IDeviceSetupChecker
    {
        private readonly ILogProvider _logger;
        private readonly Func<IDictionary<string, string>, CanonDeployment> _deploymentFactory;

        public CanonDeviceSetupHandler(ILogProvider logger, Func<IDictionary<string, string>, CanonDeployment> deploymentFactory)
        {
            _logger = logger;
            _deploymentFactory = deploymentFactory;
        }

        public void Install(IDictionary<string, string> setupDetails, out InstallResult installResult)
        {
            var installed = Run(nameof(Install), setupDetails, deployment => deployment.StartDeployment(), out var error);
            installResult = new InstallResult { IsInstalled = installed, Error = error };
        }

        public void Uninstall(IDictionary<string, string> setupDetails, out UninstallResult uninstallResult)
        {
            var uninstalled = Run(nameof(Uninstall), setupDetails, deployment => { deployment.UnInstallApplication(); return true; }, out var error);
            uninstallResult = new UninstallResult { IsUninstalled = uninstalled, Error = error };
        }

        public void CheckInstall(IDictionary<string, string> setupDetails, out CheckInstallResult checkInstallResult)
        {
            var installed = Run(nameof(CheckInstall), setupDetails, deployment => deployment.IsInstalled(), out var error);
            checkInstallResult = new CheckInstallResult { IsInstalled = installed, Error = error };
        }

        public void CheckPrerequisites(IDictionary<string, string> setupDetails, out CheckPrerequisitesResult checkPrerequisitesResult)
        {
            throw new NotSupportedException($"[{nameof(CanonDeviceSetupHandler)}.{nameof(CheckPrerequisites)}] the Canon deployment has no prerequisites check.");
        }

        private bool Run(string operation, IDictionary<string, string> setupDetails, Func<CanonDeployment, bool> step, out string error)
        {
            error = "";
            _logger.Deployment.Log(Vendor.Canon, $"[{nameof(CanonDeviceSetupHandler)}.{operation}] called");
            try
            {
                return step(_deploymentFactory(setupDetails));
            }
            catch (Exception ex)
            {
                _logger.Deployment.LogError(Vendor.Canon, ex, $"Exception caught in [{nameof(CanonDeviceSetupHandler)}.{operation}]");
                error = ex.Message;
                return false;
            }
        }
    }

    /// <summary>
    /// Supplies a new Canon setup handler for each request; the make matches "canon" in any case.
    /// </summary>
    public class CanonDeviceSetupHandlerProvider : IVendorSpecificSetupProvider
    {
        private readonly Func<CanonDeviceSetupHandler> _handlerFactory;

        public CanonDeviceSetupHandlerProvider(Func<CanonDeviceSetupHandler> handlerFactory)
        {
            _handlerFactory = handlerFactory;
        }

        public bool SupportsVendor(string vendorString)
        {
            return vendorString.ToLower() == "canon";
        }

        public IDeviceSetupHandler GetVendorSpecificHandler()
        {
            return _handlerFactory();
        }
    }
}
