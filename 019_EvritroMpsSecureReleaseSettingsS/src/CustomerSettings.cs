using System;
using System.Collections.Generic;

namespace Evritro.Mps.SecureReleaseSettingsService
{
    /// <summary>
    /// Represents to base data structure from which different the encapsulated settings properties can be configured.
    /// </summary>
    public class BaseCustomerSettings
    {
        /// <summary>
        /// Gets or sets the customer ID.
        /// </summary>
        public Guid CustomerId { get; set; }

        /// <summary>
        /// Gets or sets the device discovery master location, responsible for maintaining the subnets and SNMP community strings for the third party import discovery process.
        /// </summary>
        public string? DeviceDiscoveryMaster { get; set; }

        /// <summary>
        /// Gets or sets the Secure Release settings.
        /// </summary>
        public BaseSecureReleaseSettings? SecureReleaseSettings { get; set; }

        /// <summary>
        /// Gets or sets the QR code generation settings.
        /// </summary>
        public QrCodeSettings? QrCodeSettings { get; set; }

        /// <summary>
        /// Gets or sets the login settings.
        /// </summary>
        public LoginSettings? LoginSettings { get; set; }

        /// <summary>
        /// Gets or sets the device authentication settings.
        /// </summary>
        public DeviceLoginOption DeviceLoginOption { get; set; }

        /// <summary>
        /// Gets or sets the chosen IMFP deployment model which can be set to none.
        /// </summary>
        public IMFPDeploymentSettings? IMFPDeploymentSettings { get; set; }

        /// <summary>
        /// Gets or sets the IMFP settings. Property can be null because it is not needed for 'None' MFP deployment model.
        /// </summary>
        public BaseIMFPSettings? IMFPSettings { get; set; }
    }

    /// <summary>
    /// Model Class for Customer Settings.
    /// </summary>
    public class CustomerSettings : CustomerIMFPSettings
    {
        /// <summary>
        /// Gets or sets the customer ID.
        /// </summary>
        public Guid CustomerId { get; set; }

        /// <summary>
        /// Gets or sets the device discovery master location, responsible for maintaining the subnets and SNMP community strings for the third party import discovery process.
        /// </summary>
        public string? DeviceDiscoveryMaster { get; set; }

        /// <summary>
        /// Gets or sets the  Secure Release settings.
        /// </summary>
        public CustomerSecureReleaseSettings? SecureReleaseSettings { get; set; }

        /// <summary>
        /// Gets or sets the QR code generation settings.
        /// </summary>
        public QrCodeSettings? QrCodeSettings { get; set; }

        /// <summary>
        /// Gets or sets the login settings.
        /// </summary>
        public LoginSettings? LoginSettings { get; set; }

        /// <summary>
        /// Gets or sets the device authentication settings.
        /// </summary>
        public DeviceLoginOption DeviceLoginOption { get; set; }
    }

    /// <summary>
    /// Represents the IMFP settings that can be configured.
    /// </summary>
    public class CustomerIMFPSettings
    {
        /// <summary>
        /// Gets or sets the chosen IMFP deployment model which can be set to none.
        /// </summary>
        public IMFPDeploymentSettings? IMFPDeploymentSettings { get; set; }

        /// <summary>
        /// Gets or sets the IMFP settings. Property can be null because it is not needed for 'None' MFP deployment model.
        /// </summary>
        public IMFPSettings? IMFPSettings { get; set; }
    }

