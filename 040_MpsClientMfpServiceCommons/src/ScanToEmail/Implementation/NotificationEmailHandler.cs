/*
 * Sends a scan user a notification email when a scan is too large or its delivery fails. Each
 * public notify method resolves the recipient from its argument or else from the device session,
 * then an SPP access token from its argument or else from the session. It then reads the
 * scan-to-email settings to choose delivery: Microsoft Graph with an Office 365 token exchanged
 * from the SPP token, or SMTP keyed by the asset. No exception is raised when no recipient is
 * found; the attempt is logged and dropped.
 */
using System;
using System.Threading.Tasks;
using Mps.Client.Mfp.Service.Commons.Helpers;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Service.Commons.Office365.Interfaces;
using Mps.Client.Mfp.Service.Commons.ScanToEmail.Interfaces;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Evritro.Mps.SecurePullPrint.iMFP;
using Evritro.Rest;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.Service.Commons.ScanToEmail.Implementation
{
    /// <summary>
    /// Shared notification handler for Scan to Email delivery failure and file size
    /// notifications. Used by both iMFP and uMFP adapters.
    /// </summary>
    public class NotificationEmailHandler : INotificationEmailHandler
    {
        private readonly ILogProvider _logger;

        private readonly ISiteServiceCache _siteServiceCache;

        private readonly IScanToEmailSMTPService _scanToEmailSMTPService;

        private readonly IScanToEmailGraphService _scanToEmailGraphService;

        private readonly IOffice365TokenService _office365TokenService;

        private readonly ISppSettingsService _sppSettingsService;

        private readonly ISessionService _sessionService;

        /// <summary>
        /// Resource type passed to the Office 365 token service, so both Graph paths ask for an
        /// email-scoped token.
        /// </summary>
        private const string ResourceTypeEmail = "email";

        public NotificationEmailHandler(
            ILogProvider logger,
            ISiteServiceCache siteServiceCache,
            IScanToEmailSMTPService scanToEmailSMTPService,
            IScanToEmailGraphService scanToEmailGraphService,
            IOffice365TokenService office365TokenService,
            ISppSettingsService sppSettingsService,
            ISessionService sessionService)
        {
            _logger = logger;
            _siteServiceCache = siteServiceCache;
            _scanToEmailSMTPService = scanToEmailSMTPService;
            _scanToEmailGraphService = scanToEmailGraphService;
            _office365TokenService = office365TokenService;
            _sppSettingsService = sppSettingsService;
            _sessionService = sessionService;
        }

        public async Task NotifyUserOnExcessFileSizeAsync(Guid customerId, Guid assetId, string emailId, AccessToken token = null)
        {
            _logger.Runtime.LogVerbose(Vendor.MfpCommonsLib, "[NotificationEmailHandler.NotifyUserOnExcessFileSizeAsync]: called.");

            // A blank or whitespace-only address from the caller counts as missing, so the
            // session's user is tried instead.
            if (string.IsNullOrWhiteSpace(emailId))
            {
                emailId = await GetEmailIdFromSession(assetId);
            }
            // Checked again because the session lookup returns an empty string when there is no
            // session, no user, or no usable address.
            if (string.IsNullOrWhiteSpace(emailId))
            {
                _logger.Runtime.LogError(Vendor.Mps, "[NotificationEmailHandler.NotifyUserOnExcessFileSizeAsync] Unable to send excess file size notification because email id is null or empty.");
                return;
            }

            // A caller-supplied token wins; only when it is null is the session read. The result
            // can still be null when the session lacks a user or token, and it is passed on as is.
            AccessToken accessToken = token ?? await GetAccessTokenAsync(assetId);

            // The SMTP branch needs only the asset id and address, so the resolved token is used
            // only on the Graph branch.
            if (await IsOffice365EmailEnabledAsync(customerId, assetId))
            {
                var externalToken = await _office365TokenService.GetOffice365TokenAsync(accessToken, ResourceTypeEmail);
                await _scanToEmailGraphService.SendEmailOnExcessFileSize(externalToken, emailId);
            }
            else
            {
                await _scanToEmailSMTPService.SendEmailOnExcessFileSize(assetId, emailId);
            }
        }

        /// <summary>
        /// Follows the same recipient, token and transport steps as the excess-size notice, and
        /// also forwards destinationType to whichever sender is chosen.
        /// </summary>
        public async Task NotifyUserOnDeliveryFailureAsync(Guid customerId, Guid assetId, string emailId, string destinationType, AccessToken token = null)
        {
            _logger.Runtime.LogVerbose(Vendor.Mps, $"[NotificationEmailHandler.NotifyUserOnDeliveryFailureAsync] called for destinationType={destinationType}");

            if (string.IsNullOrWhiteSpace(emailId))
            {
                emailId = await GetEmailIdFromSession(assetId);
            }
            if (string.IsNullOrWhiteSpace(emailId))
            {
                _logger.Runtime.LogError(Vendor.Mps, "[NotificationEmailHandler.NotifyUserOnDeliveryFailureAsync] Unable to send delivery failure notification because email id is null or empty.");
                return;
            }

            AccessToken accessToken = token ?? await GetAccessTokenAsync(assetId);

            if (await IsOffice365EmailEnabledAsync(customerId, assetId))
            {
                var externalToken = await _office365TokenService.GetOffice365TokenAsync(accessToken, ResourceTypeEmail);
                await _scanToEmailGraphService.SendEmailOnDeliveryFailure(externalToken, emailId, destinationType);
            }
            else
            {
                await _scanToEmailSMTPService.SendEmailOnDeliveryFailure(assetId, emailId, destinationType);
            }
        }

        private async Task<bool> IsOffice365EmailEnabledAsync(Guid customerId, Guid assetId)
        {
            // Settings come from the SPP settings service for this customer and asset; a null
            // result counts as Office 365 disabled, which selects SMTP.
            var scanToEmailSettings = await _sppSettingsService.GetScanToEmailSettingsAsync(customerId, assetId);
            return scanToEmailSettings != null && scanToEmailSettings.Office365EmailEnabled.Value;
        }

        /// <summary>
        /// Retrieves the user email ID from the active session.
        /// </summary>
        public async Task<string> GetEmailIdFromSession(Guid assetId)
        {
            var session = await _sessionService.GetSessionAsync(assetId);
            // Starting from an empty string means callers get "" rather than null when no session
            // exists; that case returns without logging.
            string emailId = string.Empty;

            if (session != null)
            {
                if (session.User != null)
                {
                    emailId = session.User.EmailAddress;
                }

                // The username is a fallback only when EmailAddress is null or empty and the
                // username passes the email pattern check; a username that fails the check leaves
                // emailId empty.
                if (string.IsNullOrEmpty(emailId) && session.User != null && Mps.Client.Mfp.Service.Commons.Helpers.PatternValidatorHelper.IsValidEmail(session.User.Username))
                {
                    emailId = session.User.Username;
                }

                // Logged only when a session was found, so a missing session returns an empty
                // string silently.
                if (string.IsNullOrEmpty(emailId))
                {
                    _logger.Runtime.LogError(Vendor.Mps, "[NotificationEmailHandler.GetEmailIdFromSession] Unable to detect email id");
                }
            }

            return emailId;
        }

        /// <summary>
        /// Retrieves the SPP access token from the active session.
        /// </summary>
        private async Task<AccessToken> GetAccessTokenAsync(Guid assetId)
        {
            // Reads the session again rather than reusing the lookup made for the address, since
            // each is fetched only on its own fallback path.
            var session = await _sessionService.GetSessionAsync(assetId);
            // A missing session or user gives null with an error log instead of an exception,
            // leaving the caller to pass a null token on.
            if (session?.User == null)
            {
                _logger.Runtime.LogError(Vendor.Mps, "[NotificationEmailHandler.GetAccessTokenAsync] Session or User is null.");
                return null;
            }

            var sppAccessToken = session.User.AccessToken;
            if (sppAccessToken == null)
            {
                _logger.Runtime.LogError(Vendor.Mps, "[NotificationEmailHandler.GetAccessTokenAsync] AccessToken is null for user in session.");
                return null;
            }

            return sppAccessToken;
        }
    }
}
