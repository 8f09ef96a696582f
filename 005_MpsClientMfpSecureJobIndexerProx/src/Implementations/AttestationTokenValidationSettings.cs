namespace Mps.Client.Mfp.SecureJobIndexerProxy.Implementations
{
    using System;
    using System.Threading.Tasks;
    using Constants = ElteLix.Mps.Client.Mfp.Constants;
    using ILogProvider = ElteLix.Mps.Client.Mfp.Interfaces.ILogProvider;
    using Mps.Client.Mfp.Service.Commons.Interfaces;
    using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;

    /// <summary>
    /// Decides whether device attestation tokens must be validated. A cloud site service always
    /// requires it; an on-premises service asks the settings service whether PIN codes are enabled
    /// for its customer.
    /// </summary>
    public class AttestationTokenValidationSettings : IAttestationTokenValidationSettings
    {
        private readonly ICustomerKeyProvider _onPremOnlyCustomerKeyProvider;
        private readonly ISecurePullPrintEnvironment _securePullPrintEnvironment;
        private readonly ISppSettingsService _sppSettingsService;
        private readonly ILogProvider _logger;

        public string IdentityServiceUri { get; private set; }

        public AttestationTokenValidationSettings(ILogProvider logger, ICustomerKeyProvider onPremOnlyCustomerKeyProvider, ISecurePullPrintEnvironment securePullPrintEnvironment, ISppSettingsService sppSettingsService)
        {
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
            // This provider may be null; it is only read on the on-premises path of
            // CheckIsAssetTokenValidationRequiredAsync.
            _onPremOnlyCustomerKeyProvider = onPremOnlyCustomerKeyProvider;
            _securePullPrintEnvironment = securePullPrintEnvironment ?? throw new ArgumentNullException(nameof(securePullPrintEnvironment));
            _sppSettingsService = sppSettingsService ?? throw new ArgumentNullException(nameof(sppSettingsService));
            IdentityServiceUri = securePullPrintEnvironment.IdentityServiceUri;
        }

        /// <summary>
        /// There is sufficient information to determine whether asset token validation is required for a cloud site service.
        /// </summary>
        public AttestationTokenValidationRequirement PreCheckAssetTokenValidationRequirement()
        {
            // A cloud site service always needs token validation
            if (_securePullPrintEnvironment.IsCloudBasedSiteService)
            {
                return AttestationTokenValidationRequirement.Always;
            }

            // In all other instances asset token validation requires additional checks and may not be
            // required in all cases.
            return AttestationTokenValidationRequirement.DetermineAtRuntime;
        }

        /// <summary>
        /// Check whether token validation is required, using GetPinCodeEnabledAsync for on-premises services.
        /// </summary>
        public async Task<bool> CheckIsAssetTokenValidationRequiredAsync()
        {
            if (_securePullPrintEnvironment.IsCloudBasedSiteService)
            {
                // Cloud based services always need token validation
                return true;
            }

            // A missing registration, an unparsable customer id or a failed settings call all land
            // in the catch below.
            try
            {
                var customerId = Guid.Parse(_onPremOnlyCustomerKeyProvider.Registration.CustomerId);
                return await _sppSettingsService.GetPinCodeEnabledAsync(customerId);
            }
            catch (Exception exception)
            {
                _logger.Runtime.LogError(Constants.Vendor.SELLAVEX, exception, "[AttestationTokenValidationSettings.CheckIsAssetTokenValidationRequiredAsync] while calling GetPinCodeEnabledAsync");
                // Any failure requires validation rather than skipping it, so an outage never
                // relaxes the check.
                return true;
            }
        }
    }
}
