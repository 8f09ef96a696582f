using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Evritro.MpsClientMfpLibCommons.Commons.Interface
{
    /// <summary>
    /// Most settings are read per customer asynchronously. GetFinishingUIEnabled,
    /// GetSettingsCacheKey and GetAuthCardTapLabel take no customer id and return synchronously.
    /// </summary>
    public interface ISppSettingsService
    {
        Task<SecurePrinterSettingsResponse> GetDeviceSettingsAsync(Guid customerId, Guid assetId, CancellationToken cancellationToken = default);
        Task<SettingsResponse> GetSettingsAsync(Guid customerId);

        Task<string> GetThemeNameAsync(Guid customerId);
        Task<ThemeResponse> GetThemeAsync(Guid customerId, string theme);

        /// <summary>
        /// Takes a vendor as well as a customer, so the result can differ by device vendor.
        /// </summary>
        Task<bool> GetPullPrintEnabledAsync(Guid customerId, string vendor);
        Task<bool> GetSecurePrintOnlyAsync(Guid customerId);
        /// <summary>
        /// The four card-type getters return strings, one per configured card type slot.
        /// </summary>
        Task<string> GetMfp24SupportedCardsType1Async(Guid customerId);
        Task<string> GetMfp24SupportedCardsType2Async(Guid customerId);
        Task<string> GetMfp24SupportedCardsType3Async(Guid customerId);
        Task<string> GetMfp24SupportedCardsType4Async(Guid customerId);
        Task<bool> GetDisplayJobOwnerAsync(Guid customerId);
        Task<SettingsAuthenticationMethod> GetAuthenticationMethodAsync(Guid customerId);
        Task<bool> GetPinCodeEnabledAsync(Guid customerId);
        /// <summary>
        /// Like GetPinCodeEnabledAsync, but the result also depends on the vendor string.
        /// </summary>
        Task<bool> GetPinCodeEnabledForMFPAsync(Guid customerId, string vendor);
        Task<bool> GetEmailAuthenticationEnabledAsync(Guid customerId);
        Task<bool> GetTouchlessPrintEnabledAsync(Guid customerId);
        Task<int> GetTouchlessPrintUIDelaySecondsAsync(Guid customerId);
        Task<int> GetNetworkTimeoutAsync(Guid customerId);
        Task<bool> GetCardRegistrationEnabledAsync(Guid customerId);
        Task<bool> GetEnableUiHelpAsync(Guid customerId);
        Task<int> GetJobRequestLimitAsync(Guid customerId);
        Task<bool> GetProfilingEnabledForAssetAsync(Guid customerId, Guid assetId);

        Task<bool> GetSecurePrintFailoverAllowedAsync(Guid customerId);
        Task<bool> GetSecurePrintFailoverForcedAsync(Guid customerId);
        bool GetFinishingUIEnabled();

        Task<bool> GetJobCostingEnabledAsync(Guid customerId);
        Task<bool> GetJobCostingPersonalAccountDisallowedAsync(Guid customerId);
        Task<bool> GetJobCostingApplyBillingOptionForCopyingOnlyAsync(Guid customerId);
        Task<bool> GetJobCostingCopyLockEnabledAsync(Guid customerId);

        Task<bool> GetAuthToHomeEnabledAsync(Guid customerId);

        Task<SettingsCardReaderSupported> GetCardReaderSupportedAsync(Guid customerId);

        Task<bool> GetPollRetryCardReaderRegistrationAsync(Guid customerId);
        string GetSettingsCacheKey();
        /// <summary>
        /// Registered subscribers implement Notify(customerId), and settings subscribers also
        /// implement NotifyAll; the Notify* methods here correspond to them.
        /// </summary>
        void RegisterSubscriber(ISettingsChangeSubscriber subscriber);
        void RegisterThemeChangeSubscriber(IThemeChangeSubscriber subscriber);
        void NotifySettingsChanged(Guid customerId);
        void NotifySettingsChangedAll();
        void NotifyThemeChanged(Guid customerId);
        string GetAuthCardTapLabel();

        Task<bool> GetEvritroHomeIsReviewDocumentsAsync(Guid customerId);

        Task<bool> GetBypassWalkupScreenAsync(Guid customerId);

        Task<bool> GetScanToEnabledAsync(Guid customerId);

        Task<ScanToEmailSettings> GetScanToEmailSettingsAsync(Guid customerId);

        Task<ScanToOffice365Settings> GetScanToOffice365SettingsAsync(Guid customerId);

        /// <summary>
        /// Credentials are looked up per asset as well as per customer.
        /// </summary>
        Task<SecurePrinterAdminCredentials> GetDeviceAdminCredentialsAsync(Guid customerId, Guid assetId);

        /// <summary>
        /// This is the per-customer counterpart of the nullable environment option in
        /// IHpHomeDeviceAuthEnvironment.
        /// </summary>
        Task<bool> GetForceOnPremiseHpHomeDeviceAuthViaOxpdAsync(Guid customerId);
    }
}
