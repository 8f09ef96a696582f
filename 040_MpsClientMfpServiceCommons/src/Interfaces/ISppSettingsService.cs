/*
 * Contract for customer settings and change notices. Most getters are async and keyed on the
 * customer id, and many also take an asset id. A few synchronous members take no customer id, so
 * their value cannot vary by customer. Callers register ISettingsChangeSubscriber and
 * IThemeChangeSubscriber instances, and the Notify methods announce changes for one customer or
 * for all customers.
 */
#nullable enable
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using System;
using System.Security.Claims;
using System.Threading;
using System.Threading.Tasks;

namespace Mps.Client.Mfp.Service.Commons.Interfaces
{
    public interface ISppSettingsService
    {
        /// <summary>
        /// This is the only getter that takes a CancellationToken, which defaults to none; it
        /// returns the whole device settings response for one customer and asset.
        /// </summary>
        Task<SecurePrinterSettingsResponse> GetDeviceSettingsAsync(
            Guid customerId,
            Guid assetId,
            CancellationToken cancellationToken = default);
        /// <summary>
        /// Returns the full settings response; the single-value getters below each give one
        /// setting, and some of them also take an asset id.
        /// </summary>
        Task<SettingsResponse> GetSettingsAsync(Guid customerId);
        Task<Mfp24CardDecodeConfig[]> GetMfp24CardDecodeConfigAsync(Guid customerId);
        Task<SettingsResponse> GetDeviceProfileSettingsAsync(Guid customerId, Guid assetId);
        Task<string> GetThemeNameAsync(Guid customerId);
        /// <summary>
        /// Takes the customer id first and then the theme name; GetLocalizedThemeAsync below takes
        /// them in the opposite order.
        /// </summary>
        Task<ThemeResponse> GetThemeAsync(Guid customerId, string theme);
        Task<LocalizedThemeResponse> GetLocalizedThemeAsync(string theme, Guid customerId); 
        /// <summary>
        /// The pull print and scan-to checks take the vendor as a plain string, not the Vendor
        /// enum, together with the customer and asset.
        /// </summary>
        Task<bool> GetPullPrintEnabledAsync(Guid customerId, string vendor, Guid assetId);
        Task<bool> GetGuestPrintEnabledAsync(Guid customerId, Guid assetId);
        Task<bool> GetSecurePrintOnlyAsync(Guid customerId, Guid assetId);
        Task<string> GetMobileAppLinkUrlTemplateAsync(Guid customerId);
        /// <summary>
        /// Four getters, one per card type slot, each returning a string for the customer and
        /// asset.
        /// </summary>
        Task<string> GetMfp24SupportedCardsType1Async(Guid customerId, Guid assetId);
        Task<string> GetMfp24SupportedCardsType2Async(Guid customerId, Guid assetId);
        Task<string> GetMfp24SupportedCardsType3Async(Guid customerId, Guid assetId);
        Task<string> GetMfp24SupportedCardsType4Async(Guid customerId, Guid assetId);
        Task<bool> GetDisplayJobOwnerAsync(Guid customerId);
        Task<SettingsAuthenticationMethod> GetAuthenticationMethodAsync(Guid customerId);
        Task<bool> GetPinCodeEnabledAsync(Guid customerId);
        Task<bool> GetPinCodeEnabledForMFPAsync(Guid customerId, string vendor);
        Task<bool> GetEmailAuthenticationEnabledAsync(Guid customerId);
        Task<bool> GetTouchlessPrintEnabledAsync(Guid customerId, Guid assetId);
        Task<int> GetTouchlessPrintUIDelaySecondsAsync(Guid customerId);
        Task<int> GetNetworkTimeoutAsync(Guid customerId, Guid assetId);
        Task<bool> GetCardRegistrationEnabledAsync(Guid customerId, Guid assetId);
        Task<bool> GetEnableUiHelpAsync(Guid customerId);
        Task<int> GetJobRequestLimitAsync(Guid customerId, Guid assetId);
        Task<bool> GetProfilingEnabledForAssetAsync(Guid customerId, Guid assetId);
        Task<bool> GetSecurePrintFailoverAllowedAsync(Guid customerId);
        Task<bool> GetSecurePrintFailoverForcedAsync(Guid customerId);
        /// <summary>
        /// Workaround for CAM-5079 to only show the finishing UI on OXPd 1.6 vendors and only when the setting is enabled.
        /// We can invert those checks here when we bump min version to 1.6.
        /// </summary>
        /// <returns>true if finishing UI sholud be displayed; otherwise, false</returns>
        bool GetFinishingUIEnabled();

        /// <summary>
        /// The job costing settings are keyed on the customer only, with no asset id.
        /// </summary>
        Task<bool> GetJobCostingEnabledAsync(Guid customerId);
        Task<bool> GetJobCostingPersonalAccountDisallowedAsync(Guid customerId);
        Task<bool> GetJobCostingApplyBillingOptionForCopyingOnlyAsync(Guid customerId);
        Task<bool> GetJobCostingCopyLockEnabledAsync(Guid customerId);

