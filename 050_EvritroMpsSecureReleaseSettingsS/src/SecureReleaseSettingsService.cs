/*
 * Wraps a remote customer-settings HTTP API as one typed client. Each method builds a relative
 * path on the shared Client from ClientBase and returns Flurl's task, so the HTTP request runs
 * when the caller awaits it. Most paths start with Customers/{customerId}; the device-profile
 * group builds its lowercase customers/{id}/device-profiles paths through ProfileBaseUrl and
 * passes cancellation tokens through. The class keeps no state of its own, so calls can be made in
 * any order, and HTTP errors reach the caller through the returned task. Health checks are handed
 * straight to the base class.
 */
using Flurl;
using Flurl.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Diagnostics.HealthChecks;
using Microsoft.Extensions.Logging;
using Evritro.Bases.Client;
using Evritro.Mps.SecureReleaseSettingsService.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Web;

namespace Evritro.Mps.SecureReleaseSettingsService
{
    /// <summary>
    /// Thin client: no method validates its arguments or retries, and every request is sent through
    /// the inherited Client.
    /// </summary>
    public class SecureReleaseSettingsService : ClientBase, ISecureReleaseSettingsService
    {
        /// <summary>
        /// Configuration and logger are optional and passed to ClientBase unchanged; the
        /// ServiceDetails values and Constants.BaseUrl identify this service to that base class.
        /// </summary>
        public SecureReleaseSettingsService(IFlurlClient client, IConfiguration configuration = null, ILogger<SecureReleaseSettingsService> logger = null)
            : base(new ServiceDetails("secure-release-settings", "SecureReleaseSettings", Constants.BaseUrl), client, configuration, logger) { }

        /// <summary>
        /// The flag travels in the path, not the body, and a C# bool prints capitalised, so true
        /// gives ".../DisableCardRegistration/True".
        /// </summary>
        public Task DisableCardRegistration(Guid customerId, bool value)
        {
            return Client.Request($"Customers/{customerId}/SecureReleaseSettings/DisableCardRegistration/{value}").PostJsonAsync(null);
        }
        
        public Task<LoginSettings> GetLoginSettings(Guid customerId)
        {
            return Client.Request($"Customers/{customerId}/LoginSettings").GetJsonAsync<LoginSettings>();
        }
        
        public Task<QrCodeSettings> GetQrCodeSettings(Guid customerId)
        {
            return Client.Request($"Customers/{customerId}/QrCodeSettings").GetJsonAsync<QrCodeSettings>();
        }
        
        /// <summary>
        /// Asset-level settings are asked for by adding an optional query string to the
        /// customer-level path.
        /// </summary>
        public Task<SecureReleaseSettings> GetSecureReleaseSettings(Guid customerId, Guid? assetId = null)
        {
            var request = Client.Request($"Customers/{customerId}/SecureReleaseSettings");
            // When assetId is null no query parameter is added and the plain customer path is
            // requested; with a value the URL ends in "?assetId=" followed by the Guid.
            if (assetId.HasValue)
                request.SetQueryParam("assetId", assetId.Value);

            return request.GetJsonAsync<SecureReleaseSettings>();
        }
        
        public Task<CustomerSettings> GetSettings(Guid customerId, Guid? assetId = null)
        {
            var request = Client.Request($"Customers/{customerId}/CustomerSettings");
            // Same optional assetId rule as GetSecureReleaseSettings, but against the
            // CustomerSettings path.
            if (assetId.HasValue)
                request.SetQueryParam("assetId", assetId.Value);

            return request.GetJsonAsync<CustomerSettings>();
        }
        
        public Task DeleteCustomerSettings(Guid customerId)
        {
            return Client.Request($"Customers/{customerId}/CustomerSettings").DeleteAsync();
        }
        
        /// <summary>
        /// Sent with PostAsync(null), so the request carries no content; only the path holds the
        /// value.
        /// </summary>
        public Task UpdateCloudSiteService(Guid customerId, bool value)
        {
            return Client.Request($"Customers/{customerId}/SecureReleaseSettings/CloudSiteService/{value}").PostAsync(null);
        }
        
        public Task UpdateAuthenticationProvider(Guid customerId, AuthenticationProviderUpdateRequest request)
        {
            return Client.Request($"Customers/{customerId}/SecureReleaseSettings/AuthenticationProvider").PostJsonAsync(request);
        }
        
        public Task UpdateCardEmailVerification(Guid customerId, bool value)
        {
            return Client.Request($"Customers/{customerId}/SecureReleaseSettings/CardEmailVerification/{value}").PostJsonAsync(null);
        }
        