    /// <summary>
    /// Model Class for Secure Release Settings.
    /// </summary>
    public class BaseSecureReleaseSettings
    {
        /// <summary>
        /// Gets or sets the release type.
        /// </summary>
        public ReleaseType ReleaseType { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to support PIN code authentication
        /// </summary>
        public bool SupportPINCode { get; set; }

        /// <summary>
        /// Gets or sets the release options.
        /// </summary>
        public ReleaseOptions ReleaseOptions { get; set; }

        /// <summary>
        /// Gets or sets the job storage locations.
        /// </summary>
        public JobStorageLocations JobStorageLocations { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to print to the release queue only.
        /// </summary>
        public bool PrintServerDeliveryOnly { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether peer release is disabled.
        /// </summary>
        public bool PeerReleaseDisabled { get; set; }

        /// <summary>
        /// Gets or sets the lifetime of a print job.
        /// </summary>
        public TimeSpan JobLifetime { get; set; }

        /// <summary>
        /// Gets or sets the time in seconds between job pulses.
        /// </summary>
        public int JobReleasePulseIntervalSeconds { get; set; }

        /// <summary>
        /// Gets or sets the email authentication value.
        /// </summary>
        public bool? EmailAuthValue { get; set; }

        /// <summary>
        /// Gets or sets the default value for email authentication.
        /// </summary>
        public bool EmailAuthDefaultValue { get; set; }

        /// <summary>
        /// Gets a value indicating whether email authentication is enabled.
        /// </summary>
        public bool EmailAuthenticationEnabled => EmailAuthValue ?? EmailAuthDefaultValue;

        /// <summary>
        ///  Gets or sets a value indicating whether email verification is enabled.
        /// </summary>
        public bool CardEmailVerificationEnabled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether card registration is disabled.
        /// </summary>
        public bool CardRegistrationDisabled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether job data encryption is disabled.
        /// </summary>
        public bool JobDataEncryptionDisabled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether job name encryption is disabled.
        /// </summary>
        public bool JobNameEncryptionDisabled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to support IPP queue creation.
        /// </summary>
        public bool CloudIppQueueCreationEnabled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to support maintaining jobs between can login sessions.
        /// </summary>
        public bool CloudSiteService { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to support mobile phone job submission via email or other job submission 3rd parties.
        /// </summary>
        public bool MobileSubmissionEnabled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether  to support the manual iOS Profile Download web form when the Apple MDM is unavailable.
        /// </summary>
        public bool? ManualiOSProfileDownloadEnabled { get; set; }

        /// <summary>
        /// Gets or sets the QR code version for mobile registration.
        /// </summary>
        public string? MobileRegistrationQrCodeVersion { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to support strict IPP secure protocol
        /// </summary>
        public bool StrictIppsDelivery { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether delegate printing is enabled.
        /// </summary>
        public bool DelegatePrintEnabled { get; set; }
    }

    /// <summary>
    /// Model Class for Customer Secure Release Settings.
    /// </summary>
    public class CustomerSecureReleaseSettings : BaseSecureReleaseSettings
    {
        /// <summary>
        /// Gets or sets the authentication provider.
        /// </summary>
        public AuthenticationProvider AuthenticationProvider { get; set; }

        /// <summary>Gets or sets the custom OpenID Connect provider discoveryUrl.</summary>
        public string? OpenIdCustomDiscoveryUrl { get; set; }

        /// <summary>Gets or sets the custom OpenID Connect provider clientId.</summary>
        public string? OpenIdCustomClientId { get; set; }

        /// <summary>Gets or sets the clientSecret of the custom OpenID Connect provider clientId.</summary>
        public string? OpenIdCustomEncryptedClientSecret { get; set; }

        /// <summary>
        /// Gets or sets the OpenID Connect configuration override.
        /// </summary>
        public OpenIdConnectionConfigurationOverride? OpenIdConnectionConfigurationOverride { get; set; }

        /// <summary>
        /// Gets a value indicating whether to support only IPP secure PULL printing.
        /// </summary>
        [Obsolete("Use CloudIppQueueCreationEnabled instead.")]
        public bool PureCloudMode => CloudIppQueueCreationEnabled;

        /// <summary>
        /// Gets or sets a value indicating whether PIN code authentication is enabled.
        /// </summary>
        public bool PinCodeEnabled { get; set; }

        /// <summary>
        /// Gets or sets the PIN code length.
        /// </summary>
        public int PinCodeLength { get; set; }

        /// <summary>
        /// Gets or sets the PIN code character set.
        /// </summary>
        public PinCodeCharSet PinCodeCharSet { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether user scope token is required.
        /// </summary>
        public bool UserScopeTokenRequired { get; set; }

        /// <summary>
        /// Gets or sets the theme for the user interfaces (must correspond to the "headers/color-scheme" in the color-schemes json file).
        /// </summary>
        public string? Theme { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether content analyzer integration service is enabled.
        /// </summary>
        public bool? ContentAnalyzerIntegrationEnabled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether fallback to local Secure Print driver is enabled (when cloud SPSA solution using cloud queue creation is not available).
        /// </summary>
        public bool SecurePrintFailoverAllowed { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to force usage of the On-Premise Secure Print driver (when cloud SPSA solution using cloud queue creation is not available).
        /// </summary>
        public bool SecurePrintFailoverForced { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether guest printing is enabled.
        /// </summary>
        public bool GuestPrintEnabled { get; set; }

        /// <summary>
        /// Gets or sets the amount of time in seconds that a guest can print after arriving at the firm.
        /// </summary>
        public int GuestPrintLifeTimeInSeconds { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether use self-service portal is enabled.
        /// </summary>
        public bool UserPortalEnabled { get; set; }

        /// <summary>
        /// Gets or sets the MSUP document proxy service URL that can be used by the Direct-Local On-Premise release to print local documents
        /// </summary>
        public string? MsupDocumentProxy { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether billing account is enabled.
        /// </summary>
        public bool BillingAccountEnabled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to add the device as a local direct print device for Ready Print (when cloud SPSA solution using cloud queue creation is not available).
        /// </summary>
        public bool AddLocalDirectPrinter { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether direct print cloud is enabled.
        /// </summary>
        public bool DirectPrintCloudEnabled { get; set; }
    }

    /// <summary>
    /// Model Class for OpenID Connect Configuration Override.
    /// </summary>
    public class OpenIdConnectionConfigurationOverride
    {
        /// <summary>
        /// Gets or sets a value indicating whether to get claims from the user info endpoint.
        /// </summary>
        public bool GetClaimsFromUserInfoEndpoint { get; set; }

        /// <summary>
        /// Gets or sets the protocol message response mode.
        /// </summary>
        public string? ProtocolMessageResponseMode { get; set; }

        /// <summary>
        /// Gets or sets the protocol message response type.
        /// </summary>
        public string? ProtocolMessageResponseType { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether issuer validation is disabled.
        /// </summary>
        public bool ValidateIssuerDisabled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether offline access scope is required.
        /// </summary>
        public bool RequireOfflineAccessScope { get; set; }

        /// <summary>
        /// Gets or sets the scopes, a property that is always added to the Authorization Request
        /// </summary>
        public string? Scopes { get; set; }
    }

    /// <summary>
    /// Model Class for Secure Release Settings.  Represents the original monolithic secure release settings object.
    /// </summary>
    public class SecureReleaseSettings : CustomerSecureReleaseSettings
    {
        /// <summary>
        /// Gets or sets the minimum job lifetime.
        /// </summary>
        public TimeSpan? JobLifetimeMin { get; set; }

        /// <summary>
        /// Gets or sets the maximum job lifetime.
        /// </summary>
        public TimeSpan? JobLifetimeMax { get; set; }
    }

    /// <summary>
    /// Model Class for QR code generation settings used to generate the configuration QR code.
    /// </summary>
    public class QrCodeSettings
    {
        /// <summary>
        /// Gets or sets the label orientation preference used for the secure release configuration QR code.
        /// </summary>
        public LabelOrientation LabelOrientation { get; set; }

        /// <summary>
        /// Gets or sets the logo used for the secure release configuration QR code.
        /// </summary>
        public string? LogoBase64 { get; set; }

        /// <summary>
        /// Gets or sets the template to use for generating the configuration QR code.
        /// </summary>
        public string? Template { get; set; }
    }

    /// <summary>
    /// Model Class for Theme setting used by the opem-id login and own and mobile apps.
    /// </summary>
    public class ThemeSetting
    {
        /// <summary>
        /// Gets or sets the theme for the user interfaces (must correspond to the "headers/color-scheme" in the color-schemes json file).
        /// </summary>
        public string? Theme { get; set; }
    }

    /// <summary>
    /// Model Class for Login Settings.
    /// </summary>
    public class LoginSettings
    {
        /// <summary>
        /// Gets or sets the number of login attempts before logging out.
        /// </summary>
        public int LogoutAfterNumberOfAttempts { get; set; }

        /// <summary>
        /// Gets or sets the number of minutes before automatically logging out.
        /// </summary>
        public int LogoutAfterMinutes { get; set; }

        /// <summary>
        /// Gets or sets the list for allowed email domains in addition to the login email domain.
        /// </summary>
        public List<string>? AllowedEmailDomains { get; set; }
    }

    /// <summary>
    /// Model Class for customer Additional Options.
    /// </summary>
    public class AdditionalOptions
    {
        /// <summary>
        /// Gets or sets the secure release options for the customer.
        /// </summary>
        public ReleaseOptions ReleaseOptions { get; set; }

        /// <summary>
        /// Gets or sets the device login option for the customer.
        /// </summary>
        public DeviceLoginOption DeviceLoginOption { get; set; }
    }
}
