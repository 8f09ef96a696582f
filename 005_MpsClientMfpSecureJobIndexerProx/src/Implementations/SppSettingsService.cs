/*
 * Serves secure-pull-print configuration for a customer and a device asset, reading it through a
 * site-service cache and fetching it from the iMFP data service only on a cache miss. Five cached
 * datasets back the getters: customer settings, per-asset device-profile settings (the same
 * endpoint called with an asset id), per-asset secure-printer device settings, and the customer's
 * theme and localized theme. Most getters first take a local environment value when it has one,
 * and otherwise read a field from the cached settings, using a default when that field is null.
 * The Notify methods evict the matching cache entries and then call registered subscribers, so the
 * next getter call fetches fresh data from the service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Evritro.Mps.SecurePullPrint.iMFP;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using Evritro.Rest;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Hp.Commons.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Ricoh.Deployment.Commons;
using Mps.Client.Mfp.Service.Commons.Helpers;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Implementations
{
    public class SppSettingsService : ISppSettingsService, ISecurePrinterSettings
    {
        /// <summary>
        /// One shared empty response used for every customer whose settings call returns null; the
        /// settings getters then see null fields and fall back to their defaults instead of
        /// dereferencing a null response.
        /// </summary>
        private static readonly SettingsResponse SettingsForNullReturn = new SettingsResponse();

        /// <summary>
        /// Floor applied in GetTouchlessPrintUIDelaySecondsAsync; any smaller configured value is
        /// raised to this one.
        /// </summary>
        private const int MinimumTouchlessPrintUIDelaySeconds = 5;
        /// <summary>
        /// Used by GetNetworkTimeoutAsync when the configured timeout is zero or negative.
        /// </summary>
        private const int DefaultNetworkTimeout = 10000;
        /// <summary>
        /// Used by GetJobRequestLimitAsync when the configured limit is zero or negative.
        /// </summary>
        private const int DefaultJobRequestLimit = 50;
        /// <summary>
        /// Returned by GetUserAuthTtlAsync when the session environment has no value.
        /// </summary>
        private const int DefaultUserAuthTtl = 45;
        /// <summary>
        /// Returned by GetKeepaliveIntervalAsync when the session environment has no value.
        /// </summary>
        private const int DefaultKeepaliveInterval = 15;

        private readonly ICustomerIdResolver _customerIdResolver;
        private readonly IServiceClientTokenProvider _serviceClientTokenProvider;
        private readonly IiMFPDataServiceClient _dataServiceClient;
        private readonly ILogProvider _logger;
        private readonly ISiteServiceCache _cache;
        private readonly ITouchlessEnvironment _touchlessEnvironment;
        private readonly ISecurePullPrintEnvironment _securePullPrintEnvironment;
        private readonly IHpHomeDeviceAuthEnvironment _hpHomeDeviceAuthEnvironment;
        private readonly ISessionTtlEnvironment _sessionTtlEnvironment;
        private readonly IRicohEnvironment _ricohEnvironment;

        /// <summary>
        /// Locally configured card types; a non-empty entry here takes priority over the device
        /// profile list in the GetMfp24SupportedCardsTypeNAsync methods.
        /// </summary>
        private IMfp24SupportedCards _mfp24SupportedCards;

        /// <summary>
        /// Holds the same string as _settingsCacheKey; GetSettingsCacheKey and the Notify methods
        /// use it to evict customer settings.
        /// </summary>
        private readonly string _settingsKey;
        /// <summary>
        /// Per-asset secure-printer settings, stored under customer id plus asset id.
        /// </summary>
        private readonly string _deviceSettingsCacheKey = "SppSettingsService:deviceSettings";
        /// <summary>
        /// Customer-wide settings, stored under customer id only.
        /// </summary>
        private readonly string _settingsCacheKey = "SppSettingsService:settings";
        private readonly string _themeCacheKey = "SppSettingsService:theme";
        private readonly string _localizedThemeCacheKey = "SppSettingsService:localizedTheme";
        /// <summary>
        /// Per-asset device-profile settings, fetched from the same endpoint as customer settings
        /// but with the asset id passed in.
        /// </summary>
        private readonly string _deviceProfileSettingsCacheKey = "SppSettingsService:deviceProfileSettings";
        private readonly string _assetIdCacheKey = "SppSettingsService:assetId";

        /// <summary>
        /// Notified after customer settings are evicted; registration only appends, so a subscriber
        /// added twice is notified twice.
        /// </summary>
        private readonly List<ISettingsChangeSubscriber> _settingsChangeSubscribers;
        /// <summary>
        /// Notified by NotifyThemeChanged after the theme and settings entries are evicted.
        /// </summary>
        private readonly List<IThemeChangeSubscriber> _themeChangeSubscribers;
        private readonly IFeatureFlaggingHelper _featureFlaggingHelper;
        private readonly IWebServiceEnvironment _environmentService;
        private readonly ISmtpConfigurationEnvironment _smtpConfigurationEnvironment;



        /// <summary>
        /// Feature flag key checked per customer before scan-to-email settings may be taken from
        /// the local SMTP configuration.
        /// </summary>
        private readonly string multipleSmtpConfigurationFeatureFlag = "multiple-smtp-config-enabled";

        /// <summary>
        /// Only the first four dependencies are null-checked; the rest are stored as given, so a
        /// missing environment or cache surfaces later as a NullReferenceException in the getter
        /// that uses it.
        /// </summary>
        public SppSettingsService(
            ICustomerIdResolver customerIdResolver,
            IServiceClientTokenProvider serviceClientTokenProvider,
            IiMFPDataServiceClient dataServiceClient,
            ILogProvider logger,
            ISiteServiceCache cache,
            IMfp24SupportedCards mfp24SupportedCards,
            ITouchlessEnvironment touchlessEnvironment,
            ISecurePullPrintEnvironment securePullPrintEnvironment,
            IHpHomeDeviceAuthEnvironment hpHomeDeviceAuthEnvironment,
            ISessionTtlEnvironment sessionTtlEnvironment,
            IRicohEnvironment ricohEnvironment,
            IFeatureFlaggingHelper featureFlaggingHelper,
            IWebServiceEnvironment environmentService,
            ISmtpConfigurationEnvironment smtpConfigurationEnvironment)
        {
            _customerIdResolver = customerIdResolver ?? throw new ArgumentNullException(nameof(customerIdResolver));
            _serviceClientTokenProvider = serviceClientTokenProvider ?? throw new ArgumentNullException(nameof(serviceClientTokenProvider));
            _dataServiceClient = dataServiceClient ?? throw new ArgumentNullException(nameof(dataServiceClient));
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _cache = cache;
            _mfp24SupportedCards = mfp24SupportedCards;
            _touchlessEnvironment = touchlessEnvironment;
            _securePullPrintEnvironment = securePullPrintEnvironment;
            _hpHomeDeviceAuthEnvironment = hpHomeDeviceAuthEnvironment;
            _ricohEnvironment = ricohEnvironment;
            _sessionTtlEnvironment = sessionTtlEnvironment;

            _settingsKey = _settingsCacheKey;
            // Registers the theme and the localized-theme keys with the cache as dependencies of
            // the settings key, one call per dependent key.
            _cache.RegisterCacheKeyDependencies(_settingsKey,
                new[] { _themeCacheKey });
            _cache.RegisterCacheKeyDependencies(_settingsKey,
                new[] { _localizedThemeCacheKey });


            _settingsChangeSubscribers = new List<ISettingsChangeSubscriber>();
            _themeChangeSubscribers = new List<IThemeChangeSubscriber>();

            _featureFlaggingHelper = featureFlaggingHelper;
            _environmentService = environmentService;
            _smtpConfigurationEnvironment = smtpConfigurationEnvironment;
        }

        /// <summary>
        /// Cache-aside read: a cached non-null response is returned as is; otherwise the service is
        /// called and its result stored under customer id plus asset id for later calls.
        /// </summary>
        public async Task<SecurePrinterSettingsResponse> GetDeviceSettingsAsync(Guid customerId, Guid assetId, CancellationToken cancellationToken = default)
        {
            var methodName = "SppSettingsService.GetDeviceSettingsAsync";

            var deviceSettingsValue = _cache.GetValue<SecurePrinterSettingsResponse>(customerId, assetId, _deviceSettingsCacheKey);
            if (deviceSettingsValue != null)
            {
                _logger.Runtime.LogVerbose(Vendor.Generic, $"[{methodName}] cached deviceSettings data found, returning the same caching data for customerId: {customerId} and assetId: {assetId}");
                return deviceSettingsValue;
            }

            // A 404 from the service comes back as an empty response rather than an exception, so
            // that empty response is cached too and served until NotifySecurePrinterChanged evicts
            // it.
            deviceSettingsValue = await GetUncachedDeviceSettingsAsync(customerId, assetId, cancellationToken);

            _logger.Runtime.LogVerbose(Vendor.Generic, $"[{methodName}] we don't have cached deviceSettings data caching data for customerId: {customerId} and assetId: {assetId}");
            _cache.SetValue(customerId, assetId, _deviceSettingsCacheKey, deviceSettingsValue);

            return deviceSettingsValue;
        }

        /// <summary>
        /// Cache-aside read of customer settings. Because GetUncachedSettingsAsync swaps a null
        /// service result for SettingsForNullReturn, the stored value is non-null and later calls
        /// hit the cache instead of calling the service again.
        /// </summary>
        public async Task<SettingsResponse> GetSettingsAsync(Guid customerId)
        {
            var settingsValue = _cache.GetValue<SettingsResponse>(customerId, _settingsCacheKey);
            if (settingsValue != null)
            {
                return settingsValue;
            }

            settingsValue = await GetUncachedSettingsAsync(customerId);
            _cache.SetValue(customerId, _settingsCacheKey, settingsValue);
            return settingsValue;
        }

        /// <summary>
        /// Reads the decode config from cached customer settings, giving an empty array when the
        /// settings or the config are null so callers can always enumerate the result.
        /// </summary>
        public async Task<Mfp24CardDecodeConfig[]> GetMfp24CardDecodeConfigAsync(Guid customerId)
        {
            var settingsResponse = await GetSettingsAsync(customerId);
            return settingsResponse?.Mfp24CardDecodeConfig ?? Array.Empty<Mfp24CardDecodeConfig>();
        }

        /// <summary>
        /// Same cache-aside pattern as GetSettingsAsync, but keyed by customer plus asset and
        /// fetched with the asset id so the service returns the device-profile variant of the
        /// settings.
        /// </summary>
        public async Task<SettingsResponse> GetDeviceProfileSettingsAsync(Guid customerId, Guid assetId)
        {
            var deviceProfileSettings = _cache.GetValue<SettingsResponse>(customerId, assetId, _deviceProfileSettingsCacheKey);
            if (deviceProfileSettings != null)
            {
                return deviceProfileSettings;
            }

            deviceProfileSettings = await GetUncachedSettingsAsync(customerId, assetId);
            _cache.SetValue(customerId, assetId, _deviceProfileSettingsCacheKey, deviceProfileSettings);
            return deviceProfileSettings;
        }

        /// <summary>
        /// Returns an empty string instead of null when the customer settings carry no theme name.
        /// </summary>
        public async Task<string> GetThemeNameAsync(Guid customerId)
        {
            var settings = await GetSettingsAsync(customerId);
            return settings.Theme ?? "";
        }

        /// <summary>
        /// The cache lookup is keyed by customer only; themeName is used only when the service has
        /// to be called. A null theme from the service fails the null check on the next call and is
        /// fetched again.
        /// </summary>
        public async Task<ThemeResponse> GetThemeAsync(Guid customerId, string themeName)
        {
            var themeValue = _cache.GetValue<ThemeResponse>(customerId, _themeCacheKey);
            if (themeValue != null)
            {
                return themeValue;
            }

            themeValue = await GetUncachedThemeAsync(customerId, themeName);
            _cache.SetValue(customerId, _themeCacheKey, themeValue);

            return themeValue;
        }

        /// <summary>
        /// Same pattern as GetThemeAsync: the localized theme is cached per customer, and theme is
        /// passed to the service only on a miss.
        /// </summary>
        public async Task<LocalizedThemeResponse> GetLocalizedThemeAsync(string theme, Guid customerId)
        {
            var localizedThemeValue = _cache.GetValue<LocalizedThemeResponse>(customerId, _localizedThemeCacheKey);
            if (localizedThemeValue != null)
            {
                return localizedThemeValue;
            }

            localizedThemeValue = await GetUncachedLocalizedThemeAsync(theme, customerId);
            _cache.SetValue(customerId, _localizedThemeCacheKey, localizedThemeValue);
            return localizedThemeValue;
        }

        /// <summary>
        /// Both the device profile flag and vendor support must hold; a null EnablePullPrint counts
        /// as disabled. The profile is fetched before the vendor check runs.
        /// </summary>
        public async Task<bool> GetPullPrintEnabledAsync(Guid customerId, string vendor, Guid assetId)
        {
            var deviceProfileSettings = await GetDeviceProfileSettingsAsync(customerId, assetId);
            var enablePullPrint = deviceProfileSettings.EnablePullPrint ?? false;

            return VendorFeatureSupportHelper.GetPullPrintAvailableForMFP(vendor) && enablePullPrint;
        }

        /// <summary>
        /// A null SecurePrintOnly in the device profile counts as false.
        /// </summary>
        public async Task<bool> GetSecurePrintOnlyAsync(Guid customerId, Guid assetId)
        {
            var deviceProfileSettings = await GetDeviceProfileSettingsAsync(customerId, assetId);
            return deviceProfileSettings.SecurePrintOnly ?? false;
        }

        /// <summary>
        /// Guest print needs both the device profile and the customer settings to enable it; both
        /// lookups run even when the first is false.
        /// </summary>
        public async Task<bool> GetGuestPrintEnabledAsync(Guid customerId, Guid assetId)
        {
            var isGuestPrintEnabledForDeviceProfile = await IsGuestPrintEnabledForDeviceProfileAsync(customerId, assetId);
            var isGuestPrintEnabledForCustomerSetting = await IsGuestPrintEnabledForCustomerSettingAsync(customerId);

            return isGuestPrintEnabledForDeviceProfile && isGuestPrintEnabledForCustomerSetting;
        }
        /// <summary>
        /// Reads GuestPrintEnabled from the per-asset device profile, treating null as false.
        /// </summary>
        public async Task<bool> IsGuestPrintEnabledForDeviceProfileAsync(Guid customerId, Guid assetId)
        {
            var deviceProfile = await GetDeviceProfileSettingsAsync(customerId, assetId);
            return deviceProfile.GuestPrintEnabled ?? false;
        }
        /// <summary>
        /// Reads GuestPrintEnabled from the customer-wide settings, treating null as false.
        /// </summary>
        public async Task<bool> IsGuestPrintEnabledForCustomerSettingAsync(Guid customerId)
        {
            var settingsResponse = await GetSettingsAsync(customerId);
            return settingsResponse.GuestPrintEnabled ?? false;
        }

        /// <summary>
        /// Unlike most flags here, a missing DisplayJobOwner defaults to true, so job owners are
        /// shown unless the settings turn it off.
        /// </summary>
        public async Task<bool> GetDisplayJobOwnerAsync(Guid customerId)
        {
            var settingsResponse = await GetSettingsAsync(customerId);
            return settingsResponse.DisplayJobOwner ?? true;
        }

        /// <summary>
        /// May return null when the settings carry no template.
        /// </summary>
        public async Task<string> GetMobileAppLinkUrlTemplateAsync(Guid customerId)
        {
            var settingsResponse = await GetSettingsAsync(customerId);

            return settingsResponse?.MobileAppLinkUrlTemplate;
        }

        /// <summary>
        /// Falls back to SettingsAuthenticationMethod.None when no settings response is available.
        /// </summary>
        public async Task<SettingsAuthenticationMethod> GetAuthenticationMethodAsync(Guid customerId)
        {
            var settingsResponse = await GetSettingsAsync(customerId);

            return settingsResponse != null ? settingsResponse.AuthenticationMethod : SettingsAuthenticationMethod.None;
        }

        /// <summary>
        /// PIN codes count as enabled only when the authentication method is PassCode and
        /// PinCodeEnabled is exactly true; a null flag yields false. The second GetSettingsAsync
        /// call is served from the cache filled by the first.
        /// </summary>
        public async Task<bool> GetPinCodeEnabledAsync(Guid customerId)
        {
            return await GetAuthenticationMethodAsync(customerId) == SettingsAuthenticationMethod.PassCode &&
                   (await GetSettingsAsync(customerId))?.PinCodeEnabled == true;
        }
        /// <summary>
        /// Combines the customer PIN setting with whether the vendor supports pass codes on the
        /// device; both must be true.
        /// </summary>
        public async Task<bool> GetPinCodeEnabledForMFPAsync(Guid customerId, string vendor)
        {
            var enablePinCode = await GetPinCodeEnabledAsync(customerId);

            return VendorFeatureSupportHelper.GetPassCodeAvailableForMFP(vendor)
                   && enablePinCode;
        }

        /// <summary>
        /// Same rule as GetPinCodeEnabledAsync with the Email method: the method must be Email and
        /// EmailAuthenticationEnabled must be exactly true.
        /// </summary>
        public async Task<bool> GetEmailAuthenticationEnabledAsync(Guid customerId)
        {
            return await GetAuthenticationMethodAsync(customerId) == SettingsAuthenticationMethod.Email &&
                   (await GetSettingsAsync(customerId))?.EmailAuthenticationEnabled == true;
        }


        /// <summary>
        /// A locally configured card type wins. Otherwise the first entry of the profile's
        /// comma-separated list is used, and a missing or empty entry gives the built-in default.
        /// String.Split always returns at least one element, so index 0 exists; an empty list
        /// string splits to a single empty entry, which also selects the default.
        /// </summary>
        public async Task<string> GetMfp24SupportedCardsType1Async(Guid customerId, Guid assetId)
        {
            if (!string.IsNullOrEmpty(_mfp24SupportedCards.CardType1))
            {
                return _mfp24SupportedCards.CardType1;
            }

            // For a profile list "X,Y" this yields "X"; for a null list the null-conditional gives
            // null and the default is returned.
            var customerProvidedMfp24SupportedCardsType1 =
                (await GetDeviceProfileSettingsAsync(customerId, assetId)).Mfp24SupportedCards?.Split(',')[0];

            return string.IsNullOrEmpty(customerProvidedMfp24SupportedCardsType1)
                ? "EF04"
                : customerProvidedMfp24SupportedCardsType1;
        }

        /// <summary>
        /// Second entry of the profile's comma-separated list, with its own built-in default when
        /// that entry is missing or empty.
        /// </summary>
        public async Task<string> GetMfp24SupportedCardsType2Async(Guid customerId, Guid assetId)
        {
            if (!string.IsNullOrEmpty(_mfp24SupportedCards.CardType2))
            {
                return _mfp24SupportedCards.CardType2;
            }

            // ElementAtOrDefault returns null past the end, so a one-entry list such as "X" gives
            // null here and the default is returned.
            var customerProvidedMfp24SupportedCardsType2 =
                (await GetDeviceProfileSettingsAsync(customerId, assetId)).Mfp24SupportedCards?.Split(',').ElementAtOrDefault(1);

            return string.IsNullOrEmpty(customerProvidedMfp24SupportedCardsType2)
                ? "6F01"
                : customerProvidedMfp24SupportedCardsType2;
        }

        /// <summary>
        /// Third list entry; unlike types 1 and 2 there is no built-in default, so a missing entry
        /// yields an empty string.
        /// </summary>
        public async Task<string> GetMfp24SupportedCardsType3Async(Guid customerId, Guid assetId)
        {
            if (!string.IsNullOrEmpty(_mfp24SupportedCards.CardType3))
            {
                return _mfp24SupportedCards.CardType3;
            }

            // For "X,Y" this is null (only two entries), so the method returns an empty string;
            // for "X,Y,Z" it returns "Z".
            var customerProvidedMfp24SupportedCardsType3 =
                (await GetDeviceProfileSettingsAsync(customerId, assetId)).Mfp24SupportedCards?.Split(',').ElementAtOrDefault(2);

            return string.IsNullOrEmpty(customerProvidedMfp24SupportedCardsType3)
                ? ""
                : customerProvidedMfp24SupportedCardsType3;
        }

        /// <summary>
        /// Fourth list entry, empty string when the list has fewer than four entries or the entry
        /// is blank.
        /// </summary>
        public async Task<string> GetMfp24SupportedCardsType4Async(Guid customerId, Guid assetId)
        {
            if (!string.IsNullOrEmpty(_mfp24SupportedCards.CardType4))
            {
                return _mfp24SupportedCards.CardType4;
            }

            // For "X,Y,Z,W" this returns "W"; an empty fourth slot such as in "X,Y,Z," also yields
            // an empty string.
            var customerProvidedMfp24SupportedCardsType4 =
                (await GetDeviceProfileSettingsAsync(customerId, assetId)).Mfp24SupportedCards?.Split(',').ElementAtOrDefault(3);

            return string.IsNullOrEmpty(customerProvidedMfp24SupportedCardsType4)
                ? ""
                : customerProvidedMfp24SupportedCardsType4;
        }

        /// <summary>
        /// An environment value, true or false, overrides the device profile; only when it is unset
        /// is the profile read, with a null flag counting as disabled.
        /// </summary>
        public async Task<bool> GetTouchlessPrintEnabledAsync(Guid customerId, Guid assetId)
        {
            if (_touchlessEnvironment.IsTouchlessPrintEnabled.HasValue)
            {
                return _touchlessEnvironment.IsTouchlessPrintEnabled.Value;
            }

            var deviceProfile = await GetDeviceProfileSettingsAsync(customerId, assetId);

            return deviceProfile?.TouchlessPrintEnabled ?? false;
        }

        /// <summary>
        /// The environment value wins over customer settings, and whichever source applies, the
        /// result is never below MinimumTouchlessPrintUIDelaySeconds.
        /// </summary>
        public async Task<int> GetTouchlessPrintUIDelaySecondsAsync(Guid customerId)
        {
            var touchlessPrintUIDelaySeconds = 5;

            if (_touchlessEnvironment.TouchlessPrintUIDelaySeconds.HasValue)
            {
                touchlessPrintUIDelaySeconds = _touchlessEnvironment.TouchlessPrintUIDelaySeconds.Value;
            }
            else
            {
                var settings = await GetSettingsAsync(customerId);
                touchlessPrintUIDelaySeconds = settings?.TouchlessPrintUIDelaySeconds ?? 5;
            }

            // Example: a configured 3 returns 5, a configured 8 returns 8; a negative value is
            // also raised to 5.
            return touchlessPrintUIDelaySeconds < MinimumTouchlessPrintUIDelaySeconds
                ? MinimumTouchlessPrintUIDelaySeconds
                : touchlessPrintUIDelaySeconds;
        }

        /// <summary>
        /// An environment timeout overrides the device profile value.
        /// </summary>
        public async Task<int> GetNetworkTimeoutAsync(Guid customerId, Guid assetId)
        {
            int networkTimeout;
            if (_securePullPrintEnvironment.NetworkTimeout.HasValue)
            {
                networkTimeout = _securePullPrintEnvironment.NetworkTimeout.Value;
            }
            else
            {
                var deviceProfileSettings = await GetDeviceProfileSettingsAsync(customerId, assetId);
                networkTimeout = deviceProfileSettings.NetworkTimeout;
            }

            // Any non-positive value, including a profile that left the timeout at 0, falls back
            // to DefaultNetworkTimeout; 0 gives 10000 and 2500 stays 2500.
            return networkTimeout > 0
                ? networkTimeout
                : DefaultNetworkTimeout;
        }

        /// <summary>
        /// An environment limit overrides the device profile value.
        /// </summary>
        public async Task<int> GetJobRequestLimitAsync(Guid customerId, Guid assetId)
        {
            int jobRequestLimit;
            if (_securePullPrintEnvironment.JobRequestLimit.HasValue)
            {
                jobRequestLimit = _securePullPrintEnvironment.JobRequestLimit.Value;
            }
            else
            {
                var deviceProfileSettings = await GetDeviceProfileSettingsAsync(customerId, assetId);
                jobRequestLimit = deviceProfileSettings.JobRequestLimit;
            }

            // Non-positive limits fall back to DefaultJobRequestLimit, so 0 becomes 50 and 20
            // stays 20.
            return jobRequestLimit > 0
                ? jobRequestLimit
                : DefaultJobRequestLimit;
        }


        /// <summary>
        /// The environment value is a positive "enable" flag while the profile stores a "disabled"
        /// flag, so the profile value is inverted before it is returned.
        /// </summary>
        public async Task<bool> GetCardRegistrationEnabledAsync(Guid customerId, Guid assetId)
        {
            if (_securePullPrintEnvironment.EnableCardRegistration.HasValue)
            {
                return _securePullPrintEnvironment.EnableCardRegistration.Value;
            }
            var deviceProfileSettings = await GetDeviceProfileSettingsAsync(customerId, assetId);
            return !deviceProfileSettings.CardRegistrationDisabled;
        }

        /// <summary>
        /// Environment override first, then the customer setting, with null meaning false.
        /// </summary>
        public async Task<bool> GetEnableUiHelpAsync(Guid customerId)
        {
            if (_securePullPrintEnvironment.EnableUiHelp.HasValue)
            {
                return _securePullPrintEnvironment.EnableUiHelp.Value;
            }
            var settings = await GetSettingsAsync(customerId);
            return settings.EnableUiHelp ?? false;
        }

        /// <summary>
        /// A null settings response or flag means failover is not allowed.
        /// </summary>
        public async Task<bool> GetSecurePrintFailoverAllowedAsync(Guid customerId)
        {
            var settings = await GetSettingsAsync(customerId);
            return settings?.SecurePrintFailoverAllowed ?? false;
        }

        /// <summary>
        /// Forcing requires failover to be allowed first; after that either the environment flag or
        /// the customer setting is enough to force it. The environment flag is a plain bool here,
        /// so it can only add forcing, never switch it off.
        /// </summary>
        public async Task<bool> GetSecurePrintFailoverForcedAsync(Guid customerId)
        {
            return (await GetSecurePrintFailoverAllowedAsync(customerId)
                && (_securePullPrintEnvironment.SecurePrintFailoverForced
                    || ((await GetSettingsAsync(customerId))?.SecurePrintFailoverForced ?? false)));
        }

        /// <summary>
        /// Read only from the local environment; no service call is made.
        /// </summary>
        public bool GetFinishingUIEnabled()
        {
            return _securePullPrintEnvironment.EnableCommonClientFinishingUI;
        }

        /// <summary>
        /// Profiling is on for an asset only when it is enabled, the expiration time has not
        /// passed, and the asset id is in the configured list.
        /// </summary>
        public async Task<bool> GetProfilingEnabledForAssetAsync(Guid customerId, Guid assetId)
        {
            var settings = await GetSettingsAsync(customerId);
            var profilingEnabled = settings?.ProfilingEnabled ?? false;
            var profilingExpirationTime = settings?.ProfilingExpirationDateTime ?? "";
            // An unparsable or empty expiration string becomes the default DateTime, which is
            // always earlier than now, so profiling then counts as expired.
            var parsedProfilingExpirationTime = DateTime.TryParse(profilingExpirationTime, out DateTime result) ? result : new DateTime();
            var profilingAssetIDs = settings?.ProfilingAssetIDs ?? new List<Guid>();

            // Compared against local time; an expiration exactly equal to now still counts as
            // valid.
            var expirationTimeValid = parsedProfilingExpirationTime >= DateTime.Now;

            return profilingEnabled && expirationTimeValid && profilingAssetIDs.Contains(assetId);
        }

        /// <summary>
        /// The job costing getters below each read one flag from customer settings, treating a
        /// missing response or flag as false.
        /// </summary>
        public async Task<bool> GetJobCostingEnabledAsync(Guid customerId)
        {
            var settings = await GetSettingsAsync(customerId);
            return settings?.JobCostingEnabled ?? false;
        }

        public async Task<bool> GetJobCostingPersonalAccountDisallowedAsync(Guid customerId)
        {
            var settings = await GetSettingsAsync(customerId);
            return settings?.JobCostingPersonalAccountDisallowed ?? false;
        }

        public async Task<bool> GetJobCostingApplyBillingOptionForCopyingOnlyAsync(Guid customerId)
        {
            var settings = await GetSettingsAsync(customerId);
            return settings?.JobCostingApplyBillingOptionForCopyingOnly ?? false;
        }

        public async Task<bool> GetJobCostingCopyLockEnabledAsync(Guid customerId)
        {
            var settings = await GetSettingsAsync(customerId);
            return settings?.JobCostingCopyLockEnabled ?? false;
        }

        /// <summary>
        /// Reads the device profile flag, treating a missing profile or flag as false.
        /// </summary>
        public async Task<bool> GetAuthToHomeEnabledAsync(Guid customerId, Guid assetId)
        {
            var deviceProfileSettings = await GetDeviceProfileSettingsAsync(customerId, assetId);

            return deviceProfileSettings?.AuthToHome ?? false;
        }

        /// <summary>
        /// May return null when the profile has no card reader setting.
        /// </summary>
        public async Task<SettingsCardReaderSupported> GetCardReaderSupportedAsync(Guid customerId, Guid assetId)
        {
            var deviceProfileSettings = await GetDeviceProfileSettingsAsync(customerId, assetId);

            return deviceProfileSettings?.CardReaderSupported ?? null;
        }

        /// <summary>
        /// An environment value overrides the customer setting; with neither set the result is
        /// false.
        /// </summary>
        public async Task<bool> GetPollRetryCardReaderRegistrationAsync(Guid customerId)
        {
            var pollRetryCardReaderRegistrationEnvironment = _securePullPrintEnvironment.PollRetryCardReaderRegistration;
            if (pollRetryCardReaderRegistrationEnvironment != null)
            {
                return pollRetryCardReaderRegistrationEnvironment.Value;
            }

            var settingsResponse = await GetSettingsAsync(customerId);

            return settingsResponse?.PollRetryCardReaderRegistration ?? false;
        }

        /// <summary>
        /// Uses the per-asset secure-printer settings rather than the device profile. After a 404
        /// this reads credentials from an empty response.
        /// </summary>
        public async Task<SecurePrinterAdminCredentials> GetDeviceAdminCredentialsAsync(Guid customerId, Guid assetId)
        {
            var deviceSettings = await GetDeviceSettingsAsync(customerId, assetId);

            return deviceSettings.AdminCredentials;
        }

        /// <summary>
        /// Read directly from the local environment; may be null or empty.
        /// </summary>
        public string GetAuthCardTapLabel()
        {
            return _securePullPrintEnvironment.AuthCardTapLabel;
        }

        public async Task<bool> GetEvritroHomeIsReviewDocumentsAsync(Guid customerId, Guid assetId)
        {
            var deviceProfileSettings = await GetDeviceProfileSettingsAsync(customerId, assetId);
            return deviceProfileSettings?.EvritroHomeIsReviewDocuments ?? false;
        }

        /// <summary>
        /// A missing settings response or flag means the walk-up screen is shown.
        /// </summary>
        public async Task<bool> GetBypassWalkupScreenAsync(Guid customerId)
        {
            var settings = await GetSettingsAsync(customerId);
            return settings?.BypassWalkupScreen ?? false;
        }
        /// <summary>
        /// Needs both vendor support for scan workflows and the device profile flag; a missing
        /// profile counts as disabled.
        /// </summary>
        public async Task<bool> GetScanToEnabledAsync(Guid customerId, string vendor, Guid assetId)
        {
            var deviceProfileSettings = await GetDeviceProfileSettingsAsync(customerId, assetId);
            var enableScanWorkflows = deviceProfileSettings?.ScanToEnabled ?? false;

            return VendorFeatureSupportHelper.GetScanToAvailableForMFP(vendor) && enableScanWorkflows;
        }
        public async Task<bool> GetHidePrintAndRetainAsync(Guid customerId, Guid assetId)
        {
            var deviceProfileSettings = await GetDeviceProfileSettingsAsync(customerId, assetId);
            return deviceProfileSettings?.HidePrintAndRetainButton ?? false;
        }

        /// <summary>
        /// Without cloud authentication the print options are always hidden and the device profile
        /// is not read.
        /// </summary>
        public async Task<bool> GetHidePrintOptionsAsync(Guid customerId, Guid assetId)
        {
            if (!_securePullPrintEnvironment.UseCloudAuthentication)
            {
                return true;
            }

            var deviceProfileSettings = await GetDeviceProfileSettingsAsync(customerId, assetId);
            return deviceProfileSettings?.HidePrintOptionsButton ?? false;
        }

        /// <summary>
        /// Starts from the device profile's scan-to-email settings and may replace them with the
        /// locally configured SMTP settings, keeping the two enable flags from the profile.
        /// </summary>
        public async Task<ScanToEmailSettings> GetScanToEmailSettingsAsync(Guid customerId, Guid assetId)
        {
            var isFlagEnabled = await GetFeatureFlagEnabledAsync(customerId, multipleSmtpConfigurationFeatureFlag);
            var deviceProfileSettings = await GetDeviceProfileSettingsAsync(customerId, assetId);
            var scanToEmailSettings = deviceProfileSettings?.ScanToEmailSettings ?? null;
            var office365EmailEnabled = scanToEmailSettings?.Office365EmailEnabled ?? false;
            var scanToEmailEnabled = scanToEmailSettings?.ScanToEmailEnabled ?? false;

            // The local configuration is used only when the feature flag is on, the environment
            // enables reading SMTP settings from the file, and Office 365 email is off.
            if (UseSmtpConfigurationFromXML(isFlagEnabled, office365EmailEnabled))
            {
                scanToEmailSettings = _smtpConfigurationEnvironment.ScanToEmailSettings;

                // When the local configuration has no settings the method returns null even if the
                // profile had some.
                if (scanToEmailSettings is not null)
                {
                    // The enable flags are set on the object returned by the environment, so the
                    // result reports the profile's flags with the local SMTP details.
                    scanToEmailSettings.ScanToEmailEnabled = scanToEmailEnabled;
                    scanToEmailSettings.Office365EmailEnabled = office365EmailEnabled;
                }

            }

            return scanToEmailSettings;
        }

        /// <summary>
        /// The scan getters below return the matching part of the device profile, or null when the
        /// profile or that part is missing.
        /// </summary>
        public async Task<ScanToOffice365Settings> GetScanToOffice365SettingsAsync(Guid customerId, Guid assetId)
        {
            var deviceProfileSettings = await GetDeviceProfileSettingsAsync(customerId, assetId);

            return deviceProfileSettings?.ScanToOffice365Settings ?? null;
        }

        public async Task<ScanDefaultOptions> GetScanDefaultOptionsAsync(Guid customerId, Guid assetId)
        {
            var deviceProfileSettings = await GetDeviceProfileSettingsAsync(customerId, assetId);

            return deviceProfileSettings?.ScanDefaultOptions ?? null;
        }

        public async Task<ScanToNetworkFolderSettings> GetScanToNetworkFolderSettingsAsync(Guid customerId, Guid assetId)
        {
            var deviceProfileSettings = await GetDeviceProfileSettingsAsync(customerId, assetId);

            return deviceProfileSettings?.ScanToNetworkFolderSettings ?? null;
        }

        public async Task<ScanToFaxSettings> GetScanToFaxSettingsAsync(Guid customerId, Guid assetId)
        {
            var deviceProfileSettings = await GetDeviceProfileSettingsAsync(customerId, assetId);

            return deviceProfileSettings?.ScanToFaxSettings ?? null;
        }

        /// <summary>
        /// HP environment override first; otherwise the customer setting, with null meaning false.
        /// </summary>
        public async Task<bool> GetForceOnPremiseHpHomeDeviceAuthViaOxpdAsync(Guid customerId)
        {
            if (_hpHomeDeviceAuthEnvironment.ForceOnPremiseHpHomeDeviceAuthViaOxpd.HasValue)
            {
                return _hpHomeDeviceAuthEnvironment.ForceOnPremiseHpHomeDeviceAuthViaOxpd.Value;
            }

            var settings = await GetSettingsAsync(customerId);
            return settings?.ForceOnPremiseHpHomeDeviceAuthViaOxpd ?? false;
        }

        /// <summary>
        /// Read only from the local environment.
        /// </summary>
        public bool GetIsCloudBasedSiteService()
        {
            return _securePullPrintEnvironment.IsCloudBasedSiteService;
        }

        /// <summary>
        /// Environment override first, then the customer-wide settings, treating null as false.
        /// </summary>
        public async Task<bool> GetMfp24CardTypeMissingErrorCorrection(Guid customerId)
        {
            if (_securePullPrintEnvironment.Mfp24CardTypeMissingErrorCorrection.HasValue)
            {
                return _securePullPrintEnvironment.Mfp24CardTypeMissingErrorCorrection.Value;
            }

            var deviceSettings = await GetSettingsAsync(customerId);

            return deviceSettings?.Mfp24CardTypeMissingErrorCorrection ?? false;
        }

        /// <summary>
        /// Environment override first; otherwise the customer setting, where a null flag means
        /// logging is off.
        /// </summary>
        public async Task<bool> GetLocalLoginAttemptLoggingEnabledAsync(Guid customerId)
        {
            if (_securePullPrintEnvironment.LocalLoginAttemptLoggingEnable.HasValue)
            {
                return _securePullPrintEnvironment.LocalLoginAttemptLoggingEnable.Value;
            }

            var settings = await GetSettingsAsync(customerId);

            return settings.LocalLoginAttemptLoggingEnabled ?? false;

        }

        /// <summary>
        /// Environment override first; otherwise the customer setting, where a null flag means the
        /// improvement stays enabled.
        /// </summary>
        public async Task<bool> GetDisableXeroxSNMPSpeedImprovementAsync(Guid customerId)
        {
            if (_securePullPrintEnvironment.DisableXeroxSNMPSpeedImprovement.HasValue)
            {
                return _securePullPrintEnvironment.DisableXeroxSNMPSpeedImprovement.Value;
            }

            var settings = await GetSettingsAsync(customerId);

            return settings.DisableXeroxSNMPSpeedImprovement ?? false;

        }

        /// <summary>
        /// Session settings come only from the local environment; no service call is made and the
        /// task is already complete. Unset means false.
        /// </summary>
        public Task<bool> GetEnableUserAuthTtlAsync(Guid customerId)
        {
            return Task.FromResult(_sessionTtlEnvironment.EnableUserAuthTtl.HasValue ? _sessionTtlEnvironment.EnableUserAuthTtl.Value : false);
        }

        /// <summary>
        /// Environment value, or DefaultUserAuthTtl when it is unset.
        /// </summary>
        public Task<int> GetUserAuthTtlAsync(Guid customerId)
        {
            return Task.FromResult(_sessionTtlEnvironment.UserAuthTtl.HasValue ? _sessionTtlEnvironment.UserAuthTtl.Value : DefaultUserAuthTtl);
        }

        /// <summary>
        /// Environment value, or DefaultKeepaliveInterval when it is unset.
        /// </summary>
        public Task<int> GetKeepaliveIntervalAsync(Guid customerId)
        {
            return Task.FromResult(_sessionTtlEnvironment.KeepaliveInterval.HasValue ? _sessionTtlEnvironment.KeepaliveInterval.Value : DefaultKeepaliveInterval);
        }

        /// <summary>
        /// Environment override first; otherwise the customer setting, with null meaning false.
        /// </summary>
        public async Task<bool> GetHpCallbackLogoutDisabledAsync(Guid customerId)
        {
            if (_securePullPrintEnvironment.HpCallbackLogoutDisabled.HasValue)
            {
                return _securePullPrintEnvironment.HpCallbackLogoutDisabled.Value;
            }

            var settings = await GetSettingsAsync(customerId);

            return settings?.HpCallbackLogoutDisabled ?? false;

        }

        /// <summary>
        /// Taken only from the environment; unset counts as false and customer settings are not
        /// consulted.
        /// </summary>
        public async Task<bool> GetHpCallbackLoginDisabledAsync(Guid customerId)
        {
            return _securePullPrintEnvironment.HpCallbackLoginDisabled.HasValue && _securePullPrintEnvironment.HpCallbackLoginDisabled.Value;
        }

        /// <summary>
        /// A missing settings response or flag means false.
        /// </summary>
        public async Task<bool> GetAuthWorkflowDefinitionInSettingsAsync(Guid customerId)
        {
            var settings = await GetSettingsAsync(customerId);
            return settings?.AuthWorkflowDefinitionInSettingsEnabled ?? false;
        }

        /// <summary>
        /// The key callers use to evict customer settings, the same one the Notify methods pass to
        /// the cache.
        /// </summary>
        public string GetSettingsCacheKey()
        {
            return _settingsKey;
        }

        public string GetDeviceSettingsCacheKey()
        {
            return _deviceSettingsCacheKey;
        }

        /// <summary>
        /// Truth table: true only for flag on, file reading set and true, and Office 365 off. Any
        /// other combination, including an unset file option, returns false.
        /// </summary>
        private bool UseSmtpConfigurationFromXML(bool isMultipeSMTPFeatureFlagEnabled, bool office365EmailEnabled)
        {
            bool isMultipleSmtpConfigurationEnabled = false;

            if (isMultipeSMTPFeatureFlagEnabled)
            {
                if (_smtpConfigurationEnvironment.FetchSmtpConfigurationFromFileEnabled.HasValue)
                {
                    if (_smtpConfigurationEnvironment.FetchSmtpConfigurationFromFileEnabled.Value && ! office365EmailEnabled)
                    {
                        isMultipleSmtpConfigurationEnabled = true;
                    }
                }
            }

            return isMultipleSmtpConfigurationEnabled;
        }

        /// <summary>
        /// Gets a service token for the customer, then fetches this asset's secure-printer
        /// settings. Exceptions other than HttpErrorResponseException propagate without being
        /// logged here.
        /// </summary>
        private async Task<SecurePrinterSettingsResponse> GetUncachedDeviceSettingsAsync(Guid customerId, Guid assetId, CancellationToken cancellationToken)
        {
            try
        {
            var serviceClientToken = await _serviceClientTokenProvider.GetTokenAsync(customerId, cancellationToken);
            _logger.Runtime.LogVerbose(Vendor.Generic, "[SppSettingsService.GetUncachedDeviceSettingsAsync] API Call: -> GET");
            var deviceSettings = await _dataServiceClient.GetSecurePrinterSettingsAsync(serviceClientToken, assetId);
            _logger.Runtime.LogVerbose(Vendor.Generic, "[SppSettingsService.GetUncachedDeviceSettingsAsync] API Call: <- GET");

            return deviceSettings;
        }
        catch (HttpErrorResponseException hErrorException)
        {
            // A 404 for the asset is logged and turned into an empty response so callers get
            // default values instead of an exception.
            if (hErrorException.Response != null && hErrorException.Response.StatusCode == HttpStatusCode.NotFound)
            {
                _logger.Runtime.LogError(Vendor.Generic, hErrorException, 
                $"{nameof(HttpErrorResponseException)} caught with HTTP status code of 404 not found in {nameof(SppSettingsService)} while calling {nameof(_dataServiceClient.GetSecurePrinterSettingsAsync)} for Asset with Asset ID of {assetId}");
                return new SecurePrinterSettingsResponse();
            }
            
            // Any other HTTP error status is logged and rethrown unchanged, and nothing is cached
            // for it.
            _logger.Runtime.LogError(Vendor.Generic, hErrorException, 
                $"{nameof(HttpErrorResponseException)} caught in {nameof(SppSettingsService)} while calling {nameof(_dataServiceClient.GetSecurePrinterSettingsAsync)} for Asset with Asset ID of {assetId}");
            throw;


        }
        }

        /// <summary>
        /// With assetId null this returns customer-wide settings; with an asset id it returns that
        /// asset's device-profile settings from the same client call.
        /// </summary>
        private async Task<SettingsResponse> GetUncachedSettingsAsync(Guid customerId, Guid? assetId = null)
        {
            try
            {
                var serviceClientToken = await _serviceClientTokenProvider.GetTokenAsync(customerId);
                _logger.Runtime.LogVerbose(Vendor.Generic, "[SppSettingsService.GetUncachedSettingsAsync] API Call: -> GET");
                var settings = await _dataServiceClient.GetSettingsAsync(serviceClientToken, assetId);
                // Replacing null with the shared empty response keeps callers that dereference
                // settings directly from failing, and lets the value be cached.
                if (settings == null)
                {
                    settings = SettingsForNullReturn;
                }
                _logger.Runtime.LogVerbose(Vendor.Generic, "[SppSettingsService.GetUncachedSettingsAsync] API Call: <- GET");

                return settings;
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Generic, ex, $"Exception caught in {nameof(SppSettingsService)} while calling {nameof(GetSettingsAsync)}");
                throw;
            }
        }

        /// <summary>
        /// Gets a token, then fetches the named theme; failures are logged and rethrown so nothing
        /// is cached.
        /// </summary>
        private async Task<ThemeResponse> GetUncachedThemeAsync(Guid customerId, string themeName)
        {
            try
            {
                var serviceClientToken = await _serviceClientTokenProvider.GetTokenAsync(customerId);

                _logger.Runtime.LogVerbose(Vendor.Generic, "[SppSettingsService.GetUncachedThemeAsync] API Call: -> GET");
                var theme = await _dataServiceClient.GetThemeAsync(serviceClientToken, themeName);
                _logger.Runtime.LogVerbose(Vendor.Generic, "[SppSettingsService.GetUncachedThemeAsync] API Call: <- GET");

                return theme;
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Generic, ex, $"Exception caught in {nameof(SppSettingsService)} while calling {nameof(GetThemeAsync)}");
                throw;
            }
        }

        /// <summary>
        /// Same shape as GetUncachedThemeAsync, fetching the localized theme for the given theme
        /// name.
        /// </summary>
        private async Task<LocalizedThemeResponse> GetUncachedLocalizedThemeAsync(string theme, Guid customerId)
        {
            try
            {
                var serviceClientToken = await _serviceClientTokenProvider.GetTokenAsync(customerId);

                _logger.Runtime.LogVerbose(Vendor.Generic, "[SppSettingsService.GetUncachedLocalizedThemeAsync] API Call: -> GET");
                var localizeTheme = await _dataServiceClient.GetLocalizedThemeAsync(serviceClientToken, theme);
                _logger.Runtime.LogVerbose(Vendor.Generic, "[SppSettingsService.GetUncachedLocalizedThemeAsync] API Call: <- GET");

                return localizeTheme;
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Generic, ex, $"Exception caught in {nameof(SppSettingsService)} while calling {nameof(GetThemeAsync)}");
                throw;
            }
        }

        /// <summary>
        /// Appends without checking for duplicates; subscribers are notified in registration order.
        /// </summary>
        public void RegisterSubscriber(ISettingsChangeSubscriber subscriber)
        {
            _settingsChangeSubscribers.Add(subscriber);
        }

        public void RegisterThemeChangeSubscriber(IThemeChangeSubscriber subscriber)
        {
            _themeChangeSubscribers.Add(subscriber);
        }

        /// <summary>
        /// The settings entry is removed before subscribers are notified, so a subscriber that
        /// reads settings inside Notify gets fresh data from the service. Device-profile entries
        /// are left in place.
        /// </summary>
        public void NotifySettingsChanged(Guid customerId)
        {
            _cache.RemoveValue(customerId, GetSettingsCacheKey());
            foreach (var subscriber in _settingsChangeSubscribers)
            {
                subscriber.Notify(customerId);
            }
        }

        /// <summary>
        /// Evicts every per-asset device-profile entry for the customer and the customer settings
        /// entry; no subscribers are notified.
        /// </summary>
        public void NotifyDeviceProfileChanged(Guid customerId)
        {
            _cache.RemoveAssetIdRelatedValue(customerId, _deviceProfileSettingsCacheKey);
            _cache.RemoveValue(customerId, GetSettingsCacheKey());
        }

        /// <summary>
        /// Evicts the per-asset secure-printer entries for the customer, then the device-settings
        /// key at customer level.
        /// </summary>
        public void NotifySecurePrinterChanged(Guid customerId)
        {
            _cache.RemoveAssetIdRelatedValue(customerId, _deviceSettingsCacheKey);
            _cache.RemoveValue(customerId, GetDeviceSettingsCacheKey());
        }

        /// <summary>
        /// Calls NotifyAll on each settings subscriber without evicting any cache entry.
        /// </summary>
        public void NotifySettingsChangedAll()
        {
            foreach (var subscriber in _settingsChangeSubscribers)
            {
                subscriber.NotifyAll();
            }
        }

        /// <summary>
        /// Evicts the theme and the customer settings, then notifies theme subscribers, so a
        /// subscriber that re-reads the theme fetches it again.
        /// </summary>
        public void NotifyThemeChanged(Guid customerId)
        {

            _cache.RemoveValue(customerId, _themeCacheKey);
            _cache.RemoveValue(customerId, GetSettingsCacheKey());
            foreach (var subscriber in _themeChangeSubscribers)
            {
                subscriber.Notify(customerId);
            }
        }

        /// <summary>
        /// Passes the flag key and the customer id to the feature-flag helper;
        /// GetScanToEmailSettingsAsync uses it for the SMTP flag.
        /// </summary>
        public async Task<bool> GetFeatureFlagEnabledAsync(Guid customerId, string featureFlagKey)
        {
            return await _featureFlaggingHelper.IsFeatureEnabledAsync(featureFlagKey, customerId);
        }

        /// <summary>
        /// Ricoh environment override first; otherwise the customer setting, with null meaning
        /// false.
        /// </summary>
        public async Task<bool> GetRicohForceLogoutIfUserBalanceInsufficientAsync(Guid customerId)
        {
            
            if (_ricohEnvironment.RicohForceLogoutIfUserBalanceInsufficient.HasValue)
            {
                return _ricohEnvironment.RicohForceLogoutIfUserBalanceInsufficient.Value;
            }

            var settings = await GetSettingsAsync(customerId);
            return settings?.RicohForceLogoutIfUserBalanceInsufficient ?? false;
        }

        /// <summary>
        /// Returns null when the device profile or the setting is missing.
        /// </summary>
        public async Task<AccessToMoreDeviceFunction?> GetAccessToMoreDeviceFunctionAsync(Guid customerId, Guid assetId)
        {
            var settings = await GetDeviceProfileSettingsAsync(customerId, assetId);
            return settings?.AccessToMoreDeviceFunctions ?? null;
        }

        /// <summary>
        /// Comes from the local environment only; null or empty becomes an empty string, and the
        /// value is logged before it is returned.
        /// </summary>
        public string GetCustomBranding()
        {
            var branding = !string.IsNullOrEmpty(_securePullPrintEnvironment.CustomerBranding) ? _securePullPrintEnvironment.CustomerBranding : "";

            _logger.Deployment.LogVerbose( Vendor.Generic, $"[{nameof(SppSettingsService)}.{nameof(SppSettingsService.GetCustomBranding)}] reading theme value from config file. themeName: " + branding);
          
            return branding;
        }

    }
}
