using System;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Mps.Client.Mfp.Solvimex.Deployment.Interface;
using Solvimex.Sdk.Interfaces;

namespace Mps.Client.Mfp.Solvimex.Deployment.Implementation
{
    /// <summary>
    /// Provisions one device through its admin service: Secure Print certificate, URL and button,
    /// event subscriptions to the site's event receiver (keyed by the device's asset id). Device
    /// errors are thrown to the setup handler, which turns them into the result message.
    /// </summary>
    public class SolvimexProvisioner : ISolvimexProvisioner
    {
        private const string EventReceiverName = "EventReceiver";

        private readonly ILogProvider _logger;
        private readonly SolvimexDeviceSetupDetails _setupDetails;
        private readonly Func<GenericResult> _resultFactory;
        private readonly SolvimexRegistrationService _registrationService;
        private readonly ISolvimexCertificateManagementService _certificateManagementService;
        private readonly ISolvimexSubscriptionService _subscriptionService;
        private readonly SolvimexEnvironment _solvimexEnvironment;
        private readonly ISolvimexSdkService _solvimexSdkService;
        private readonly Func<string, SolvimexDeploymentException> _solvimexDeploymentExceptionFactory;
        private string _adminName;
        private string _adminPassword;

        public SolvimexProvisioner(ILogProvider logger,
            SolvimexDeviceSetupDetails setupDetails,
            Func<GenericResult> resultFactory,
            SolvimexRegistrationService registrationService,
            ISolvimexCertificateManagementService certificateManagementService,
            ISolvimexSubscriptionService subscriptionService,
            SolvimexEnvironment solvimexEnvironment,
            ISolvimexSdkService solvimexSdkService,
            Func<string, SolvimexDeploymentException> solvimexDeploymentExceptionFactory)
        {
            _logger = logger;
            _setupDetails = setupDetails;
            _resultFactory = resultFactory;
            _registrationService = registrationService;
            _certificateManagementService = certificateManagementService;
            _subscriptionService = subscriptionService;
            _solvimexEnvironment = solvimexEnvironment;
            _solvimexSdkService = solvimexSdkService;
            _solvimexDeploymentExceptionFactory = solvimexDeploymentExceptionFactory;
        }

        public void SetNewUsernamePassword(string username, string password)
        {
            _adminName = username;
            _adminPassword = password;
        }

        public GenericResult RegisterApplication()
        {
            const string methodName = nameof(SolvimexProvisioner) + "." + nameof(RegisterApplication);
            _logger.Deployment.Log(Vendor.SolvimexEsOd, $"[{methodName}] called for device {_setupDetails.DeviceId}");
            if (string.IsNullOrEmpty(_setupDetails.PullPrintAppUri))
            {
                throw _solvimexDeploymentExceptionFactory($"[{methodName}] no PullPrintAppUri for device {_setupDetails.DeviceId}");
            }

            var result = _resultFactory();
            _solvimexSdkService.OpenSession(_setupDetails.DeviceAddress);
            try
            {
                if (!_certificateManagementService.IsCertificateAlreadyOnDevice(_solvimexSdkService, _adminName, _adminPassword))
                {
                    _certificateManagementService.ImportCertificate(_solvimexSdkService, _adminName, _adminPassword);
                }

                var buttonName = string.IsNullOrEmpty(_setupDetails.HomeScreenButtonName) ? SolvimexConstant.UrlName : _setupDetails.HomeScreenButtonName;
                _registrationService.Register(_solvimexSdkService, _adminName, _adminPassword, _setupDetails.PullPrintAppUri, buttonName, _setupDetails.HomeScreenButtonDescription);
                _subscriptionService.Subscribe(_solvimexSdkService, _adminName, _adminPassword, EventReceiverUrl());
                result.Success = true;
            }
            finally
            {
                _solvimexSdkService.CloseSession();
            }

            return result;
        }

        public GenericResult UnRegisterApplication()
        {
            const string methodName = nameof(SolvimexProvisioner) + "." + nameof(UnRegisterApplication);
            _logger.Deployment.Log(Vendor.SolvimexEsOd, $"[{methodName}] called for device {_setupDetails.DeviceId}");

            var result = _resultFactory();
            _solvimexSdkService.OpenSession(_setupDetails.DeviceAddress);
            try
            {
                _subscriptionService.UnSubscribe(_solvimexSdkService, _adminName, _adminPassword, EventReceiverUrl());
                result.Success = _registrationService.UnRegister(_solvimexSdkService, _adminName, _adminPassword);
                if (_certificateManagementService.IsCertificateAlreadyOnDevice(_solvimexSdkService, _adminName, _adminPassword))
                {
                    _certificateManagementService.DeleteCertificate(_solvimexSdkService, _adminName, _adminPassword);
                }
            }
            finally
            {
                _solvimexSdkService.CloseSession();
            }

            return result;
        }

        /// <summary>
        /// The event receiver reads the device from the assetId query parameter.
        /// </summary>
        private string EventReceiverUrl()
        {
            return _solvimexEnvironment.EventServiceAddress + EventReceiverName + "?assetId=" + _setupDetails.DeviceId;
        }
    }
}
