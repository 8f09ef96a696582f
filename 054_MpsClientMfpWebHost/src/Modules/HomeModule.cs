/*
 * Serves the root page of a Nancy web host, rendering the "index" view that hands a device UI its
 * start-up configuration. The "/" route passes the vendor, token and Other query values to Index.
 * Index parses the vendor, falling back to Common, and requires the token to be a Guid asset id.
 * It then loads the session, rebuilding it if it is missing, and opens a customer context. Inside
 * that context it fills a HomeModel: language, log level, cache-busting version, theme, enabled
 * feature flags, localized strings, script path and client state. Any exception along the way is
 * logged and answered with the "error" view.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Mps.Client.Mfp.WebHost.Model;
using Mps.Client.Mfp.WebHost.Resources;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Service.Commons.Web.Interfaces;
using Nancy;
using Nancy.Responses.Negotiation;
using ElteLix.Mps.Client.Mfp.Interfaces;
using CynoLor;
using Mps.Client.Mfp.MessageQueue.Interfaces;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Mps.Client.Mfp.Service.Commons.Web.Implementation;
using Mps.Client.Mfp.Service.Commons.Constants;
using System.Collections.Generic;
using Mps.Client.Mfp.WebHost.Interfaces;
using ElteLix.Mps.Client.Mfp.Constants;
using ReleaseMethodsStatus = Evritro.Mps.SecurePullPrint.iMFP.DataService.Models.ReleaseMethodsStatus;
using ElteLix.Mps.Client.Mfp.Types;
using Evritro.MpsClientMfpLibCommons.Commons.Web.Interface;
using Mps.Client.Mfp.WebHost.Implementation;
using Mps.Client.Mfp.Service.Commons.Helpers;
using System.IO;

namespace Mps.Client.Mfp.WebHost.Modules
{
    /// <summary>
    /// Nancy Routing module to supply all of the initial Javascript global config variables to the
    /// generic UI
    /// </summary>
    public class HomeModule : NancyModule
    {
        /// <summary>
        /// View name returned when the asset id is not a Guid, and for any exception caught in
        /// Index.
        /// </summary>
        private const string errorViewName = "error";

        /// <summary>
        /// Injected services are held read-only for the module's lifetime. Every request path below
        /// reads them; none is reassigned after construction.
        /// </summary>
        private readonly ISessionService _sessionService;
        private readonly ILogProvider _logger;
        private readonly ISecurePullPrintEnvironment _sppEnvironment;
        private readonly ISppSettingsService _sppSettingsService;
        private readonly IWebEnvironment _webEnvironment;
        private readonly ILoggingEnvironment _loggingEnvironment;
        private readonly IExecutionEnvironment _executionEnvironment;
        private readonly IResourceResolver _resourceResolver;
        private readonly IRootPathProvider _rootPath;
        private readonly IThemeResolver _themeResolver;
        private readonly ICustomerIdResolver _customerIdResolver;
        private readonly ICustomerContextHelper _customerContextHelper;
        private readonly IGatewayEnvironment _gatewayEnvironment;
        private readonly IDateTimeHelper _dateTimeHelper;
        private readonly IClientStateSettingsResolver _clientStateSettingsResolver;
        private readonly IClientStateFeatureFlagResolver _clientStateFeatureFlagResolver;
        private readonly ICardEventActions _messagesManager;
        /// <summary>
        /// Added after the "generic_" and "{vendor}_" prefixes in BindStringsToModel to select the
        /// second, dynamic group of resource strings.
        /// </summary>
        private const string dynamicResxPrefix = "dynamic_";
        /// <summary>
        /// Joins the vendor or "generic" part to the rest of a resource key prefix, e.g. "generic"
        /// + "_" gives "generic_".
        /// </summary>
        private const string resxSeparator = "_";


        /// <summary>
        /// HomeModule Constructor
        /// </summary>
        public HomeModule(ISessionService sessionService, ILogProvider logger, IResourceResolver resourceResolver,
            ISecurePullPrintEnvironment sppEnvironment, ISppSettingsService sppSettingsService,
            IRootPathProvider rootPath, IWebEnvironment webEnvironment, ILoggingEnvironment loggingEnvironment,
            IExecutionEnvironment executionEnvironment, IThemeResolver themeResolver,
            ICustomerIdResolver customerIdResolver, ICustomerContextHelper customerContextHelper,
            IGatewayEnvironment gatewayEnvironment, IDateTimeHelper dateTimeHelper, IClientStateSettingsResolver clientStateSettingsResolver, IClientStateFeatureFlagResolver clientStateFeatureFlagResolver, ICardEventActions messagesManager)
        {
            _sessionService = sessionService;
            // From the logger through the execution environment, a null dependency throws
            // ArgumentNullException here, so a misconfigured container fails when the module is
            // built.
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _resourceResolver = resourceResolver ?? throw new ArgumentNullException(nameof(resourceResolver));
            _sppEnvironment = sppEnvironment ?? throw new ArgumentNullException(nameof(sppEnvironment));
            _sppSettingsService = sppSettingsService ?? throw new ArgumentNullException(nameof(sppSettingsService));
            _rootPath = rootPath ?? throw new ArgumentNullException(nameof(rootPath));
            _webEnvironment = webEnvironment ?? throw new ArgumentNullException(nameof(webEnvironment));
            _loggingEnvironment = loggingEnvironment ?? throw new ArgumentNullException(nameof(loggingEnvironment));
            _executionEnvironment = executionEnvironment ?? throw new ArgumentNullException(nameof(executionEnvironment));
            // These dependencies and the session service are stored as given, with no null check.
            // A null one only surfaces when a request reaches the code that calls it.
            _themeResolver = themeResolver;
            _customerIdResolver = customerIdResolver;
            _customerContextHelper = customerContextHelper;
            _gatewayEnvironment = gatewayEnvironment;
            _dateTimeHelper = dateTimeHelper;
            _clientStateSettingsResolver = clientStateSettingsResolver;
            _clientStateFeatureFlagResolver = clientStateFeatureFlagResolver;
            _messagesManager = messagesManager;

            // The async route maps the "token" query value to the asset id and "Other" to a
            // comma-separated list of extra parameters. The dynamic query values are converted to
            // strings when passed to Index.
            Get["/", true] = async (parameters, ct) => await Index(Request.Query.vendor, Request.Query.token, Request.Query.Other);
        }

        /// <summary>
        /// The asynchronous method being invoked when the user tries to access the application's index.
        /// </summary>
        /// <param name="vendor"></param>
        /// <param name="assetIdString"></param>
        /// <param name="otherParams"></param>
        /// <returns> Negotiation </returns>
        public async Task<Negotiator> Index(string vendor, string assetIdString, string otherParams = null)
        {
            // Compile-time constant used as the bracketed prefix of every log line from Index.
            const string methodName = nameof(HomeModule) + "." + nameof(Index);
            // The parse ignores case, and Enum.TryParse also accepts numeric text. A vendor that
            // fails to parse is logged as an error, but the request still continues under
            // Vendor.Common. Only the log vendor changes: the raw vendor string is still what goes
            // into the model and the settings calls.
            if (!Enum.TryParse(vendor, true, out Vendor requestVendor))
            {
                requestVendor = Vendor.Common;
                _logger.Runtime.LogError(Vendor.Common, $@"[{methodName}] Unable to parse vendor string '{vendor}'. Using Vendor.Common");
            }
            _logger.Runtime.LogVerbose(requestVendor, $@"[{methodName}] Raw Request: {Request.Url}' Vendor: '{vendor}' assetIdString: '{assetIdString}' otherParams: '{otherParams}'");

            // The asset id must be a Guid. For example, "abc" returns the error view at once,
            // before any session lookup.
            if (!Guid.TryParse(assetIdString, out Guid assetId))
            {
                _logger.Runtime.LogError(requestVendor, $@"[{methodName}] Unable to parse asset Id string {assetIdString}");
                return View[errorViewName];
            }

            // Null or empty gives an empty list. Otherwise the text is split on commas and empty
            // pieces are kept, so "a,,b" yields three entries, one of them empty.
            var otherParamsList = new List<string>();
            if (!string.IsNullOrEmpty(otherParams))
            {
                otherParamsList = otherParams.Split(',').ToList();
            }

            try
            {
                // This may return a newly created and saved session when none existed. If recovery
                // is impossible it throws, which leads to the error view.
                ISession session = await GetOrRecoverSessionAsync(assetId, vendor);
                // The customer id comes from the session, not the request. The context opened
                // below scopes every settings lookup in this block to that customer until the
                // using block ends.
                Guid customerId = session.CustomerId;

                // This block allows all operations in Index method to resolve their IClientStateSettingsResolver using the expectedCustomerId
                using (_customerContextHelper.BeginCustomerContext(customerId))
                {
                    _logger.Runtime.Log(requestVendor, $@"[{methodName}] [{customerId}][{assetId}] Parsed Request URL: '{Request.Url}' Session Vendor: '{session.Device.Vendor}'");

                    // The order below matters. Language must be set before BindStringsToModel
                    // reads it, the cache invalidator must be set before SetScriptPathAsync
                    // appends it, and Vendor must be set before PopulateClientStateAsync switches
                    // on it.
                    var model = new HomeModel();
                    model.ClientState.Vendor = vendor;
                    // The raw query text is passed, not the parsed Guid, so the debug match in
                    // GetLogLevel depends on the exact form the device sent.
                    model.ClientState.LogLevel = GetLogLevel(assetIdString);
                    model.ClientState.Language = GetClientLanguage();
                    model.CacheInvalidatorQueryString = GetCacheInvalidatorQueryString();

                    // Theme and feature flags are fetched once and shared by the string, theme and
                    // client-state steps that follow.
                    Theme theme = await GetThemeForCustomer(customerId);
                    FeatureFlagCollection featureFlags = await _clientStateFeatureFlagResolver.GetAllEnabledFeatureFlagsAsync(customerId);

                    // Theme string overrides are applied over the localized resources. This call
                    // also removes the "default" entry from the theme's override dictionary.
                    BindStringsToModel(model, vendor, theme.StringOverrides);
                    await SetScriptPathAsync(model, vendor, customerId, assetId);
                    PopulateThemeValues(model, theme, vendor);
                    await PopulateClientStateAsync(model.ClientState, session, theme, customerId, featureFlags, otherParamsList);

                    return View["index", model];
                }
            }
            catch (Exception ex)
            {
                // Every failure in session, theme, string, script or client-state work ends here.
                // The cause is only logged; the device sees the generic error view.
                _logger.Runtime.LogError(requestVendor, ex, $@"[{methodName}] Error logged. Returning error view.");

                return View[errorViewName];
            }
        }

        /// <summary>
        /// Used as a query string to prevent browsers from using a cached version of the configuration.
        /// This value must change on each new deployment
        /// </summary>
        private string GetCacheInvalidatorQueryString()
        {
            // The assembly version changes between builds, so appending it as "?v=" forces
            // browsers to fetch new scripts. The same value is reported to the client as
            // ApplicationVersion.
            return _executionEnvironment.AssemblyVersion;
        }

        /// <summary>
        /// A lookup error is logged and rethrown unchanged. A null session triggers recovery: the
        /// vendor must be a real device vendor, the asset must resolve to a customer, and a new
        /// session is then created, stamped with the vendor and saved. Every recovery failure
        /// surfaces as ApplicationException.
        /// </summary>
        private async Task<ISession> GetOrRecoverSessionAsync(Guid assetId, string vendorString)
        {
            string methodName = nameof(HomeModule) + "." + nameof(GetOrRecoverSessionAsync);
            ISession session = null;
            try
            {
                session = await _sessionService.GetSessionAsync(assetId);
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Common, ex, $@"[{methodName}] Error retrieving session for asset id {assetId}");
                throw;
            }

            if (session == null)
            {
                // A new session needs a concrete device vendor. If the text is unparsable, or
                // parses to Common, nothing can be rebuilt and the request fails.
                if (!Enum.TryParse(vendorString, true, out Vendor recoveryVendor) || recoveryVendor == Vendor.Common)
                {
                    _logger.Runtime.LogError(Vendor.Common, $@"[{methodName}] No session for asset {assetId} and vendor '{vendorString}' is not a valid device vendor. Cannot recover.");
                    throw new ApplicationException($@"Session for asset {assetId} doesnt exist.");
                }

                _logger.Runtime.LogVerbose(recoveryVendor, $@"[{methodName}] No session for asset {assetId}. Attempting post-upgrade session recovery.");

                try
                {
                    Guid customerId = await _customerIdResolver.CustomerIdFromAssetIdAsync(assetId);
                    // Guid.Empty is the resolver's signal for an asset that has no customer.
                    if (customerId == Guid.Empty)
                    {
                        _logger.Runtime.LogError(recoveryVendor, $@"[{methodName}] Asset {assetId} is not known to this service. Cannot recover.");
                        throw new ApplicationException($@"Session for asset {assetId} doesnt exist.");
                    }

                    session = _sessionService.CreateSession(customerId, assetId);
                    session.Device.Vendor = recoveryVendor;
                    // The session returned by the save replaces the locally built one, so the rest
                    // of the request uses the stored form.
                    session = await _sessionService.SaveSessionAsync(session);
                    _logger.Runtime.LogVerbose(recoveryVendor, $@"[{methodName}] Recovery session created for asset {assetId} (customer {customerId}).");
                }
                catch (ApplicationException)
                {
                    // This clause must stay before the general catch, so the Guid.Empty failure
                    // above is not logged again and re-wrapped. Any other ApplicationException
                    // raised during recovery also passes through unwrapped here.
                    throw;
                }
                catch (Exception recoveryEx)
                {
                    _logger.Runtime.LogError(Vendor.Common, recoveryEx, $@"[{methodName}] Failed to create recovery session for asset {assetId}. {recoveryEx.GetType().Name}: {recoveryEx.Message}");
                    // Other recovery errors are wrapped, with the original kept as the inner
                    // exception.
                    throw new ApplicationException($@"Session for asset {assetId} doesnt exist and recovery failed.", recoveryEx);
                }
            }

            return session;
        }

        /// <summary>
        /// Lookup failures are logged with the customer id and rethrown, so Index returns the error
        /// view.
        /// </summary>
        private async Task<Theme> GetThemeForCustomer(Guid customerId)
        {
            try
            {
                return await _themeResolver.GetThemeAsync(customerId);
            }
            catch (Exception ex)
            {
                const string message = nameof(HomeModel) + "." + nameof(GetThemeForCustomer);
                _logger.Runtime.LogError(Vendor.Common, ex, $@"[{message}] " +
                    $"Error retrieving theme for customer {customerId}");
                throw;
            }
        }

        /// <summary>
        /// Copies image values and CSS from the theme. The logo is the vendor-specific image when
        /// the theme offers one, otherwise the default.
        /// </summary>
        private void PopulateThemeValues(HomeModel model, Theme theme, string vendor)
        {
            model.ImageSourceValues = theme.ImageSourceValues;
            model.ImageSourceLogo = theme.GetVendorOrDefaultLogoImage(vendor);
            model.ThemeCss = theme.Css;
        }

        /// <summary>
        /// Copies identity, tokens and user credential fields from the session, then configures
        /// authentication and rejects a state with no sign-in method. It then awaits each settings
        /// lookup in turn, so total latency is the sum of all of them. It ends with vendor-specific
        /// state, theme images, feature flags and pending messages. Errors are logged and rethrown.
        /// </summary>
        private async Task PopulateClientStateAsync(ClientState clientState, ISession session, Theme theme,
            Guid customerId, FeatureFlagCollection featureFlags, List<string> otherParamsList)
        {
            const string methodName = "[" + nameof(HomeModel) + "." + nameof(PopulateClientStateAsync) + "]";

            try
            {
                clientState.ApplicationVersion = _executionEnvironment.AssemblyVersion;
                clientState.AssetId = session.Device.AssetId;
                clientState.AttestationToken = session.Device.AttestationToken;
                clientState.CustomerId = customerId;
                clientState.AccessToken = session.User.AccessToken;
                clientState.Credentials = new SppCredentials
                {
                    CardId = session.User.CardId,
                    Username = session.User.Username,
                    Password = session.User.Password,
                    PinCode = session.User.PinCode,
                    FirstName = session.User.FirstName,
                    LastName = session.User.LastName,
                    EmailAddress = session.User.EmailAddress,
                    HomeFolder = session.User.HomeFolder
                };
                // This must run before the check below, because it is what sets the four
                // authentication flags.
                await ConfigureAuthenticationWorkflowAsync(clientState, session, customerId);

                // If none of the card, keyboard, CAC or QR methods is on, the UI would have no way
                // to sign in, so the request fails and Index shows the error view.
                if (!clientState.UseCardAuthentication && !clientState.UseKeyboardAuthentication && !clientState.UseCacAuthentication && !clientState.UseQrAuthentication)
                {
                    throw new Exception($@"No usable authentication workflow provided for asset {clientState.AssetId}.");
                }
                // A configured gateway URL is used exactly as given. Without one, the request's
                // site base plus a trailing slash is used.
                clientState.BaseUrl = string.IsNullOrEmpty(_gatewayEnvironment.Gatewayurl) ?
                    Request.Url.SiteBase + @"/" :
                    _gatewayEnvironment.Gatewayurl;
                // Settings are keyed by customer, and many also by asset. A few also take the
                // vendor string or the whole session. All of them resolve inside the customer
                // context opened in Index.
                clientState.EnableUiHelp = await _clientStateSettingsResolver.GetEnableUiHelpAsync(customerId);
                clientState.NetworkTimeoutMs = await _clientStateSettingsResolver.GetNetworkTimeout(customerId, session.Device.AssetId);
                clientState.PrinterSupportedFinishingOptions = await _clientStateSettingsResolver.GetFinishingOptions(customerId, session.Device.AssetId);
                clientState.EnableCardRegistration = await _clientStateSettingsResolver.GetEnableCardRegistration(session, customerId, clientState.Vendor, session.Device.AssetId);
                clientState.DisplayJobOwner = await _clientStateSettingsResolver.GetDisplayJobOwner(customerId);
                clientState.TouchlessPrintSettings = await _clientStateSettingsResolver.GetTouchlessPrintSettings(session, customerId, session.Device.AssetId);
                clientState.SecurePrintFailoverAllowed = await _clientStateSettingsResolver.GetSecurePrintFailoverAllowedAsync(customerId);
                clientState.SecurePrintFailoverForced = await _clientStateSettingsResolver.GetSecurePrintFailoverForcedAsync(customerId);
                clientState.ProfilingEnabled = await _clientStateSettingsResolver.GetProfilingEnabledAsync(customerId, session.Device.AssetId);
                clientState.JobCostingEnabled = await _clientStateSettingsResolver.GetJobCostingEnabledAsync(customerId);
                clientState.JobCostingPersonalAccountDisallowed = await _clientStateSettingsResolver.GetJobCostingPersonalAccountDisallowedAsync(customerId);
                clientState.JobCostingApplyBillingOptionForCopyingOnly = await _clientStateSettingsResolver.GetJobCostingApplyBillingOptionForCopyingOnlyAsync(customerId);
                clientState.JobCostingCopyLockEnabled = await _clientStateSettingsResolver.GetJobCostingCopyLockEnabledAsync(customerId);
                clientState.EnableAuthToHome = await _clientStateSettingsResolver.GetAuthToHomeEnabledAsync(customerId, session.Device.AssetId);
                clientState.CardReaderSupported = await _clientStateSettingsResolver.GetCardReaderSupportedAsync(customerId, session.Device.AssetId);
                clientState.PollRetryCardReaderRegistration = await _clientStateSettingsResolver.GetPollRetryCardReaderRegistrationAsync(customerId);
                clientState.EvritroHomeIsReviewDocuments = await _clientStateSettingsResolver.GetEvritroHomeIsReviewDocumentsAsync(customerId, session.Device.AssetId);
                clientState.BypassWalkupScreen = await _clientStateSettingsResolver.GetBypassWalkupScreenAsync(customerId);
                clientState.ScanToEnabled = await _clientStateSettingsResolver.GetScanToEnabledAsync(customerId, clientState.Vendor, session.Device.AssetId);
                clientState.HidePrintAndRetainButton = await _clientStateSettingsResolver.GetHidePrintAndRetainAsync(customerId, session.Device.AssetId);
                clientState.HidePrintOptionsButton = await _clientStateSettingsResolver.GetHidePrintOptionsAsync(customerId, session.Device.AssetId);
                clientState.ScanToEmailSettings = await _clientStateSettingsResolver.GetScanToEmailSettingsAsync(customerId, session.Device.AssetId);
                clientState.ScanToOffice365Settings = await _clientStateSettingsResolver.GetScanToOffice365SettingsAsync(customerId, session.Device.AssetId);
                clientState.ScanToNetworkFolderSettings = await _clientStateSettingsResolver.GetScanToNetworkFolderSettingsAsync(customerId, session.Device.AssetId);
                clientState.ScanToFaxSettings = await _clientStateSettingsResolver.GetScanToFaxSettingsAsync(customerId, session.Device.AssetId);
                clientState.ForceOnPremiseHpHomeDeviceAuthViaOxpdAsync = await _clientStateSettingsResolver.GetForceOnPremiseHpHomeDeviceAuthViaOxpdAsync(customerId);
                // The only lookup here that is synchronous and takes no customer or asset.
                clientState.IsCloudBasedSiteService = _clientStateSettingsResolver.GetIsCloudBasedSiteService();
                clientState.Mfp24CardTypeMissingErrorCorrection = await _clientStateSettingsResolver.GetMfp24CardTypeMissingErrorCorrection(customerId);
                clientState.LocalLoginAttemptLoggingEnabled = await _clientStateSettingsResolver.GetLocalLoginAttemptLoggingEnabled(customerId);
                clientState.EnableUserAuthTtl = await _clientStateSettingsResolver.GetEnableUserAuthTtl(customerId);
                clientState.KeepaliveInterval = await _clientStateSettingsResolver.GetKeepaliveInterval(customerId);
                clientState.RicohForceLogoutIfUserBalanceInsufficient = await _clientStateSettingsResolver.GetRicohForceLogoutIfUserBalanceInsufficientAsync(customerId);
                clientState.DefaultScanOptions = await _clientStateSettingsResolver.GetDefaultScanOptions(customerId, clientState.Vendor, session.Device.AssetId);
                clientState.AccessToMoreDeviceFunctionSettings = await _clientStateSettingsResolver.GetAccessToMoreDeviceFunction(customerId, session.Device.AssetId);
                // Matching is exact and case-sensitive on the raw query text. A vendor sent in
                // upper case passes the case-insensitive parse in Index but matches no case here,
                // so VendorClientState stays unset. An unmatched vendor also leaves it unset.
                switch (clientState.Vendor)
                {
                    case "hp":
                        // This vendor alone also receives the request headers and the parsed Other
                        // list, the only use of that list.
                        clientState.VendorClientState = new HpClientState(session, Request.Headers, otherParamsList);
                        break;
                    case "km":
                        clientState.VendorClientState = new KmClientState(session);
                        break;
                    case "solvimex":
                        clientState.VendorClientState = new SolvimexClientState(session);
                        break;
                    case "xerox":
                        // This vendor alone also has XHR cache busting switched on.
                        clientState.XHRCacheBustingEnabled = true;
                        clientState.VendorClientState = new XeroxClientState(session);
                        break;
                }

                // ToDictionary builds a new string-valued dictionary for the client, separate from
                // the theme's own collection.
                clientState.ImageSourceValues =
                    theme.ImageSourceValues.ToDictionary(p => p.Key, p => (string)p.Value);
                clientState.FinishingOptionImages = theme.FinishingOptionsImageSourceValues;
                clientState.FeatureFlagValues =
                    featureFlags.FeatureFlags;
                clientState.AuthUrl = _sppEnvironment.AuthUrl;
                // Flags whether messages are already queued for this asset when the page loads.
                clientState.PendingInterlockMessages = _messagesManager.HasPendingMessages(session.Device.AssetId);
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Common, ex, $@"{methodName} Error occurred while populating model data.");
                throw;
            }
        }

        /// <summary>
        /// Returns Debug only when all three conditions hold: the configured debug asset id equals
        /// the raw text exactly (ordinal, case-sensitive), the expiration parses as a date, and the
        /// expiration is not earlier than now. Otherwise it returns Verbose or Normal according to
        /// IncludeVerbose. An unparsable expiration simply falls through to that default.
        /// </summary>
        private LogLevel GetLogLevel(string assetIdString)
        {
            const string logOrigin = "[" + nameof(HomeModel) + "." + nameof(GetLogLevel) + "]";

            if (_loggingEnvironment.DebugMFPAssetId == assetIdString &&
                DateTime.TryParse(_loggingEnvironment.DebugMFPExpiration, out DateTime debugLogLevelExpiration) &&
                debugLogLevelExpiration >= _dateTimeHelper.GetDateTimeNow())
            {
                _logger.Runtime.Log(Vendor.Common, $@"{logOrigin} Setting UI logging to 'Debug' for asset {assetIdString}.");
                return LogLevel.Debug;
            }

            LogLevel logLevel = _loggingEnvironment.IncludeVerbose ? LogLevel.Verbose : LogLevel.Normal;
            _logger.Runtime.Log(Vendor.Common, $@"{logOrigin} Setting UI logging to '{logLevel}' for asset {assetIdString}.");
            return logLevel;
        }

        /// <summary>
        /// Loads culture-specific resources into two groups: static strings for the page model and
        /// dynamic strings for the client state. Theme overrides for the current language are then
        /// written over both.
        /// </summary>
        private void BindStringsToModel(
            HomeModel model,
            string vendor,
            Dictionary<string, Dictionary<string, string>> stringOverrides)
        {
            try
            {
                // The client language is turned into a CultureInfo by the resolver before it is
                // used to select resources.
                CultureInfo cultureInfo = _resourceResolver.SanitizeCulture(model.ClientState.Language);
                // With createIfNotExists and tryParents both true, the ResourceManager loads the
                // set and falls back through parent cultures when the exact one is missing.
                ResourceSet resourceSet = Main.ResourceManager.GetResourceSet(cultureInfo, true, true);

                // First, we get all the vendor agnostic strings, interpolate and inject in the root model
                string vendorAgnosticKeyPrefix = @"generic" + resxSeparator;
                // The resolver is given both a vendor-agnostic and a vendor-specific prefix, e.g.
                // "generic_" and "{vendor}_".
                string vendorSpecificKeyPrefix = vendor + resxSeparator;
                // Add throws on a duplicate key, so the resolver's output must hold each key once.
                model.StaticStrings = new Dictionary<string, object>();
                foreach (KeyValuePair<string, string> keyAndValue in _resourceResolver.GetResourcesAsDictionary(
                    resourceSet, vendorAgnosticKeyPrefix, vendorSpecificKeyPrefix))
                {
                    model.StaticStrings.Add(keyAndValue.Key, keyAndValue.Value);
                }

                // then get the interpolated dynamic resources and expose them all in the client state
                vendorAgnosticKeyPrefix += dynamicResxPrefix;
                // With the dynamic part added, the prefixes become "generic_dynamic_" and
                // "{vendor}_dynamic_".
                vendorSpecificKeyPrefix += dynamicResxPrefix;
                model.ClientState.DynamicStrings = _resourceResolver.GetResourcesAsDictionary(
                    resourceSet, vendorAgnosticKeyPrefix, vendorSpecificKeyPrefix);

                // This removes the entry from the theme's own dictionary, not from a copy, so the
                // theme object no longer holds a "default" key afterwards.
                stringOverrides.Remove(@"default");     // No value here

                // apply any override we have found in the App_Config
                string overridesForCurrentLanguageKey = stringOverrides.Keys
                    .FirstOrDefault(key => key.StartsWith(model.ClientState.Language, StringComparison.OrdinalIgnoreCase));
                // The first key that starts with the language wins, ignoring case. With language
                // "en-US", a key "en-US" matches but "en" does not. With language "en", either
                // "en-GB" or "en-US" may match, whichever is enumerated first.
                if (overridesForCurrentLanguageKey != null)
                {
                    foreach (KeyValuePair<string, string> pair in stringOverrides[overridesForCurrentLanguageKey])
                    {
                        // The indexer adds or replaces, so an override wins over the resource
                        // value in both groups and can also add keys that the resources lack.
                        model.StaticStrings[pair.Key] = pair.Value;
                        model.ClientState.DynamicStrings[pair.Key] = pair.Value;
                    }
                }
            }
            catch (Exception ex)
            {
                const string message = "[" + nameof(HomeModel) + "." + nameof(BindStringsToModel) + "]";

                _logger.Runtime.LogError(Vendor.Common, ex, $@"{message} Unable to read resources.");
                throw;
            }
        }

        /// <summary>
        /// Takes the name of the first Accept-Language entry as Nancy yields it, without weighing
        /// its quality value. With no header at all, it uses the server's current culture name.
        /// </summary>
        private string GetClientLanguage() =>
            Request.Headers.AcceptLanguage.FirstOrDefault()?.Item1 ??
            CultureInfo.CurrentCulture.Name.ToString();

        /// <summary>
        /// Picks "js/app.{vendor}.pull.js" when pull print is on, or "js/app.{vendor}.js" when it
        /// is off. If that file is missing under the web root, it uses "js/app.js". The assembly
        /// version is appended as "?v=", and the SignalR hub script tag is added only for vendors
        /// that support it.
        /// </summary>
        private async Task SetScriptPathAsync(HomeModel model, string vendor, Guid customerId, Guid assetId)
        {
            const string methodName = nameof(HomeModule) + "." + nameof(SetScriptPathAsync);
            try
            {
                bool pullPrintEnabled = await _sppSettingsService.GetPullPrintEnabledAsync(customerId, vendor, assetId);
                string webRootPath = _rootPath.GetRootPath();
                string folderName = @"js";
                string baseFileName = @"app";
                string pullExtension = pullPrintEnabled ? @".pull" :
                    string.Empty;
                string jsExtension = @"js";

                // path to the non vendor specific js file
                string defaultScriptAddress = folderName + @"/" + baseFileName + @"." + jsExtension;

                // path to the vendor specific js file
                string vendorScriptAddress = folderName + @"/" + baseFileName + @"." + vendor + pullExtension + @"." + jsExtension;

                // We fall back to the default js file if no vendor specific file exists.
                string scriptAddress = defaultScriptAddress;
                // Slashes are swapped for the platform separator so the web-relative address can
                // be checked as a file under the root path.
                string vendorScriptPath = Path.Combine(webRootPath, vendorScriptAddress.Replace('/', Path.DirectorySeparatorChar));
                if (File.Exists(vendorScriptPath))
                {
                    scriptAddress = vendorScriptAddress;
                }
                else
                {
                    // A missing vendor file is logged but not fatal; the generic script is served
                    // instead.
                    _logger.Runtime.LogError(Vendor.Common, $"[{methodName}] Unable to locate vendor specific JS file: " + vendorScriptPath);
                }

                // add the URL query string
                model.ScriptAddress =
                    new Uri(scriptAddress + @"?v=" + model.CacheInvalidatorQueryString, UriKind.Relative);

                // Handle SignalR configurations
                bool isSignalRAvailable = VendorFeatureSupportHelper.GetSignalRAvailableForMFP(vendor);
                // For vendors without SignalR support, the tag is an empty string, so the view
                // emits nothing there.
                model.SignalRScriptInclude = isSignalRAvailable ?
                    @"<script src='signalr/signalr/hubs?v=" + model.CacheInvalidatorQueryString + @"'></script>" :
                    "";
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Common, ex, $@"[{methodName}] Unable to determine proper script path.");
                throw;
            }
        }

        /// <summary>
        /// A per-customer setting chooses where the sign-in methods come from. The modern path
        /// reads them from release-method status. The legacy path reads them from the session's
        /// device workflows and falls back to release-method status when a session has no
        /// workflows. The keyboard authentication type is then set for every path.
        /// </summary>
        private async Task ConfigureAuthenticationWorkflowAsync(ClientState clientState, ISession session, Guid customerId)
        {
            const string methodName = "[" + nameof(HomeModule) + "." + nameof(ConfigureAuthenticationWorkflowAsync) + "]";
            try
            {
                bool useNewAuthentication = await _sppSettingsService.GetAuthWorkflowDefinitionInSettingsAsync(customerId);
                _logger.Runtime.LogVerbose(Vendor.Common, $@"{methodName} Retrieved auth workflow setting: {useNewAuthentication}");

                if (useNewAuthentication)
                {
                    _logger.Runtime.LogVerbose(Vendor.Common, $@"{methodName} Configuring modern authentication workflow");
                    ReleaseMethodsStatus releaseMethodStatus = await _clientStateSettingsResolver.GetReleaseMethodsStatusAsync(customerId, session.Device.AssetId, clientState.Vendor);
                    // Card, keyboard and QR come from release-method status. CAC still comes from
                    // the session's workflows, and is false when there are none.
                    clientState.UseCardAuthentication = releaseMethodStatus.ProximityCardEnabled;
                    clientState.UseKeyboardAuthentication = releaseMethodStatus.UsernameAndPasswordEnabled;
                    clientState.UseCacAuthentication = session.Device.AuthWorkflows?.IsCacEnabled ?? false;
                    clientState.UseQrAuthentication = releaseMethodStatus.QrSignInEnabled;
                }
                else
                {
                    // With workflows present, card, keyboard and CAC come from the session and the
                    // QR flag is not assigned in this branch.
                    if (session.Device.AuthWorkflows != null)
                    {
                        _logger.Runtime.LogVerbose(Vendor.Common, $@"{methodName} Configuring legacy authentication workflow");
                        clientState.UseCardAuthentication = session.Device.AuthWorkflows.IsProximityCardEnabled;
                        clientState.UseKeyboardAuthentication = session.Device.AuthWorkflows.IsUserPasswordEnabled;
                        clientState.UseCacAuthentication = session.Device.AuthWorkflows.IsCacEnabled;
                    }
                    else
                    {
                        // Without session workflows, card, keyboard and QR come from
                        // release-method status, and the CAC flag is not assigned.
                        _logger.Runtime.LogVerbose(Vendor.Common, $@"{methodName} Auth workflows not set in session (recovery path). Falling back to release method settings.");
                        ReleaseMethodsStatus releaseMethodStatus = await _clientStateSettingsResolver.GetReleaseMethodsStatusAsync(customerId, session.Device.AssetId, clientState.Vendor);
                        clientState.UseCardAuthentication = releaseMethodStatus.ProximityCardEnabled;
                        clientState.UseKeyboardAuthentication = releaseMethodStatus.UsernameAndPasswordEnabled;
                        clientState.UseQrAuthentication = releaseMethodStatus.QrSignInEnabled;
                    }
                }

                // Set after either branch, so the keyboard authentication type does not depend on
                // which source supplied the flags.
                clientState.KeyboardAuthenticationType = await _clientStateSettingsResolver.GetKeyboardAuthenticationType(session, customerId, clientState.Vendor);
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Common, ex, $@"{methodName} Error occurred while configuring authentication workflow.");
                throw;
            }
        }
    }
}
