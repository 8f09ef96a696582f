/*
 * Installs or uninstalls on a Xerox device. Both Install and Uninstall parse the setup dictionary
 * into details and ask IXeroxCredentialManagement for a working admin login. They write that login
 * back into the details, and only then build an IDevice from the factory and call Manage or
 * Unmanage. Exceptions raised inside either operation are logged and reported through the out
 * result with the fixed text "Error". Each call overwrites the shared _xeroxDeviceSetupDetails
 * field.
 */
using Mps.Client.Mfp.Service.Commons.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Xerox.Deployment.Interface;
using System;
using System.Collections.Generic;
using System.Linq;
using mps.client.mfp.deployment.common.Implementation;
using mps.client.mfp.deployment.common.Interface;
using Mps.Client.Mfp.Xerox.Utils.Enum;
using Mps.Client.Mfp.Xerox.Utils.Implementation;
using Mps.Client.Mfp.Xerox.Utils.Interface;
using XeroxCredentialDetails = Mps.Client.Mfp.Xerox.Utils.Implementation.XeroxCredentialDetails;

namespace Mps.Client.Mfp.Xerox.Deployment.Implementation
{
    public partial class XeroxDeviceSetupHandler : IXeroxDeviceSetupHandler
    {
        // Depedencies from AutoFac
        private readonly ILogProvider _logger;
        /// <summary>
        /// Turns the raw dictionary into details; each operation calls it twice, here and in
        /// SetCredentialsForCredentialManagement, and parses the dictionary each time.
        /// </summary>
        private readonly Func<IDictionary<string, string>, IXeroxDeviceSetupDetails> _detailsFactory;
        private readonly IDeploymentEnvironment _deploymentEnvironment;
        private readonly IWebServiceEnvironment _webServiceEnvironment;
        private readonly ISppDeploymentService _sppDeploymentService;
        /// <summary>
        /// Builds the device object from the details; called only after the working credentials
        /// have been written into them.
        /// </summary>
        private readonly Func<IXeroxDeviceSetupDetails, IDevice> _deviceFactory;

        // Properties
        public ElteLix.Mps.Client.Mfp.Constants.Vendor Vendor { get; } = ElteLix.Mps.Client.Mfp.Constants.Vendor.Xerox;
        private readonly IXeroxEnvironment _xeroxEnvironment;
        private readonly IXeroxSetting _xeroxSetting;
        private readonly ICustomerIdProvider _customerIdProvider;
        private readonly IXeroxCredentialManagement _xeroxCredentialManagement;

        // Private members to track data local to the handler
        private IXeroxDeviceSetupDetails _xeroxDeviceSetupDetails;

        public XeroxDeviceSetupHandler(
            ILogProvider logger,
            Func<IDictionary<string, string>, IXeroxDeviceSetupDetails> detailsFactory,
            IDeploymentEnvironment deploymentEnvironment,
            IWebServiceEnvironment webServiceEnvironment,
            IXeroxEnvironment xeroxEnvironment,
            ISppDeploymentService sppDeploymentService,
            Func<IXeroxDeviceSetupDetails, IDevice> deviceFactory,
            IXeroxSetting xeroxSetting,
            ICustomerIdProvider customerIdProvider,
            IXeroxCredentialManagement xeroxCredentialManagement)
        {
            _logger = logger;
            _detailsFactory = detailsFactory;
            _deploymentEnvironment = deploymentEnvironment;
            _webServiceEnvironment = webServiceEnvironment;
            _xeroxEnvironment = xeroxEnvironment;
            _sppDeploymentService = sppDeploymentService;
            _deviceFactory = deviceFactory;
            _xeroxCredentialManagement = xeroxCredentialManagement;
            _xeroxSetting = xeroxSetting;
            _customerIdProvider = customerIdProvider;
        }

