using System;
using System.Threading.Tasks;

namespace Evritro.Mps.SecureReleaseSettingsService
{
    /// <summary>
    /// Configuration with the given customerId
    /// </summary>
    public interface ISettings
    {
        /// <summary>
        /// Sets CardRegistrationDisabled for the customer; true stops card registration.
        /// </summary>
        Task DisableCardRegistration(Guid customerId, bool value);

        /// <summary>
        /// Every call below takes the tenant's customer id as the key for the stored settings.
        /// </summary>
        Task<LoginSettings> GetLoginSettings(Guid customerId);

        Task<QrCodeSettings> GetQrCodeSettings(Guid customerId);

        /// <summary>
        /// Returns the extended type, which also carries the job lifetime minimum and maximum.
        /// </summary>
        Task<SecureReleaseSettings> GetSecureReleaseSettings(Guid customerId);

        /// <summary>
        /// Returns the whole settings document for the tenant.
        /// </summary>
        Task<CustomerSettings> GetSettings(Guid customerId);

        /// <summary>
        /// Delete the customer settings
        /// </summary>
        /// <param name="customerId"></param>
        /// <returns></returns>
        Task DeleteCustomerSettings(Guid customerId);

        /// <summary>
        /// Sets the CloudSiteService flag.
        /// </summary>
        Task UpdateCloudSiteService(Guid customerId, bool value);

        /// <summary>
        /// Also applies EmailAuthValue from the request when it is provided.
        /// </summary>
        Task UpdateAuthenticationProvider(Guid customerId, AuthenticationProviderUpdateRequest request);

        Task UpdateCardEmailVerification(Guid customerId, bool value);

        /// <summary>
        /// Null is the default and stores no explicit choice.
        /// </summary>
        Task UpdateContentAnalyzerIntegration(Guid customerId, bool? enabled = null);

        /// <summary>
        /// Update theme
        /// </summary>
        /// <param name="customerId">the customer ID</param>
        /// <param name="request">theme update request</param>
        /// <returns></returns>
        Task UpdateCustomerTheme(Guid customerId, ThemeSetting request);

        /// <summary>
        /// Updates Email Auth.
        /// Pass the value as nullable.
        /// True -> Use EmailAuthDefaultValue as its Email_Auth config value
        /// False -> Use customer configured Email_Auth value. This API is not effective when UpdateEmailAuthValue value is set to true
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        Task UpdateEmailAuthType(Guid customerId, bool? value);

        /// <summary>
        /// Update the IMFP settings
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        Task UpdateIMFPSettings(Guid customerId, IMFPSettings request);

        /// <summary>
        /// Update the login settings
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        Task<LoginSettings> UpdateLoginSettings(Guid customerId, LoginSettingsUpdateRequest request);

        /// <summary>
        /// Replaces the customer's OpenID Connect handler overrides.
        /// </summary>
        Task UpdateOpenIdConnectionConfiguration(Guid customerId, OpenIdConnectionConfigurationOverride request);

        /// <summary>
        /// Replaces the QR code label, logo and template settings.
        /// </summary>
        Task UpdateQrCodeSettings(Guid customerId, QrCodeSettings settings);

        /// <summary>
        /// Accepts combined flags, so one call can set several release methods.
        /// </summary>
        Task UpdateReleaseType(Guid customerId, ReleaseType releaseType);

        /// <summary>
        /// Writes the secure release part only; other sections of CustomerSettings keep their
        /// values.
        /// </summary>
        Task UpdateSecureReleaseSettings(Guid customerId, CustomerSecureReleaseSettings settings);

        /// <summary>
        /// Writes the whole settings document for the tenant.
        /// </summary>
        Task UpdateSettings(Guid customerId, CustomerSettings settings);

        /// <summary>
        /// PIN enablement, length and character set are updated together.
        /// </summary>
        Task UpdatePinCodeSettings(Guid customerId, PinCodeSettings pinCodeSettings);

        /// <summary>
        /// Touchless print is a nested part of the IMFP settings.
        /// </summary>
        Task UpdateTouchlessPrintSettings(Guid customerId, TouchlessPrintSettings touchlessPrintSettings);

        /// <summary>
        /// Failover allowed and failover forced are set by separate calls.
        /// </summary>
        Task UpdateSecurePrintFailoverAllowed(Guid customerId, bool value);
        /// <summary>
        /// Sets whether a user scope token is required.
        /// </summary>
        Task UpdateUserScopeTokenRequired(Guid customerId, bool value);

        Task UpdateAddLocalDirectPrinter(Guid customerId, bool value);

        /// <summary>
        /// Sets the domain override for the MSUP document URL; DeleteMsupDocumentProxy removes it.
        /// </summary>
        Task UpdateMsupDocumentProxy(Guid customerId, string value);

        Task DeleteMsupDocumentProxy(Guid customerId);

        /// <summary>
        /// Forces SecurePrint failover for users with a Secure Release company domain.
        /// </summary>
        Task UpdateSecurePrintFailoverForced(Guid customerId, bool value);

        Task UpdateStrictIppsDelivery(Guid customerId, bool value);

        /// <summary>
        /// Enablement and guest job lifetime in seconds are updated together.
        /// </summary>
        Task UpdateGuestPrintSettings(Guid customerId, GuestPrintSettings guestPrintSettings);

        /// <summary>
        /// Updates card reader, home screen button and local device service host name settings.
        /// </summary>
        Task UpdateImfpDeploymentSettings(Guid customerId, IMFPDeploymentSettings settings);
    }
}
