/*
 * Installs or uninstalls the vendor solution on one device. Each call builds setup details through
 * the factory, creates a device carrying the address and password, and gets a provisioner for it.
 * It then runs a fixed sequence: password present, device info provider initialised,
 * provisioner.Initialize, and finally InstallSolution or UninstallSolution keyed by DeviceId. The
 * first step that fails writes its message into the result and returns, and any exception is
 * logged and reported with the error text "Error". CheckPrerequisites and CheckInstall throw
 * NotSupportedException.
 */
using System;
using System.Collections.Generic;
using Mps.Client.Mfp.Km.Commons.Implementation;
using Mps.Client.Mfp.Km.Commons.Interface;
using Mps.Client.Mfp.Km.Deployment.Interface;
using mps.client.mfp.deployment.common.Implementation;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.Km.Deployment.Implementation
{
    public class KmDeviceSetupHandler : IKmDeviceSetupHandler
    {
        private readonly ILogProvider _logger;
        /// <summary>
        /// Overwritten by each Install or Uninstall call, so every call on this instance shares it.
        /// The catch blocks read it with ?. because it stays null if the first call fails before it
        /// is assigned.
        /// </summary>
        private IKmDeviceSetupDetails _kmDeviceSetupDetails;
		private readonly Func<IKmDevice, IKmProvisioner> _kmProvisionerFactory;
        private readonly Func<IKmDevice> _kmDeviceFactory;
		private readonly Func<IDictionary<string, string>, IKmDeviceSetupDetails> _detailsFactory;
		private readonly IDeploymentEnvironment _deploymentEnvironment;
        private readonly IKmEnvironment _kmEnvironment;
        public Vendor Vendor { get; } = Vendor.DradeVio;

        public KmDeviceSetupHandler(
            ILogProvider logger,
            Func<IKmDevice, IKmProvisioner> kmProvisionerFactory, 
            Func<IDictionary<string, string>, IKmDeviceSetupDetails> detailsFactory, 
            IDeploymentEnvironment deploymentEnvironment,
            IKmEnvironment kmEnvironment,
            Func<IKmDevice> kmDeviceFactory)
        {
            _logger = logger;
            _kmProvisionerFactory = kmProvisionerFactory;
            _detailsFactory = detailsFactory;
            _deploymentEnvironment = deploymentEnvironment;
            _kmEnvironment = kmEnvironment;
            _kmDeviceFactory = kmDeviceFactory;
        }

        /// <summary>
        /// Not supported for this vendor; callers get NotSupportedException rather than a result.
        /// </summary>
        public void CheckPrerequisites(IDictionary<string, string> setupDetails, out CheckPrerequisitesResult checkPrerequisitesResult)
        {
            throw new NotSupportedException();
        }

        public void Install(IDictionary<string, string> setupDetails, out InstallResult installResult)
        {
		    // The result starts as not installed with an empty error, and the success path is the
		    // only place that sets IsInstalled to true.
		    var localInstallResult = new InstallResult
		    {
			    Error = "",
			    IsInstalled = false
			};
			try
            {
	            _logger.Deployment.Log(Vendor.DradeVio, "[KmDeviceSetupHandler.Install]");

	            //What are all the required setup details
				_kmDeviceSetupDetails = _detailsFactory.Invoke(setupDetails);

                // A null details object from the factory throws here and lands in the catch.
                _logger.Deployment.Log(Vendor.DradeVio, "[KmDeviceSetupHandler.Install] called for device " + _kmDeviceSetupDetails.DeviceId + " ");

                // The address and password are copied onto the device even when the password is
                // empty, because the check comes next.
                var device = _kmDeviceFactory.Invoke();
                device.IpAddress = _kmDeviceSetupDetails.DeviceAddress;
                device.Password = _kmDeviceSetupDetails.DevicePassword;

                // Both null and empty passwords stop the install here, before the provisioner
                // factory is ever invoked.
                if (string.IsNullOrEmpty(_kmDeviceSetupDetails.DevicePassword))
                {
                    _logger.Deployment.LogError(Vendor.DradeVio,
                        "[KmDeviceSetupHandler.Install] request to install on device " + _kmDeviceSetupDetails.DeviceId + " did not contain a password.");
                    localInstallResult.IsInstalled = false;
                    localInstallResult.Error = App_GlobalResources.GlobalResource.ERROR_NO_PASSWORD;
					// Every early return has to assign the out parameter itself, since the
					// assignment after the try/catch is never reached.
					installResult = localInstallResult;
					return;
                }

				var provisioner = _kmProvisionerFactory.Invoke(device);
				// If the device info provider did not initialise, the install reports a
				// communication failure and provisioner.Initialize is never called.
				if (!provisioner.DeviceConfigurator.DeviceInfoProvider.Initialized)
				{
					localInstallResult.IsInstalled = false;
					localInstallResult.Error = App_GlobalResources.GlobalResource.ERROR_COMMUNICATION_FAILURE;
					installResult = localInstallResult;
					return;
				}

                // Initialize receives the complete setup details and must report success before
                // InstallSolution is attempted.
                var prepareResult = provisioner.Initialize(_kmDeviceSetupDetails);
                
                if (prepareResult.Success == false)
				{
					localInstallResult.IsInstalled = false;
					localInstallResult.Error = prepareResult.Message;
					installResult = localInstallResult;
					return;
				}

                // Guid.Parse throws when DeviceId is not a GUID. For example, "abc" raises a
                // FormatException, the catch handles it, and the result comes back with Error
                // "Error" and IsInstalled false.
                var deviceInstallResult = provisioner.InstallSolution(Guid.Parse(_kmDeviceSetupDetails.DeviceId));

			    if (deviceInstallResult.Success == false)
			    {
				    localInstallResult.IsInstalled = false;
				    localInstallResult.Error = deviceInstallResult.Message;
				    installResult = localInstallResult;
				    return;
			    }

			    localInstallResult.Error = "";
			    localInstallResult.IsInstalled = true;
            }
            catch (Exception ex)
            {
				// Logs the exception itself, but the caller only sees the generic text "Error"
				// instead of the exception message.
				_logger.Deployment.LogError(Vendor.DradeVio, ex, "Exception caught in [KmDeviceSetupHandler.Install] for device " + _kmDeviceSetupDetails?.DeviceId);
				localInstallResult.Error = "Error";
				localInstallResult.IsInstalled = false;
            }

		    // Covers both the success path and the catch path; the early returns have already
		    // assigned the result themselves.
		    installResult = localInstallResult;
	    }

        /// <summary>
        /// Follows the same sequence as Install, with two differences: a missing password uses
        /// ERROR_NO_PASSWORD1, and the last step is UninstallSolution.
        /// </summary>
        public void Uninstall(IDictionary<string, string> setupDetails, out UninstallResult uninstallResult)
        {
		    var localUnInstallResult = new UninstallResult
		    {
			    IsUninstalled = false,
			    Error = ""
			};
			try
            {
	            _logger.Deployment.Log(Vendor.DradeVio, "[KmDeviceSetupHandler.Uninstall]");

	            //What are all the required setup details
	            _kmDeviceSetupDetails = _detailsFactory.Invoke(setupDetails);

                _logger.Deployment.Log(Vendor.DradeVio, "[KmDeviceSetupHandler.Uninstall] called for device " + _kmDeviceSetupDetails.DeviceId + " ");

                var device = _kmDeviceFactory.Invoke();
                device.IpAddress = _kmDeviceSetupDetails.DeviceAddress;
                device.Password = _kmDeviceSetupDetails.DevicePassword;

                if (string.IsNullOrEmpty(_kmDeviceSetupDetails.DevicePassword))
                {
                    _logger.Deployment.LogError(Vendor.DradeVio,
                        "[KmDeviceSetupHandler.Uninstall] request to uninstall on device " + _kmDeviceSetupDetails.DeviceId + " did not contain a password.");
                    localUnInstallResult.IsUninstalled = false;
                    // This uses the ERROR_NO_PASSWORD1 resource, whereas Install uses
                    // ERROR_NO_PASSWORD.
                    localUnInstallResult.Error = App_GlobalResources.GlobalResource.ERROR_NO_PASSWORD1;
					uninstallResult = localUnInstallResult;
					return;
                }

				var provisioner = _kmProvisionerFactory.Invoke(device);
				if (!provisioner.DeviceConfigurator.DeviceInfoProvider.Initialized)
				{
					localUnInstallResult.IsUninstalled = false;
					localUnInstallResult.Error = App_GlobalResources.GlobalResource.ERROR_COMMUNICATION_FAILURE;
					uninstallResult = localUnInstallResult;
					return;
				}

				var prepareResult = provisioner.Initialize(_kmDeviceSetupDetails);

				if (prepareResult.Success == false)
				{
					localUnInstallResult.IsUninstalled = false;
					localUnInstallResult.Error = prepareResult.Message;
					uninstallResult = localUnInstallResult;
					return;
				}

				// As in Install, a DeviceId that is not a GUID throws here, and the catch reports
				// it as "Error".
				var deviceUninstallResult = provisioner.UninstallSolution(Guid.Parse(_kmDeviceSetupDetails.DeviceId));

				if (deviceUninstallResult.Success == false)
				{
					localUnInstallResult.IsUninstalled = false;
					localUnInstallResult.Error = deviceUninstallResult.Message;
					uninstallResult = localUnInstallResult;
					return;
				}

				localUnInstallResult.Error = "";
			    localUnInstallResult.IsUninstalled = true;
            }
            catch (Exception ex)
            {
	            _logger.Deployment.LogError(Vendor.DradeVio, ex, "Exception caught in [KmDeviceSetupHandler.Uninstall] for device " + _kmDeviceSetupDetails?.DeviceId);
	            localUnInstallResult.Error = "Error";
	            localUnInstallResult.IsUninstalled = false;
            }

		    uninstallResult = localUnInstallResult;
		}

        /// <summary>
        /// Not supported for this vendor; callers get NotSupportedException.
        /// </summary>
        public void CheckInstall(IDictionary<string, string> setupDetails, out CheckInstallResult checkInstallResult)
        {
            throw new NotSupportedException();
        }
    }
}