        /// <summary>
        /// enabled?.ToString() yields null when no value is given, and Flurl then leaves the
        /// "enabled" parameter out; true is sent as "enabled=True".
        /// </summary>
        public Task UpdateContentAnalyzerIntegration(Guid customerId, bool? enabled = null)
        {
            return Client.Request($"Customers/{customerId}/SecureReleaseSettings/ContentAnalyzerIntegration")
                .SetQueryParam("enabled", enabled?.ToString())
                .PostJsonAsync(null);
        }
        
        public Task UpdateCustomerTheme(Guid customerId, ThemeSetting request)
        {
            return Client.Request($"Customers/{customerId}/SecureReleaseSettings/Theme").PostJsonAsync(request);
        }
        
        /// <summary>
        /// A null value interpolates as an empty string, so the path then ends in "EmailAuth/" with
        /// no final segment.
        /// </summary>
        public Task UpdateEmailAuthType(Guid customerId, bool? value)
        {
            return Client.Request($"Customers/{customerId}/SecureReleaseSettings/EmailAuth/{value}").PostJsonAsync(null);
        }
        
        public Task UpdateIMFPSettings(Guid customerId, BaseIMFPSettings request)
        {
            return Client.Request($"Customers/{customerId}/IMFPSettings").PostJsonAsync(request);
        }
        
        public Task UpdateScanToFaxSettings(Guid customerId, ScanToFaxSettingsUpdateRequest request)
        {
            return Client.Request($"Customers/{customerId}/ScanToFaxSettings").PostJsonAsync(request);
        }

        /// <summary>
        /// Unlike the other setting updates, this one reads the response body back as the updated
        /// LoginSettings.
        /// </summary>
        public Task<LoginSettings> UpdateLoginSettings(Guid customerId, LoginSettingsUpdateRequest request)
        {
            return Client.Request($"Customers/{customerId}/LoginSettings").PostJsonAsync(request).ReceiveJson<LoginSettings>();
        }
        
        public Task UpdateOpenIdConnectionConfiguration(Guid customerId, OpenIdConnectionConfigurationOverride request)
        {
            return Client.Request($"Customers/{customerId}/SecureReleaseSettings/UpdateOpenIdConnectionConfigurationOverride").PostJsonAsync(request);
        }
        
        public Task UpdateQrCodeSettings(Guid customerId, QrCodeSettings request)
        {
            return Client.Request($"Customers/{customerId}/QrCodeSettings").PostJsonAsync(request);
        }
        
        /// <summary>
        /// The enum member's name becomes the last path segment, so the release type is chosen by
        /// the URL alone.
        /// </summary>
        public Task UpdateReleaseType(Guid customerId, ReleaseType releaseType)
        {
            return Client.Request($"Customers/{customerId}/SecureReleaseSettings/{releaseType}").PostJsonAsync(null);
        }
        
        public Task UpdateSecureReleaseSettings(Guid customerId, BaseSecureReleaseSettings request)
        {
            return Client.Request($"Customers/{customerId}/SecureReleaseSettings").PostJsonAsync(request);
        }
        
        public Task UpdateSettings(Guid customerId, BaseCustomerSettings request)
        {
            return Client.Request($"Customers/{customerId}/CustomerSettings").PostJsonAsync(request);
        }
        
        public Task UpdatePinCodeSettings(Guid customerId, PinCodeSettings pinCodeSettings)
        {
            return Client.Request($"Customers/{customerId}/PinCodeSettings").PostJsonAsync(pinCodeSettings);
        }

        public Task UpdateTouchlessPrintSettings(Guid customerId, TouchlessPrintSettings touchlessPrintSettings)
        {
            return Client.Request($"Customers/{customerId}/TouchlessPrintSettings").PostJsonAsync(touchlessPrintSettings);
        }
        
        public Task UpdateSecurePrintFailoverAllowed(Guid customerId, bool value)
        {
            // The failover, token, printer and delivery toggles below all follow one pattern: the
            // bool goes into the path as True or False and the POST has no content.
            return Client.Request($"Customers/{customerId}/UpdateSecurePrintFailoverAllowed/{value}").PostAsync(null);
        }
        
        public Task UpdateSecurePrintFailoverForced(Guid customerId, bool value)
        {
            return Client.Request($"Customers/{customerId}/UpdateSecurePrintFailoverForced/{value}").PostAsync(null);
        }

        public Task UpdateUserScopeTokenRequired(Guid customerId, bool value)
        {
            return Client.Request($"Customers/{customerId}/UpdateUserScopeTokenRequired/{value}").PostAsync(null);
        }

        public Task UpdateAddLocalDirectPrinter(Guid customerId, bool value)
        {
            return Client.Request($"Customers/{customerId}/UpdateAddLocalDirectPrinter/{value}").PostAsync(null);
        }

