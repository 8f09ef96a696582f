using System;
using System.Collections.Generic;

namespace Evritro.Mps.SecureReleaseSettingsService
{
    /// <summary>
    /// Full settings document for one tenant, keyed by CustomerId.
    /// </summary>
    public class CustomerSettings
    {
        /// <summary>
        /// Tenant responsible for any authenticated user's email domain(s).
        /// </summary>
        public Guid CustomerId { get; set; }

        /// <summary>
        /// The web address to be used for device discovery.
        /// </summary>
        public string DeviceDiscoveryMaster { get; set; }

        /// <summary>
        /// App Designer settings
        /// </summary>
        public CustomerSecureReleaseSettings SecureReleaseSettings { get; set; }

        /// <summary>
        /// Gets or sets the QR Code settings for the mobile submission page (if present)
        /// </summary>
        /// <value>
        /// The QR code settings.
        /// </value>
        public QrCodeSettings QrCodeSettings { get; set; }

        /// <summary>
        /// Gets or sets the Login settings.
        /// </summary>
        public LoginSettings LoginSettings { get; set; }

        /// <summary>
        /// PC-4141 Additional Options in App Designer
        /// </summary>
        public DeviceLoginOption DeviceLoginOption { get; set; }

        /// <summary>
        /// IMFP deployment settings
        /// </summary>
        public IMFPDeploymentSettings IMFPDeploymentSettings { get; set; }

        /// <summary>
        /// The IMFP settings
        /// </summary>
        public IMFPSettings IMFPSettings { get; set; }
    }

    /// <summary>
    /// Secure release settings stored per customer; SecureReleaseSettings extends this with job
    /// lifetime bounds.
    /// </summary>
    public class CustomerSecureReleaseSettings
    {
        /// <summary>
        /// ReleaseType is a flags enum, so several release methods can be combined in one value.
        /// </summary>
        public ReleaseType ReleaseType { get; set; }
        public bool SupportPINCode { get; set; }
        public ReleaseOptions ReleaseOptions { get; set; }
        public JobStorageLocations JobStorageLocations { get; set; }
        public bool PrintServerDeliveryOnly { get; set; }
        public bool PeerReleaseDisabled { get; set; }
        /// <summary>
        /// JobLifetime is a TimeSpan, while guest job lifetime is kept as whole seconds.
        /// </summary>
        public TimeSpan JobLifetime { get; set; }
        public int JobReleasePulseIntervalSeconds { get; set; }

        /// <summary>
        /// Nullable which can be optional whether to use customer configured or default value
        /// True -> Use EmailAuthDefaultValue as its Email_Auth config value
        /// False -> Use customer configured Email_Auth value
        /// </summary>
        public bool? EmailAuthValue { get; set; }

        /// <summary>
        /// Email Auth setting default value which system administrator can change
        /// </summary>
        public bool EmailAuthDefaultValue { get; set; }

        /// <summary>
        /// Email Authentication setting which is effective based on EmailAuthValue and EmailAuthDefaultValue
        /// </summary>
        public bool EmailAuthenticationEnabled 
        {
            // Read-only; serializers write it out but a stored value is never read back into it.
            get
            {
                // Null override falls back to the default; for example, EmailAuthValue null with
                // EmailAuthDefaultValue true gives true, EmailAuthValue false gives false.
                return EmailAuthValue == null ? EmailAuthDefaultValue : (bool)EmailAuthValue;
            }
        }
       
        /// <summary>
        /// Card Email Verification which is effective when Email & Card are used as Authentication Types in Secure Release
        /// </summary>
        public bool CardEmailVerificationEnabled { get; set; }

        /// <summary>
        /// Whether card registration is disabled
        /// </summary>
        public bool CardRegistrationDisabled { get; set; }

        /// <summary>
        /// User authentication provider
        /// </summary>
        public AuthenticationProvider AuthenticationProvider { get; set; }

        /// <summary>
        /// Url to open ID identify provider well-known configuration,
        /// should be in format: https://{identify-server-url}/.well-known/openid-configuration
        /// </summary>
        public string OpenIdCustomDiscoveryUrl { get; set; }

        /// <summary>
        /// Client id used for OpenId authentication.
        /// </summary>
        public string OpenIdCustomClientId { get; set; }