        Task<bool> GetAuthToHomeEnabledAsync(Guid customerId, Guid assetId);
        Task<SettingsCardReaderSupported> GetCardReaderSupportedAsync(Guid customerId, Guid assetId);

        Task<bool> GetPollRetryCardReaderRegistrationAsync(Guid customerId);

        string GetSettingsCacheKey();

        /// <summary>
        /// ISettingsChangeSubscriber has a per-customer Notify and a NotifyAll, which match
        /// NotifySettingsChanged and NotifySettingsChangedAll.
        /// </summary>
        void RegisterSubscriber(ISettingsChangeSubscriber subscriber);
        /// <summary>
        /// IThemeChangeSubscriber has only a per-customer Notify, so theme notices have no
        /// all-customers form.
        /// </summary>
        void RegisterThemeChangeSubscriber(IThemeChangeSubscriber subscriber );
        void NotifySettingsChanged(Guid customerId);
        void NotifySettingsChangedAll();
        /// <summary>
        /// Device profile, secure printer and theme notices each target one customer; only settings
        /// changes have an all-customers call.
        /// </summary>
        void NotifyDeviceProfileChanged(Guid customerId);
        void NotifySecurePrinterChanged(Guid customerId);
        void NotifyThemeChanged(Guid customerId);

        string GetAuthCardTapLabel();
        Task<bool> GetEvritroHomeIsReviewDocumentsAsync(Guid customerId, Guid assetId);
        Task<bool> GetBypassWalkupScreenAsync(Guid customerId);

        Task<bool> GetScanToEnabledAsync(Guid customerId, string vendor, Guid assetId);
        Task<bool> GetHidePrintAndRetainAsync(Guid customerId, Guid assetId);
        Task<bool> GetHidePrintOptionsAsync(Guid customerId, Guid assetId);
        Task<ScanToEmailSettings> GetScanToEmailSettingsAsync(Guid customerId, Guid assetId);
        /// <summary>
        /// The asset id is optional here and defaults to Guid.Empty, unlike in the other scan-to
        /// getters.
        /// </summary>
        Task<ScanToOffice365Settings> GetScanToOffice365SettingsAsync(Guid customerId, Guid assetId = default);
        Task<ScanDefaultOptions> GetScanDefaultOptionsAsync(Guid customerId, Guid assetId);
        Task<ScanToNetworkFolderSettings> GetScanToNetworkFolderSettingsAsync(Guid customerId, Guid assetId);
        Task<ScanToFaxSettings> GetScanToFaxSettingsAsync(Guid customerId, Guid assetId);
        Task<SecurePrinterAdminCredentials> GetDeviceAdminCredentialsAsync(Guid customerId, Guid assetId);
        /// <summary>
        /// Shares its name with the nullable ForceOnPremiseHpHomeDeviceAuthViaOxpd property on
        /// IHpHomeDeviceAuthEnvironment.
        /// </summary>
        Task<bool> GetForceOnPremiseHpHomeDeviceAuthViaOxpdAsync(Guid customerId);
        Task<bool> GetRicohForceLogoutIfUserBalanceInsufficientAsync(Guid customerId);
        Task<bool> GetLocalLoginAttemptLoggingEnabledAsync(Guid customerId);
        Task<bool> GetDisableXeroxSNMPSpeedImprovementAsync(Guid customerId);
        /// <summary>
        /// Synchronous and takes no customer id, like GetFinishingUIEnabled, GetAuthCardTapLabel
        /// and GetCustomBranding.
        /// </summary>
        bool GetIsCloudBasedSiteService();

        Task<bool> GetMfp24CardTypeMissingErrorCorrection(Guid customerId);

        /// <summary>
        /// Per-customer user auth TTL and keepalive values; ISessionTtlEnvironment has nullable
        /// properties with matching names.
        /// </summary>
        Task<bool> GetEnableUserAuthTtlAsync(Guid customerId);
        Task<int> GetUserAuthTtlAsync(Guid customerId);
        Task<int> GetKeepaliveIntervalAsync(Guid customerId);

        /// <summary>
        /// Looks up one feature flag for a customer by its string key.
        /// </summary>
        Task<bool> GetFeatureFlagEnabledAsync(Guid customerId, string featureFlagKey);

        Task<bool> GetHpCallbackLogoutDisabledAsync(Guid customerId);
        Task<bool> GetHpCallbackLoginDisabledAsync(Guid customerId);
        /// <summary>
        /// This is the only getter whose result is nullable, so callers must handle a missing
        /// value.
        /// </summary>
        Task<AccessToMoreDeviceFunction?> GetAccessToMoreDeviceFunctionAsync(Guid customerId, Guid assetId);

        string GetCustomBranding();

        Task<bool> GetAuthWorkflowDefinitionInSettingsAsync(Guid customerId);
    }
}
