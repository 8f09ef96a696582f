using System;
using System.Collections.Generic;
using Autofac;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Lexmark.Deployment.Interface;
using Mps.Client.Mfp.Lexmark.Deployment.Lexmark_GlobalResources;
using mps.client.mfp.deployment.common.Implementation;

namespace Mps.Client.Mfp.Lexmark.Deployment.Implementation
{
    /// <summary>
    /// Handles install / uninstall requests from device setup: maps the setup details and runs the
    /// provisioner in a lifetime scope of its own (one browser session per provisioning run).
    /// </summary>
    public class LexmarkDeviceSetupHandler : ILexmarkDeviceSetupHandler
    {
        private readonly ILogProvider _logger;
        private readonly Func<IDictionary<string, string>, ILexmarkDeviceSetupDetails> _detailsFactory;
        private readonly ILifetimeScope _lifetimeScope;

        public Vendor Vendor { get; } = Vendor.Lexmark;

        public LexmarkDeviceSetupHandler(ILogProvider logger,
            Func<IDictionary<string, string>, ILexmarkDeviceSetupDetails> detailsFactory, ILifetimeScope lifetimeScope)
        {
            _logger = logger;
            _detailsFactory = detailsFactory;
            _lifetimeScope = lifetimeScope;
        }

        public void Install(IDictionary<string, string> setupDetails, out InstallResult installResult)
        {
            installResult = new InstallResult { IsInstalled = false, Error = "" };
            _logger.Deployment.Log(Vendor, "[LexmarkDeviceSetupHandler.Install] called");
            try
            {
                var result = Provision(setupDetails, provisioner => provisioner.InstallSolution());
                installResult.IsInstalled = result.IsSuccess;
                installResult.Error = result.IsSuccess ? "" : result.Message;
            }
            catch (Exception ex)
            {
                _logger.Deployment.LogError(Vendor, ex, "Exception caught in [LexmarkDeviceSetupHandler.Install] " + ex.Message);
                installResult.Error = GlobalResources.INSTALL_UNSUCCESSFUL;
            }
        }

        public void Uninstall(IDictionary<string, string> setupDetails, out UninstallResult uninstallResult)
        {
            uninstallResult = new UninstallResult { IsUninstalled = false, Error = "" };
            _logger.Deployment.Log(Vendor, "[LexmarkDeviceSetupHandler.Uninstall] called");
            try
            {
                var result = Provision(setupDetails, provisioner => provisioner.UnInstallSolution());
                uninstallResult.IsUninstalled = result.IsSuccess;
                uninstallResult.Error = result.IsSuccess ? "" : result.Message;
            }
            catch (Exception ex)
            {
                _logger.Deployment.LogError(Vendor, ex, "Exception caught in [LexmarkDeviceSetupHandler.Uninstall] " + ex.Message);
                uninstallResult.Error = GlobalResources.UNINSTALL_UNSUCCESSFUL;
            }
        }

        private GenericResult Provision(IDictionary<string, string> setupDetails, Func<ILexmarkProvisioner, GenericResult> step)
        {
            var details = _detailsFactory(setupDetails);
            using (var scope = _lifetimeScope.BeginLifetimeScope(b => b.RegisterInstance(details).As<ILexmarkDeviceSetupDetails>()))
            {
                return step(scope.Resolve<ILexmarkProvisioner>());
            }
        }
    }
}