        /// <summary>
        /// Encrypted client secret as part of OpenID authentication.
        /// </summary>
        public string OpenIdCustomEncryptedClientSecret { get; set; }

        /// <summary>
        /// Customer OpenId connection configuration overrides
        /// </summary>
        public OpenIdConnectionConfigurationOverride OpenIdConnectionConfigurationOverride { get; set; }

        /// <summary>
        /// Alias kept for existing callers; it has no setter and always mirrors
        /// CloudIppQueueCreationEnabled.
        /// </summary>
        [Obsolete("Use CloudIppQueueCreationEnabled instead.")]
        /// <summary>
        /// Enables cloud printing in SR. 
        /// In pureCloudMode, the iPP is always delivered to Service Bus.
        /// </summary>
        public bool PureCloudMode => CloudIppQueueCreationEnabled;

        /// <summary>
        /// Disable job data encryption in message broker
        /// </summary>
        public bool JobDataEncryptionDisabled { get; set; }

        /// <summary>
        /// Disable job Name encryption in message broker
        /// </summary>
        public bool JobNameEncryptionDisabled { get; set; }

        /// <summary>
        /// Automatically creates cloud iPP queues 
        /// </summary>
        public bool CloudIppQueueCreationEnabled { get; set; }

        /// <summary>
        /// Enables cloud site service for this customer
        /// </summary>
        public bool CloudSiteService { get; set; }

        /// <summary>
        /// Mobile submission for this customer enabled or not
        /// </summary>
        public bool MobileSubmissionEnabled { get; set; }

        /// <summary>
        /// Manual iOS Profile Download for this customer enabled or not 
        /// Nullable False -> By pass device Discovery
        /// Nullable True  -> Won't by pass device Discovery
        /// </summary>
        public bool? ManualiOSProfileDownloadEnabled { get; set; }

        /// <summary>
        /// Pin Code enabled for this customer or not
        /// </summary>
        public bool PinCodeEnabled { get; set; }

        /// <summary>
        /// Pin Code length
        /// </summary>
        public int PinCodeLength { get; set; }

        /// <summary>
        /// Pin Code character set
        /// </summary>
        public PinCodeCharSet PinCodeCharSet { get; set; }

        /// <summary>
        /// Whether User ScopeToken is Required or not
        /// </summary>
        public bool UserScopeTokenRequired { get; set; }

        /// <summary>
        /// Mobile Registration Qr Code Version
        /// </summary>
        public string MobileRegistrationQrCodeVersion { get; set; }

        /// <summary>
        /// Theme colour for a service provider subdomain
        /// </summary>
        public string Theme { get; set; }

        /// <summary>
        /// ContentAnalyzerAPI Enabled
        /// </summary>
        public bool? ContentAnalyzerIntegrationEnabled { get; set; }

        /// <summary>
        /// SecurePrintFailover Allowed
        /// </summary>
        public bool SecurePrintFailoverAllowed { get; set; }

        /// <summary>
        /// Whether to force failover to SecurePrint when user's have a Secure Release company domain.
        /// </summary>
        public bool SecurePrintFailoverForced { get; set; }

        /// <summary>
        /// Enable StrictIPP
        /// </summary>
        public bool StrictIppsDelivery { get; set; }

        /// <summary>
        /// Enable Guest Print
        /// </summary>
        public bool GuestPrintEnabled { get; set; }

        /// <summary>
        /// Guest Job Lifetime in seconds
        /// </summary>
        public int GuestPrintLifeTimeInSeconds { get; set; }

        /// <summary>
        ///  Add Local Direct Printer in App Designer Available Devices list
        /// </summary>
        public bool AddLocalDirectPrinter { get; set; }

        /// <summary>
        ///  Custom domain override for MSUP Document URL
        /// </summary>
        public string MsupDocumentProxy { get; set; }

        /// <summary>
        /// Delegate print switch for the customer.
        /// </summary>
        public bool DelegatePrintEnabled { get; set; }
    }

    /// <summary>
    /// OpenID custom sign-in values grouped on their own; ClientSecret holds an encrypted secret.
    /// </summary>
    public class CustomerOpenIdCustomSettings
    {
        /// <summary>
        /// OpenId Identity Provider's well-known configuration url
        /// </summary>
        public string DiscoveryUrl { get; set; }