        /// <summary>
        /// UrlEncode keeps the value inside a single path segment, so spaces and slashes cannot
        /// split it: "a b/c" is sent as "a+b%2fc".
        /// </summary>
        public Task UpdateMsupDocumentProxy(Guid customerId, string value)
        {
            return Client.Request($"Customers/{customerId}/UpdateMsupDocumentProxy/{HttpUtility.UrlEncode(value)}").PostAsync(null);            
        }

        /// <summary>
        /// Same path as UpdateMsupDocumentProxy without the value segment, sent as a DELETE.
        /// </summary>
        public Task DeleteMsupDocumentProxy(Guid customerId)
        {
            return Client.Request($"Customers/{customerId}/UpdateMsupDocumentProxy").DeleteAsync();
        }
        
        public Task UpdateStrictIppsDelivery(Guid customerId, bool value)
        {
            return Client.Request($"Customers/{customerId}/UpdateStrictIppsDelivery/{value}").PostAsync(null);
        }

        public Task UpdateGuestPrintSettings(Guid customerId, GuestPrintSettings guestPrintSettings)
        {
            return Client.Request($"Customers/{customerId}/UpdateGuestPrintSettings").PostJsonAsync(guestPrintSettings);
        }
        
        public Task UpdateImfpDeploymentSettings(Guid customerId, IMFPDeploymentSettings settings)
        {
            return Client.Request($"Customers/{customerId}/UpdateImfpDeploymentSettings").PostJsonAsync(settings);
        }

        /// <summary>
        /// The user-portal, billing-account and direct-print toggles use the same content-free
        /// POST, with the bool in the path.
        /// </summary>
        public Task UpdateUserPortalSettings(Guid customerId, bool enabled)
        {
            return Client.Request($"Customers/{customerId}/UpdateUserPortalSettings/{enabled}").PostAsync(null);
        }

        public Task UpdateBillingAccountSettings(Guid customerId, bool enabled)
        {
            return Client.Request($"Customers/{customerId}/UpdateBillingAccountSettings/{enabled}").PostAsync(null);
        }

        public Task UpdateDirectPrintCloudEnabled(Guid customerId, bool enabled)
        {
            return Client.Request($"Customers/{customerId}/UpdateDirectPrintCloudEnabled/{enabled}").PostAsync(null);
        }

        /// <summary>
        /// The only method that awaits. It reads the body as plain text and parses it, so "true" or
        /// "False" work, while any other text throws FormatException.
        /// </summary>
        public async Task<bool> GetEnablePullPrint(Guid customerId)
        {
            return bool.Parse(await Client.Request($"Customers/{customerId}/EnablePullPrint").GetStringAsync());
        }

        public Task UpdateMfp24CardDecodeConfigs(Guid customerId, UpdateMfp24CardDecodeConfigsRequest request)
        {
            return Client.Request($"Customers/{customerId}/UpdateMfp24CardDecodeConfigs").PostJsonAsync(request);
        }

        #region IDeviceProfile

        /// <summary>
        /// Fetches one page of device profiles; pass the token from the previous page to continue.
        /// </summary>
        public Task<PagedResult<DeviceProfile>> GetNextSetAsync(Guid customerId, int? pageSize, string paginationToken, CancellationToken cancellationToken = default)
        {
            var request = Client.Request(ProfileBaseUrl(customerId));
            // Zero, negative or null page sizes are left out, so the server's default size
            // applies.
            if (pageSize.HasValue && pageSize.Value > 0)
            {
                request.SetQueryParam("page-size", pageSize.Value);
            }
            // An empty or whitespace-only token asks for the first page. Otherwise the trimmed
            // token is sent, and false tells Flurl it is not encoded yet, so Flurl encodes it.
            if (!string.IsNullOrWhiteSpace(paginationToken))
            {
                request.SetQueryParam("page-token", paginationToken.Trim(), false);
            }
            return request.GetJsonAsync<PagedResult<DeviceProfile>>(cancellationToken: cancellationToken);
        }

        /// <summary>
        /// The created profile is read back from the response body.
        /// </summary>
        public Task<DeviceProfile> CreateAsync(Guid customerId, NewDeviceProfileRequest request, CancellationToken cancellationToken = default)
        {
            return Client.Request(ProfileBaseUrl(customerId))
                        .PostJsonAsync(request, cancellationToken: cancellationToken)
                        .ReceiveJson<DeviceProfile>();
        }

        public Task<DeviceProfile> GetAsync(Guid customerId, Guid profileId, CancellationToken cancellationToken = default)
        {
            return Client.Request(ProfileBaseUrl(customerId, profileId))
                        .GetJsonAsync<DeviceProfile>(cancellationToken: cancellationToken);
        }