        public void Install(IDictionary<string, string> setupDetails, out InstallResult installResult)
        {
            // Returned unchanged if credential lookup fails without an error message.
            var installResult1 = new InstallResult
            {
                Error = string.Empty,
                IsInstalled = false
            };
            try
            {
                _logger.Deployment.Log(Vendor, "[XeroxDeviceSetupHandler.Install]");
                bool adminCredentialsValid = false;
                // Parsing errors from the factory land in the catch below.
                _xeroxDeviceSetupDetails = _detailsFactory(setupDetails);
                _logger.Deployment.Log(Vendor, "[XeroxDeviceSetupHandler.Install] called for device " + _xeroxDeviceSetupDetails.DeviceId + " ");
                
                // getting admin creds
                XeroxCredentialDetails credentialDetails = SetCredentialsForCredentialManagement(setupDetails);

                // The login found may be a stored credential rather than the one in the request,
                // so the details are updated from the result and not left as parsed.
                if (_xeroxCredentialManagement.IdentifyValidAdminCredentialAsync(credentialDetails, out var identifyResult))
                {
                    _xeroxDeviceSetupDetails.DeviceUsername = identifyResult.ValidAdminUsername;
                    _xeroxDeviceSetupDetails.DevicePassword = identifyResult.ValidAdminPassword;
                    adminCredentialsValid = true;
                }
                else
                {
                    _logger.Deployment.LogError(Vendor, "[Install] Invalid admin credential");
                    installResult1.Error = identifyResult.Error;
                    installResult1.IsInstalled = false;
                }
                if (adminCredentialsValid)
                {
                    // The device is built only now, so it sees the working username and password;
                    // its error text is copied even when status is true.
                    var status = _deviceFactory(_xeroxDeviceSetupDetails).Manage(out string error);
                    installResult1.IsInstalled = status;
                    installResult1.Error = error;
                }
            }
            catch (Exception ex)
            {
                _logger.Deployment.LogError(Vendor, ex, "Exception caught in [XeroxDeviceSetupHandler.Install] for device " + _xeroxDeviceSetupDetails?.DeviceId);
                // Fixed text; the exception message is only logged, not returned.
                installResult1.Error = "Error";
                installResult1.IsInstalled = false;
            }

            // The out parameter is assigned once, after every path above.
            installResult = installResult1;
        }

        /// <summary>
        /// Mirrors Install step for step but calls Unmanage on the device.
        /// </summary>
        public void Uninstall(IDictionary<string, string> setupDetails, out UninstallResult uninstallResult)
        {
            var uninstallResult1 = new UninstallResult
            {
                Error = string.Empty,
                IsUninstalled = false
            };
            try
            {
                _logger.Deployment.Log(Vendor, "[XeroxDeviceSetupHandler.Uninstall]");
                bool adminCredentialsValid = false;
                _xeroxDeviceSetupDetails = _detailsFactory(setupDetails);
                _logger.Deployment.Log(Vendor, "[XeroxDeviceSetupHandler.Uninstall] called for device " + _xeroxDeviceSetupDetails.DeviceId + " ");

                // getting admin creds
                XeroxCredentialDetails credentialDetails = SetCredentialsForCredentialManagement(setupDetails);

                if (_xeroxCredentialManagement.IdentifyValidAdminCredentialAsync(credentialDetails, out var identifyResult))
                {
                    _xeroxDeviceSetupDetails.DeviceUsername = identifyResult.ValidAdminUsername;
                    _xeroxDeviceSetupDetails.DevicePassword = identifyResult.ValidAdminPassword;
                    adminCredentialsValid = true;
                }
                else
                {
                    _logger.Deployment.LogError(Vendor, "[Uninstall] Invalid admin credential");
                    uninstallResult1.Error = identifyResult.Error;
                    uninstallResult1.IsUninstalled = false;
                }
                if (adminCredentialsValid)
                {
                    // Built after the credential update, so Unmanage runs with the login that
                    // passed validation.
                    var status = _deviceFactory(_xeroxDeviceSetupDetails).Unmanage(out string error);
                    uninstallResult1.IsUninstalled = status;
                    uninstallResult1.Error = error;
                }
            }
            catch (Exception ex)
            {
                _logger.Deployment.LogError(Vendor, ex, "Exception caught in [XeroxDeviceSetupHandler.Uninstall] for device " + _xeroxDeviceSetupDetails?.DeviceId);
                uninstallResult1.Error = "Error";
                uninstallResult1.IsUninstalled = false;
            }
            uninstallResult = uninstallResult1;
        }

        /// <summary>
        /// Uses a fresh parse of the same dictionary, so the values are those from the request, not
        /// the ones later written into _xeroxDeviceSetupDetails.
        /// </summary>
        private XeroxCredentialDetails SetCredentialsForCredentialManagement(IDictionary<string, string> setupDetails)
        {
            IXeroxDeviceSetupDetails setupDetails1 = _detailsFactory(setupDetails);
            var credentialDetails = new XeroxCredentialDetails {
                CustomerId = setupDetails1.CustomerId, DeviceUsername = setupDetails1.DeviceUsername,
                DevicePassword = setupDetails1.DevicePassword, DeviceId = setupDetails1.DeviceId,
                DeviceAddress = setupDetails1.DeviceAddress
            };
            return credentialDetails;
        }
    }
}