        /// <summary>
        /// OpenId Identity Provider's application id
        /// </summary>
        public string ClientId { get; set; }

        /// <summary>
        /// Encrypted client secret
        /// </summary>
        public string ClientSecret { get; set; }
    }

    /// <summary>
    /// Per-customer overrides for the OpenID Connect handler; string fields are passed as text, not
    /// enums.
    /// </summary>
    public class OpenIdConnectionConfigurationOverride
    {
        /// <summary>
        /// GetClaimsFromUserInfoEndpoint configuration
        /// </summary>
        public bool GetClaimsFromUserInfoEndpoint { get; set; }

        /// <summary>
        /// ProtocolMessageResponseMode configuration
        /// </summary>
        public string ProtocolMessageResponseMode { get; set; }

        /// <summary>
        /// ProtocolMessageResponseType configuration
        /// </summary>
        public string ProtocolMessageResponseType { get; set; }

        /// <summary>
        /// If ValidateIssuer disabled
        /// </summary>
        public bool ValidateIssuerDisabled { get; set; }

        /// <summary>
        /// If RequireOfflineAccessScope
        /// </summary>
        public bool RequireOfflineAccessScope { get; set; }

        /// <summary>
        /// Scopes configuration
        /// </summary>
        public string Scopes { get; set; }
    }

    /// <summary>
    /// Secure Release Settings
    /// </summary>
    public class SecureReleaseSettings : CustomerSecureReleaseSettings
    {
        /// <summary>
        /// Gets the lower band (minimum) value of job lifetime.
        /// </summary>
        public TimeSpan? JobLifetimeMin { get; set; }

        /// <summary>
        /// Gets the upper band (maximum) value of job lifetime.
        /// </summary>
        public TimeSpan? JobLifetimeMax { get; set; }
    }

    /// <summary>
    /// QR Code Settings
    /// </summary>
    public class QrCodeSettings
    {
        /// <summary>
        /// Gets or sets the label orientation (only visible on windows devices).
        /// </summary>
        public LabelOrientation LabelOrientation { get; set; }

        /// <summary>
        /// The base64 Uri or filename of the logo being used (if present).
        /// </summary>
        public string LogoBase64 { get; set; }
        
        /// <summary>
        /// Template used to render QR Code.
        /// </summary>
        public string Template { get; set; }
    }

    /// <summary>
    /// Request body for UpdateCustomerTheme.
    /// </summary>
    public class ThemeSetting
    {
        /// <summary>
        /// one of predefined theme
        /// </summary>
        public string Theme { get; set; }
    }

    /// <summary>
    /// Contains settings related to login.
    /// </summary>
    public class LoginSettings
    {
        /// <summary>
        /// Number of unsuccessful login attempts before logging out (and signing in).
        /// </summary>
        public int LogoutAfterNumberOfAttempts { get; set; }

        /// <summary>
        /// Number of minutes of inactivity before logging out.
        /// </summary>
        public int LogoutAfterMinutes { get; set; }

        /// <summary>
        /// Domains that users are restricted to signing in with
        /// </summary>
        public List<string> AllowedEmailDomains { get; set; }
    }

    /// <summary>
    /// PC-4141 Additional Options in App Designer
    /// </summary>
    public class AdditionalOptions
    {
        /// <summary>
        /// used in PC-4141 Additional Options in App Designer
        /// </summary>
        public ReleaseOptions ReleaseOptions { get; set; }

        /// <summary>
        /// enum used in PC-4141 Additional Options in App Designer
        /// </summary>
        public DeviceLoginOption DeviceLoginOption { get; set; }
    }

    /// <summary>
    /// IMFP Deployment Settings
    /// </summary>
    public class IMFPDeploymentSettings
    {
        /// <summary>
        /// CardReaderSupported
        /// </summary>
        public CardReaderSupported CardReaderSupported { get; set; }

        /// <summary>
        /// HomeScreenButton
        /// </summary>
        public HomeScreenButton HomeScreenButton { get; set; }
        /// <summary>
        /// LocalDeviceServiceHostName
        /// </summary>
        public string LocalDeviceServiceHostName { get; set; }
    }