        /// <summary>
        /// Sent as PATCH, and the updated profile is read back from the response.
        /// </summary>
        public Task<DeviceProfile> UpdateAsync(Guid customerId, Guid profileId, UpdateDeviceProfileRequest request, CancellationToken cancellationToken = default)
        {
            return Client.Request(ProfileBaseUrl(customerId, profileId))
                        .PatchJsonAsync(request, cancellationToken: cancellationToken)
                        .ReceiveJson<DeviceProfile>();
        }

        public Task DeleteAsync(Guid customerId, Guid profileId, CancellationToken cancellationToken = default)
        {
            return Client.Request(ProfileBaseUrl(customerId, profileId))
                        .DeleteAsync(cancellationToken);
        }

        /// <summary>
        /// POST with no body to the profile's /duplicate path; the response is read as a
        /// DeviceProfile.
        /// </summary>
        public Task<DeviceProfile> DuplicateAsync(Guid customerId, Guid profileId, CancellationToken cancellationToken = default)
        {
            return Client.Request($"{ProfileBaseUrl(customerId, profileId)}/duplicate")
                        .PostAsync(cancellationToken: cancellationToken)
                        .ReceiveJson<DeviceProfile>();
        }
        
        public Task<DeviceProfileSummary> GetSummaryAsync(Guid customerId, Guid profileId, CancellationToken cancellationToken = default)
        {
            return Client.Request($"{ProfileBaseUrl(customerId, profileId)}/summary")
                        .GetJsonAsync<DeviceProfileSummary>(cancellationToken: cancellationToken);
        }

        /// <summary>
        /// The ids are wrapped in an AssetsRequest body, so the profile is assigned to all listed
        /// assets in one request.
        /// </summary>
        public Task BatchAssignAssetAsync(Guid customerId, Guid profileId, ICollection<Guid> assetIds, CancellationToken cancellationToken = default)
        {
            return Client.Request($"{ProfileBaseUrl(customerId, profileId)}/assets")
                        .PostJsonAsync(new AssetsRequest { Assets = assetIds }, cancellationToken: cancellationToken);
        }

        /// <summary>
        /// Flurl turns the collection into one "id" parameter per element, e.g. "?id=a&amp;id=b";
        /// an empty collection sends no ids.
        /// </summary>
        public Task<ICollection<AssetProfile>> BatchGetAssetProfileAsync(Guid customerId, ICollection<Guid> assetIds, CancellationToken cancellationToken = default)
        {
            return Client.Request($"{ProfileBaseUrl(customerId)}/assets")
                        .SetQueryParam("id", assetIds)
                        .GetJsonAsync<ICollection<AssetProfile>>(cancellationToken: cancellationToken);
        }

        /// <summary>
        /// Returns only the asset ids assigned to this profile, not the asset records.
        /// </summary>
        public Task<ICollection<Guid>> GetAssetsAsync(Guid customerId, Guid profileId, CancellationToken cancellationToken = default)
        {
            return Client.Request($"{ProfileBaseUrl(customerId, profileId)}/assets")
                        .GetJsonAsync<ICollection<Guid>>(cancellationToken: cancellationToken);
        }

        public Task<ICollection<ProfileAssetSummary>> GetProfileAssetSummariesAsync(Guid customerId, CancellationToken cancellationToken = default)
        {
            return Client.Request($"{ProfileBaseUrl(customerId)}/asset-summaries")
                        .GetJsonAsync<ICollection<ProfileAssetSummary>>(cancellationToken: cancellationToken);
        }

        /// <summary>
        /// DELETE on the customer-level /all path, with no profile id in the URL.
        /// </summary>
        public Task PurgeCustomerProfileDataAsync(Guid customerId, CancellationToken cancellationToken = default)
        {
            return Client.Request($"{ProfileBaseUrl(customerId)}/all")
                        .DeleteAsync(cancellationToken);
        }

        /// <summary>
        /// Without a profile id this gives "customers/{customerId}/device-profiles"; with one it
        /// appends "/{profileId}", and the callers above add suffixes such as /summary or /assets.
        /// </summary>
        private static string ProfileBaseUrl(Guid customerId, Guid? profileId = null)
        {
            return $"customers/{customerId}/device-profiles" + (profileId.HasValue ? $"/{profileId}" : "");
        }
        #endregion

        /// <summary>
        /// Explicit interface implementations, reachable only through an IHealth reference; each
        /// one returns the base class's result unchanged.
        /// </summary>
        Task<HealthStatus> IHealth.GetHealthLiveAsync()
        {
            return base.GetHealthLiveAsync();
        }

        Task<HealthStatus> IHealth.GetHealthReadyAsync()
        {
            return base.GetHealthReadyAsync();
        }
    }
}
