/*
 * Reads print settings for each customer, device settings for each asset, and themes from the data
 * service, and keeps them in the site cache. Most getters go through GetSettingsAsync,
 * GetDeviceSettingsAsync or GetThemeAsync. Each of these returns a cached entry when present;
 * otherwise it gets a service token, calls the data service through a private uncached method and
 * stores the result. Many getters first check environment objects, whose values win over the
 * backend value when set, and several getters clamp or default the result. The Notify methods
 * remove cache entries and then call the subscribers registered earlier, so the next read fetches
 * fresh data.
 */
using Microsoft.Extensions.Logging;
using Evritro.Mps.SecurePullPrint.iMFP;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using Evritro.MpsClientMfpLibCommons.Commons.Interface;
using Evritro.MpsClientMfpLibCommons.Commons.Helper;
using Evritro.MpsClientMfpLibCommons.SecureJobIndexerProxy.Interface;
using Evritro.Rest;
using ElteLix.Mps.Client.Mfp;
using ElteLix.Mps.Client.Mfp.Hp.Commons.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace Evritro.MpsClientMfpLibCommons.SecureJobIndexerProxy.Implementation
{
    /// <summary>
    /// Serves two interfaces from one shared cache and one set of environment overrides, so both
    /// see the same values.
    /// </summary>
    public class SppSettingsService : ISppSettingsService, ISecurePrinterSettings
    {
        /// <summary>
        /// Used twice: as the delay when the backend gives none, and as the floor that
        /// GetTouchlessPrintUIDelaySecondsAsync clamps smaller values up to.
        /// </summary>
        private const int MinimumTouchlessPrintUIDelaySeconds = 5;
        /// <summary>
        /// Replaces a network timeout that is zero or negative, whether it came from the
        /// environment or the backend.
        /// </summary>
        private const int DefaultNetworkTimeout = 10000;
        private const int DefaultJobRequestLimit = 50;
        /// <summary>
        /// One shared empty instance is returned, and cached, when the data service answers with
        /// null, so callers can read its properties without a null check.
        /// </summary>
        private static readonly SettingsResponse SettingsForNullReturn = new SettingsResponse();

        /// <summary>
        /// Cache keys are stored together with a customer id; the device key also gets ":" plus the
        /// asset id, so each asset has its own entry.
        /// </summary>
        private readonly string _deviceSettingsCacheKey = "SppSettingsService:deviceSettings";
        private readonly string _settingsCacheKey = "SppSettingsService:settings";
        private readonly string _themeCacheKey = "SppSettingsService:theme";

        private readonly ICustomerIdResolver _customerIdResolver;
        private readonly IServiceClientTokenProvider _serviceClientTokenProvider;
        private readonly IiMFPDataServiceClient _dataServiceClient;
        private readonly ILogger<SppSettingsService> _logger;
        private readonly ISiteServiceCache _cache;
        private readonly ITouchlessEnvironment _touchlessEnvironment;
        private readonly ISecurePullPrintEnvironment _securePullPrintEnvironment;
        private readonly IHpHomeDeviceAuthEnvironment _hpHomeDeviceAuthEnvironment;
        /// <summary>
        /// When injected and a card type is non-empty, that value wins over the backend's
        /// comma-separated card list.
        /// </summary>
        private IMfp24SupportedCards? _mfp24SupportedCards;

        /// <summary>
        /// Holds the same string as _settingsCacheKey, so removing it through GetSettingsCacheKey
        /// evicts the entry that GetSettingsAsync reads.
        /// </summary>
        private readonly string _settingsKey;
        private readonly List<ISettingsChangeSubscriber> _settingsChangeSubscribers;
        private readonly List<IThemeChangeSubscriber> _themeChangeSubscribers;

        public SppSettingsService(
            ICustomerIdResolver customerIdResolver,
            IServiceClientTokenProvider serviceClientTokenProvider,
            IiMFPDataServiceClient dataServiceClient,
            ILogger<SppSettingsService> logger,
            ISiteServiceCache cache,
            IMfp24SupportedCards? mfp24SupportedCards,
            ITouchlessEnvironment touchlessEnvironment,
            ISecurePullPrintEnvironment securePullPrintEnvironment,
            IHpHomeDeviceAuthEnvironment hpHomeDeviceAuthEnvironment)
        {
            // Only these four dependencies are null-checked; the others are stored as given.
            _customerIdResolver = customerIdResolver ?? throw new ArgumentNullException(nameof(customerIdResolver));
            _serviceClientTokenProvider = serviceClientTokenProvider ?? throw new ArgumentNullException(nameof(serviceClientTokenProvider));
            _dataServiceClient = dataServiceClient ?? throw new ArgumentNullException(nameof(dataServiceClient));
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
            // The constructor calls the cache straight away, so a null cache fails here with a
            // NullReferenceException rather than later.
            _cache = cache;
            _mfp24SupportedCards = mfp24SupportedCards;
            _touchlessEnvironment = touchlessEnvironment;
            _securePullPrintEnvironment = securePullPrintEnvironment;
            _hpHomeDeviceAuthEnvironment = hpHomeDeviceAuthEnvironment;
            _settingsKey = $"SppSettingsService:settings";

            // Registers the theme key as a dependency of the settings key with the cache.
            _cache.RegisterCacheKeyDependencies(_settingsKey, new string[] { _themeCacheKey });

            _settingsChangeSubscribers = new List<ISettingsChangeSubscriber>();
            _themeChangeSubscribers = new List<IThemeChangeSubscriber>();
        }

        public async Task<SecurePrinterSettingsResponse> GetDeviceSettingsAsync(Guid customerId, Guid assetId, CancellationToken cancellationToken = default)
        {
            // The cache entry is keyed by customer and asset, so each asset has its own entry.
            var settings = _cache.GetValue<SecurePrinterSettingsResponse>(customerId, $"{_deviceSettingsCacheKey}:{assetId}");
            if (settings != null)
                return settings;

            // A 404 from the data service comes back as an empty response and is stored like any
            // other result, so a missing asset is not queried again while the entry stays cached.
            // Other errors propagate, and nothing is stored.
            settings = await GetUncachedDeviceSettingsAsync(customerId, assetId, cancellationToken);
            _cache.SetValue(customerId, $"{_deviceSettingsCacheKey}:{assetId}", settings);
            return settings;
        }

        public async Task<SettingsResponse> GetSettingsAsync(Guid customerId)
        {
            var settings = _cache.GetValue<SettingsResponse>(customerId, _settingsCacheKey);
            if (settings != null)
                return settings;

            // An exception from the fetch propagates before SetValue runs, so a failed call leaves
            // the cache empty and the next call tries again.
            settings = await GetUncachedSettingsAsync(customerId);
            _cache.SetValue(customerId, _settingsCacheKey, settings);
            return settings;
        }

        public async Task<string> GetThemeNameAsync(Guid customerId)
        {
            // Returns an empty string when the settings carry no theme.
            return (await GetSettingsAsync(customerId)).Theme ?? "";
        }

        public async Task<ThemeResponse> GetThemeAsync(Guid customerId, string theme)
        {
            // The theme entry is removed by NotifyThemeChanged, which forces a refetch on the next
            // call.
            var themeResponse = _cache.GetValue<ThemeResponse>(customerId, _themeCacheKey);
            if (themeResponse != null)
                return themeResponse;

            themeResponse = await GetUncachedThemeAsync(customerId, theme);
            _cache.SetValue(customerId, _themeCacheKey, themeResponse);
            return themeResponse;
        }

        public async Task<bool> GetPullPrintEnabledAsync(Guid customerId, string vendor)
        {
            // Pull print needs both the vendor's capability and the backend flag; an unset flag
            // counts as disabled.
            var pullPrintEnabledBackend = (await GetSettingsAsync(customerId)).EnablePullPrint ?? false;
            return VendorFeatureSupportHelper.GetPullPrintAvailableForMFP(vendor) && pullPrintEnabledBackend;
        }

        public async Task<bool> GetSecurePrintOnlyAsync(Guid customerId)
        {
            return (await GetSettingsAsync(customerId)).SecurePrintOnly ?? false;
        }

        public async Task<bool> GetDisplayJobOwnerAsync(Guid customerId)
        {
            // Unlike most flags here, an unset value defaults to true, so job owners are shown
            // unless the backend says otherwise.
            return (await GetSettingsAsync(customerId)).DisplayJobOwner ?? true;
        }

        public async Task<SettingsAuthenticationMethod> GetAuthenticationMethodAsync(Guid customerId)
        {
            var setting = await GetSettingsAsync(customerId);

            // GUID is returned only when the settings object is null; a null from the data service
            // has already been replaced by the empty instance.
            if (setting != null)
            {
                return setting.AuthenticationMethod;
            }

            return SettingsAuthenticationMethod.GUID;
        }
        public async Task<bool> GetPinCodeEnabledAsync(Guid customerId)
        {
            // PIN is enabled only when the authentication method is PinCode and the PinCodeEnabled
            // flag is true; the second settings read is served from the cache.
            return (await GetAuthenticationMethodAsync(customerId) == SettingsAuthenticationMethod.PinCode) &&
                   ((await this.GetSettingsAsync(customerId))?.PinCodeEnabled ?? false);
        }
        /// <summary>
        /// Adds the vendor check on top of the backend result; both must be true.
        /// </summary>
        public async Task<bool> GetPinCodeEnabledForMFPAsync(Guid customerId, string vendor)
        {
            var pinCodeEnabledBackend = await GetPinCodeEnabledAsync(customerId);
            return VendorFeatureSupportHelper.GetPassCodeAvailableForMFP(vendor) && pinCodeEnabledBackend;
        }
        /// <summary>
        /// Same pattern as the PIN check: the method must be Email and the flag must be set.
        /// </summary>
        public async Task<bool> GetEmailAuthenticationEnabledAsync(Guid customerId)
        {
            return (await GetAuthenticationMethodAsync(customerId) == SettingsAuthenticationMethod.Email) &&
                   ((await this.GetSettingsAsync(customerId))?.EmailAuthenticationEnabled ?? false);
        }

        public async Task<string> GetMfp24SupportedCardsType1Async(Guid customerId)
        {
            // A non-empty injected value short-circuits, and the backend is not asked at all.
            if (!String.IsNullOrEmpty(_mfp24SupportedCards?.CardType1))
            {
                return _mfp24SupportedCards.CardType1;
            }

            // The backend list is comma separated; slot 0 is card type 1. For example, "A,B" gives
            // "A" here and "B" for type 2, while types 3 and 4 fall back to their defaults.
            var mfp24ListOfSupportedCards = (await this.GetSettingsAsync(customerId)).Mfp24SupportedCards?.Split(',');
            var mfp24SupportedCard = mfp24ListOfSupportedCards != null && mfp24ListOfSupportedCards.Length > 0 ? mfp24ListOfSupportedCards[0] : null;
            // Used when the list is missing or the first entry is empty; for example, ",B" still
            // yields the default here.
            return string.IsNullOrEmpty(mfp24SupportedCard) ? "EF04" : mfp24SupportedCard; //return default value unissued magstripe
        }

        public async Task<string> GetMfp24SupportedCardsType2Async(Guid customerId)
        {
            if (!String.IsNullOrEmpty(_mfp24SupportedCards?.CardType2))
            {
                return _mfp24SupportedCards.CardType2;
            }
            var mfp24ListOfSupportedCards = (await this.GetSettingsAsync(customerId)).Mfp24SupportedCards?.Split(',');
            // Card type 2 needs at least two entries; with fewer entries it gets its fixed default
            // code.
            var mfp24SupportedCard = mfp24ListOfSupportedCards != null && mfp24ListOfSupportedCards.Length > 1 ? mfp24ListOfSupportedCards[1] : null;
            return string.IsNullOrEmpty(mfp24SupportedCard) ? "6F01" : mfp24SupportedCard; //return default value facility magstripe
        }

        public async Task<string> GetMfp24SupportedCardsType3Async(Guid customerId)
        {
            if (!String.IsNullOrEmpty(_mfp24SupportedCards?.CardType3))
            {
                return _mfp24SupportedCards.CardType3;
            }

            var mfp24ListOfSupportedCards = (await this.GetSettingsAsync(customerId)).Mfp24SupportedCards?.Split(',');
            var mfp24SupportedCard = mfp24ListOfSupportedCards != null && mfp24ListOfSupportedCards.Length > 2 ? mfp24ListOfSupportedCards[2] : null;
            // Unlike types 1 and 2, a missing third entry yields an empty string rather than a
            // code.
            return string.IsNullOrEmpty(mfp24SupportedCard) ? "" : mfp24SupportedCard; //return default value unissured smart card
        }

        public async Task<string> GetMfp24SupportedCardsType4Async(Guid customerId)
        {
            if (!String.IsNullOrEmpty(_mfp24SupportedCards?.CardType4))
            {
                return _mfp24SupportedCards.CardType4;
            }
            var mfp24ListOfSupportedCards = (await this.GetSettingsAsync(customerId)).Mfp24SupportedCards?.Split(',');
            var mfp24SupportedCard = mfp24ListOfSupportedCards != null && mfp24ListOfSupportedCards.Length > 3 ? mfp24ListOfSupportedCards[3] : null;
            // Card type 4 reads slot 3 and, like type 3, falls back to an empty string.
            return string.IsNullOrEmpty(mfp24SupportedCard) ? "" : mfp24SupportedCard; //return default value issured smart card
        }

        public async Task<bool> GetTouchlessPrintEnabledAsync(Guid customerId)
        {
            // Touchless print enabled sppsettings environment variable overrides the backend setting.
            if (_touchlessEnvironment.IsTouchlessPrintEnabled.HasValue)
                return _touchlessEnvironment.IsTouchlessPrintEnabled.Value;

            // With no environment value, the backend flag decides; unset means disabled.
            return (await GetSettingsAsync(customerId))?.TouchlessPrintEnabled ?? false;
        }

        public async Task<int> GetTouchlessPrintUIDelaySecondsAsync(Guid customerId)
        {
            // Touchless print UI delay sppsettings environment variable overrides the backend setting.

            int value;
            // The environment value is also subject to the clamp below, so it cannot lower the
            // delay under the minimum.
            if (_touchlessEnvironment.TouchlessPrintUIDelaySeconds.HasValue)
                value = _touchlessEnvironment.TouchlessPrintUIDelaySeconds.Value;
            else
                value = (await GetSettingsAsync(customerId))?.TouchlessPrintUIDelaySeconds ?? MinimumTouchlessPrintUIDelaySeconds;

            // For example, a value of 3 becomes 5, a value of 12 stays 12, and a missing backend
            // value gives 5.
            return value < MinimumTouchlessPrintUIDelaySeconds ? MinimumTouchlessPrintUIDelaySeconds : value;
        }

        public async Task<int> GetNetworkTimeoutAsync(Guid customerId)
        {
            // Network timeout sppsettings environment variable overrides the backend setting.

            int value;
            if (_securePullPrintEnvironment.NetworkTimeout.HasValue)
                value = _securePullPrintEnvironment.NetworkTimeout.Value;
            else
                value = (await GetSettingsAsync(customerId)).NetworkTimeout;

            // For example, an environment value of -1 or a backend value of 0 both give
            // DefaultNetworkTimeout.
            return value > 0 ? value : DefaultNetworkTimeout;
        }

        public async Task<int> GetJobRequestLimitAsync(Guid customerId)
        {
            // Job request limit sppsettings environment variable overrides the backend setting.

            int value;
            if (_securePullPrintEnvironment.JobRequestLimit.HasValue)
                value = _securePullPrintEnvironment.JobRequestLimit.Value;
            else
                value = (await GetSettingsAsync(customerId)).JobRequestLimit;

            // Non-positive limits, such as the backend's 0, fall back to DefaultJobRequestLimit;
            // positive values pass through unchanged.
            return value > 0 ? value : DefaultJobRequestLimit;
        }

        public async Task<bool> GetCardRegistrationEnabledAsync(Guid customerId)
        {
            // Enable card registration sppsettings environment variable overrides the backend setting.

            bool value;
            if (_securePullPrintEnvironment.EnableCardRegistration.HasValue)
                value = _securePullPrintEnvironment.EnableCardRegistration.Value;
            else
                value = !(await GetSettingsAsync(customerId)).CardRegistrationDisabled;

            return value;
        }

        public async Task<bool> GetEnableUiHelpAsync(Guid customerId)
        {
            // Enable UI help sppsettings environment variable overrides the backend setting.

            bool value;
            if (_securePullPrintEnvironment.EnableUiHelp.HasValue)
                value = _securePullPrintEnvironment.EnableUiHelp.Value;
            else
                value = (await GetSettingsAsync(customerId)).EnableUiHelp ?? false;

            return value;
        }

        public async Task<bool> GetSecurePrintFailoverAllowedAsync(Guid customerId)
        {
            return (await GetSettingsAsync(customerId))?.SecurePrintFailoverAllowed ?? false;
        }

        public async Task<bool> GetSecurePrintFailoverForcedAsync(Guid customerId)
        {
            // Forcing only matters when failover is allowed, and allowed comes only from the
            // backend; the environment flag cannot force failover on its own.
            if (await GetSecurePrintFailoverAllowedAsync(customerId))
            {
                // The environment flag here is a plain bool, so it can only switch forcing on,
                // never off.
                if (_securePullPrintEnvironment.SecurePrintFailoverForced)
                    return true;

                return (await GetSettingsAsync(customerId))?.SecurePrintFailoverForced ?? false;
            }

            return false;
        }

        public bool GetFinishingUIEnabled()
        {
            // Even though the base SecurePrinter client implementation has sppsettings environment variables similar 
            // to "iMFP touchless print", this setting is only available via sppsettings environment variables.

            return _securePullPrintEnvironment.EnableCommonClientFinishingUI;
        }

        public async Task<bool> GetProfilingEnabledForAssetAsync(Guid customerId, Guid assetId)
        {
            // All three checks must pass: profiling is enabled, the expiration string parses as a
            // date, and that date is not earlier than the local time now. A missing or unparseable
            // expiration gives false.
            if ((await GetSettingsAsync(customerId))?.ProfilingEnabled == true &&
                DateTime.TryParse((await GetSettingsAsync(customerId))?.ProfilingExpirationDateTime ?? "", out DateTime expirationDateTime) &&
                expirationDateTime >= DateTime.Now)
            {
                // A missing asset list counts as empty, so no asset is profiled.
                var profilingAssetIds = (await this.GetSettingsAsync(customerId))?.ProfilingAssetIDs ?? new List<Guid>();

                return profilingAssetIds.Contains(assetId);
            }

            return false;
        }

        public async Task<bool> GetJobCostingEnabledAsync(Guid customerId)
        {
            return (await GetSettingsAsync(customerId))?.JobCostingEnabled ?? false;
        }

        public async Task<bool> GetJobCostingPersonalAccountDisallowedAsync(Guid customerId)
        {
            return (await GetSettingsAsync(customerId))?.JobCostingPersonalAccountDisallowed ?? false;
        }

        public async Task<bool> GetJobCostingApplyBillingOptionForCopyingOnlyAsync(Guid customerId)
        {
            return (await GetSettingsAsync(customerId))?.JobCostingApplyBillingOptionForCopyingOnly ?? false;
        }

        public async Task<bool> GetJobCostingCopyLockEnabledAsync(Guid customerId)
        {
            return (await GetSettingsAsync(customerId))?.JobCostingCopyLockEnabled ?? false;
        }

        public async Task<bool> GetAuthToHomeEnabledAsync(Guid customerId)
        {
            return (await GetSettingsAsync(customerId))?.AuthToHome ?? false;
        }

        public async Task<SettingsCardReaderSupported?> GetCardReaderSupportedAsync(Guid customerId)
        {
            return (await GetSettingsAsync(customerId))?.CardReaderSupported;
        }

        public async Task<bool> GetPollRetryCardReaderRegistrationAsync(Guid customerId)
        {
            return (await GetSettingsAsync(customerId))?.PollRetryCardReaderRegistration ?? false;
        }

        public string GetSettingsCacheKey()
        {
            return _settingsKey;
        }

        /// <summary>
        /// Calls GetDeviceSettingsAsync without a cancellation token, so the fetch on a cache miss
        /// cannot be cancelled from here.
        /// </summary>
        public async Task<SecurePrinterAdminCredentials?> GetDeviceAdminCredentialsAsync(Guid customerId, Guid assetId)
        {
            return (await GetDeviceSettingsAsync(customerId, assetId)).AdminCredentials;
        }

        public string GetAuthCardTapLabel()
        {
            return _securePullPrintEnvironment.AuthCardTapLabel;
        }

        public async Task<bool> GetEvritroHomeIsReviewDocumentsAsync(Guid customerId)
        {
            return (await GetSettingsAsync(customerId))?.EvritroHomeIsReviewDocuments ?? false;
        }

        public async Task<bool> GetBypassWalkupScreenAsync(Guid customerId)
        {
            return (await GetSettingsAsync(customerId))?.BypassWalkupScreen ?? false;
        }

        public async Task<bool> GetScanToEnabledAsync(Guid customerId)
        {
            return (await GetSettingsAsync(customerId))?.ScanToEnabled ?? false;
        }

        public async Task<ScanToEmailSettings?> GetScanToEmailSettingsAsync(Guid customerId)
        {
            return (await GetSettingsAsync(customerId))?.ScanToEmailSettings;
        }

        public async Task<ScanToOffice365Settings?> GetScanToOffice365SettingsAsync(Guid customerId)
        {
            return (await GetSettingsAsync(customerId))?.ScanToOffice365Settings;
        }

        public async Task<bool> GetForceOnPremiseHpHomeDeviceAuthViaOxpdAsync(Guid customerId)
        {
            // A set environment value wins; otherwise the backend flag decides, and unset means
            // false.
            if (_hpHomeDeviceAuthEnvironment.ForceOnPremiseHpHomeDeviceAuthViaOxpd.HasValue)
                return _hpHomeDeviceAuthEnvironment.ForceOnPremiseHpHomeDeviceAuthViaOxpd.Value;

            return (await GetSettingsAsync(customerId))?.ForceOnPremiseHpHomeDeviceAuthViaOxpd ?? false;
        }

        private async Task<SecurePrinterSettingsResponse> GetUncachedDeviceSettingsAsync(Guid customerId, Guid assetId,
            CancellationToken cancellationToken)
        {
            try
            {
                // The token is fetched per customer with the caller's cancellation token, but the
                // data service call itself does not take the token.
                var authToken = await _serviceClientTokenProvider.GetTokenAsync(customerId, cancellationToken);
                return await _dataServiceClient.GetSecurePrinterSettingsAsync(authToken, assetId);
            }
            catch (HttpErrorResponseException e)
            {
                // This case is expected to occur when the DataService returns a 404 not found HttpResponse
                if (e.Response != null && e.Response.StatusCode == HttpStatusCode.NotFound)
                {
                    _logger.LogError(e,
                        $"{Constants.Vendor.SPP}: {nameof(HttpErrorResponseException)} caught with HTTP status code of 404 not found in {nameof(SppSettingsService)} while calling " +
                        $"{nameof(_dataServiceClient.GetSecurePrinterSettingsAsync)} for Asset with Asset ID of {assetId}");

                    // An empty response stands in for a missing asset, so callers such as
                    // GetDeviceAdminCredentialsAsync see null credentials instead of an exception.
                    return new SecurePrinterSettingsResponse();
                }

                _logger.LogError(e, $"{Constants.Vendor.SPP}: {nameof(HttpErrorResponseException)} caught in {nameof(SppSettingsService)} while calling " +
                                    $"{nameof(_dataServiceClient.GetSecurePrinterSettingsAsync)} for Asset with Asset ID of {assetId}");

                // Every other HTTP error is logged and rethrown unchanged, so
                // GetDeviceSettingsAsync stores nothing.
                throw;
            }
        }

        private async Task<SettingsResponse> GetUncachedSettingsAsync(Guid customerId)
        {
            try
            {
                var authToken = await _serviceClientTokenProvider.GetTokenAsync(customerId);
                // A null answer becomes the shared empty instance, which keeps GetSettingsAsync
                // from ever returning null on success.
                return await _dataServiceClient.GetSettingsAsync(authToken) ?? SettingsForNullReturn;
            }
            catch (Exception e)
            {
                // Any exception, including token failures, is logged and rethrown; unlike the
                // device path, no status code is turned into a default.
                _logger.LogError(e, $"{Constants.Vendor.SPP}: {nameof(Exception)} caught in {nameof(SppSettingsService)} while calling " +
                                    $"{nameof(_dataServiceClient.GetSettingsAsync)}");

                throw;
            }
        }

        private async Task<ThemeResponse> GetUncachedThemeAsync(Guid customerId, string theme)
        {
            try
            {
                var authToken = await _serviceClientTokenProvider.GetTokenAsync(customerId);
                // The theme name from the caller is passed through to the data service; the result
                // is cached under one key for each customer.
                return await _dataServiceClient.GetThemeAsync(authToken, theme);
            }
            catch (Exception e)
            {
                _logger.LogError(e, $"{Constants.Vendor.SPP}: {nameof(Exception)} caught in {nameof(SppSettingsService)} while calling " +
                                    $"{nameof(_dataServiceClient.GetThemeAsync)}");

                throw;
            }
        }

        public void RegisterSubscriber(ISettingsChangeSubscriber subscriber)
        {
            // Subscribers are kept for the service's lifetime; adding the same one twice makes it
            // notified twice.
            _settingsChangeSubscribers.Add(subscriber);
        }

        public void RegisterThemeChangeSubscriber(IThemeChangeSubscriber subscriber)
        {
            _themeChangeSubscribers.Add(subscriber);
        }

        public void NotifySettingsChanged(Guid customerId)
        {
            // The entry is evicted before subscribers run, so a subscriber that reads settings
            // inside Notify gets a fresh fetch.
            _cache.RemoveValue(customerId, GetSettingsCacheKey());
            foreach (var subscriber in _settingsChangeSubscribers)
            {
                subscriber.Notify(customerId);
            }
        }

        public void NotifySettingsChangedAll()
        {
            // Unlike NotifySettingsChanged, this removes no cache entries; it only calls NotifyAll
            // on each subscriber.
            foreach (var subscriber in _settingsChangeSubscribers)
            {
                subscriber.NotifyAll();
            }
        }

        public void NotifyThemeChanged(Guid customerId)
        {
            // Both the theme and settings entries are removed, because the theme name comes from
            // the settings; only theme subscribers are notified, not settings subscribers.
            _cache.RemoveValue(customerId, _themeCacheKey);
            _cache.RemoveValue(customerId, GetSettingsCacheKey());
            foreach (var subscriber in _themeChangeSubscribers)
            {
                subscriber.Notify(customerId);
            }
        }
    }
}