    /// <summary>
    /// IMFP Settings
    /// </summary>
    public class IMFPSettings
    {
        /// <summary>
        /// Enable pull print
        /// </summary>
        public bool? EnablePullPrint { get; set; }

        /// <summary>
        /// Jobs from other users will not be printed
        /// </summary>
        public bool? SecureOnlyPrint { get; set; }

        /// <summary>
        /// Supported reader types
        /// </summary>
        public string Mfp24SupportedCards { get; set; }

        /// <summary>
        /// User can view and manage other users' jobs that have the Secure Release option selected.
        /// </summary>
        public bool? DisplayJobOwner { get; set; }

        /// <summary>
        /// Amount of jobs to download on one device.
        /// </summary>
        public int JobRequestLimit { get; set; }

        /// <summary>
        /// Device authentication to Local Device Service timeout setting.
        /// </summary>
        public int NetworkTimeout { get; set; }

        /// <summary>
        /// Show auth to home after releasing the job
        /// </summary>
        public bool? AuthToHome { get; set; }

        /// <summary>
        /// Touchless print settings
        /// </summary>
        public TouchlessPrintSettings TouchlessPrintSettings { get; set; }

        /// <summary>
        /// Profiling Settings
        /// </summary>
        public ProfilingSettings ProfilingSettings{ get; set; }

        /// <summary>
        /// PollRetryCardReaderRegistration Settings
        /// </summary>
        public bool? PollRetryCardReaderRegistration { get; set; }

        /// <summary>
        /// Evritro Home action
        /// </summary>
        public bool? EvritroHomeIsReviewDocuments { get; set; }

        /// <summary>
        /// Bypass walkup screen
        /// </summary>
        public bool? BypassWalkupScreen { get; set; }
    }

    /// <summary>
    /// Card reader supported Vid/Pid format
    /// </summary>
    public class CardReaderSupported
    {
        /// <summary>
        /// Provides vendor id, should be in the format like 0x1234
        /// </summary>
        public string Vid { get; set; }

        /// <summary>
        /// Provides product id, should be in the format like 0x5678
        /// </summary>
        public string Pid { get; set; }
    }

    /// <summary>
    /// HomeScreenButton Settings
    /// </summary>
    public class HomeScreenButton
    {
        /// <summary>
        /// External app name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Button description text
        /// </summary>
        public string Description { get; set; }
    }

    /// <summary>
    /// Pin Code settings update request
    /// </summary>
    public class PinCodeSettings
    {
        /// <summary>
        /// Pin Code enabled for this customer or not
        /// </summary>
        public bool PinCodeEnabled { get; set; }

        /// <summary>
        /// Pin Code length
        /// </summary>
        public int PinCodeLength { get; set; }
        /// <summary>
        /// Pin Code character set
        /// </summary>                
        public PinCodeCharSet PinCodeCharSet { get; set; }
    }

    /// <summary>
    /// Touchless Print Settings
    /// </summary>
    public class TouchlessPrintSettings
    {
        /// <summary>
        /// TouchlessPrintEnabled
        /// </summary>
        public bool? TouchlessPrintEnabled { get; set; }

        /// <summary>
        /// TouchlessPrintUIDelaySeconds
        /// </summary>
        public int TouchlessPrintUIDelaySeconds { get; set; }
    }

    /// <summary>
    /// Profling Settings
    /// </summary>
    public class ProfilingSettings
    {
        /// <summary>
        /// ProfilingEnabled
        /// </summary>
        public bool? ProfilingEnabled { get; set; }

        /// <summary>
        /// ProfilingAssetIDs
        /// </summary>
        public List<Guid> ProfilingAssetIDs { get; set; }

        /// <summary>
        /// ProfilingExpirationDateTime
        /// </summary>
        public string ProfilingExpirationDateTime { get; set; }
    }

    /// <summary>
    /// Guest Print Settings
    /// </summary>
    public class GuestPrintSettings
    {
        /// <summary>
        /// Enable Guest Print
        /// </summary>
        public bool GuestPrintEnabled { get; set; }

        /// <summary>
        /// Guest Job Lifetime in seconds
        /// </summary>
        public int GuestPrintLifeTimeInSeconds { get; set; }
    }
}
