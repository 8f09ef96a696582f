using System;

namespace Evritro.Mps.SecureReleaseSettingsService
{
    /// <summary>
    /// Device Profile
    /// </summary>
    public class DeviceProfile
    {
        public Guid ProfileId { get; set; }
        public Guid CustomerId { get; set; }
        public bool IsDefault { get; set; }

        public string Name { get; set; }

        public string? Description { get; set; }

        /// <summary>
        /// Upper bound on job requests the device may make; the contract sets no range.
        /// </summary>
        public int JobRequestLimit { get; set; }
        
        public int NetworkTimeout { get; set; }
        
        public bool CardRegistrationDisabled { get; set; }
        
        public bool HidePrintAndRetainButton { get; set; }
        
        public bool HidePrintOptionsButton { get; set; }

        /// <summary>
        /// Non-nullable here, unlike the request, so a stored profile always carries a concrete
        /// value.
        /// </summary>
        public LogOnExperience LogOnExperience { get; set; }

        public bool CloudReleaseDisabled { get; set; }

        public bool ScanToEnabled { get; set; }

        public bool ScanToOneDriveEnabled { get; set; }

        public bool ScanToSharePointEnabled { get; set; }

        public bool ScanToEmailEnabled { get; set; }

        public bool ScanToFaxEnabled { get; set; }
        
        public bool ScanToNetworkFolderEnabled { get; set; }

        /// <summary>
        /// Scan defaults
        /// </summary>
        public ScanDefaultOptions ScanDefault { get; set; } = new ScanDefaultOptions();

        /// <summary>
        /// Scan to email
        /// </summary>
        public ScanToEmailOptions ScanToEmail { get; set; }

        /// <summary>
        /// Scan to fax
        /// </summary>
        public ScanToFaxOptions ScanToFax { get; set; }

        /// <summary>
        /// Scan to Network Folder
        /// </summary>
        public ScanToNetworkFolderOptions ScanToNetworkFolder { get; set; }
        
        /// <summary>
        /// Card reader supported
        /// </summary>
        public CardReaderSupported CardReaderSupported { get; set; }

        /// <summary>
        /// Free-form string; the supported card types are listed by
        /// CardReaderData.SupportedMfp24CardTypes.
        /// </summary>
        public string? Mfp24SupportedCards { get; set; }
        
        /// <summary>
        /// Nullable so that an unset value can be told apart from an explicit false.
        /// </summary>
        public bool? SecureOnlyPrint { get; set; }
        
        public DateTime CreatedAt { get; set; }
        
        public DateTime? UpdatedAt { get; set; }
    }

    /// <summary>
    /// Stored email settings; strings default to empty rather than null so readers need no null
    /// checks.
    /// </summary>
    public class ScanToEmailOptions
    {
        public bool EnableSslTls { get; set; }

        public bool IsToEmailEditable { get; set; }

        public bool Office365EmailEnabled { get; set; }
        
        public bool FromAddressConfigurationEnabled { get; set; }
        
        public string SmtpServer { get; set; } = string.Empty;
        
        /// <summary>
        /// Defaults to 25, the standard SMTP port.
        /// </summary>
        public int SmtpPort { get; set; } = 25;

        public string SmtpUsername { get; set; } = string.Empty;

        public string FromAddress { get; set; } = string.Empty;

        /// <summary>
        /// Holds the password in encrypted form; the request carries it as plain SmtpPassword.
        /// </summary>
        public string EncryptedSmtpPassword { get; set; } = string.Empty;

        /// <summary>
        /// Emails with attachments that exceed the limit value for the maximumFileSize (MaxMailSize) property are rejected.
        /// Exceeding the limit value prevents the network from being overloaded.
        /// </summary>
        public int MaximumFileSize { get; set; } = 1048576;
    }

    /// <summary>
    /// Stored fax settings, sent by email through an SMTP server like scan to email.
    /// </summary>
    public class ScanToFaxOptions
    {
        public bool EnableSslTls { get; set; }

        public string SmtpServer { get; set; } = string.Empty;
        
        public int SmtpPort { get; set; } = 25;

        public string SmtpUsername { get; set; } = string.Empty;
        
        public string EncryptedSmtpPassword { get; set; } = string.Empty;

        /// <summary>
        /// Emails with attachments that exceed the limit value for the maximumFileSize (MaxMailSize) property are rejected.
        /// Exceeding the limit value prevents the network from being overloaded.
        /// </summary>
        public int MaximumFileSize { get; set; } = 5242880;

        public string CompanyDomain { get; set; } = string.Empty;
        
        public string DedicatedFaxEmailAddress { get; set; } = string.Empty;

        public EmailToFaxGatewayOptions EmailToFaxGatewayOptions { get; set; }
        
        /// <summary>
        /// When true, the email SMTP settings may stand in for the fax ones.
        /// </summary>
        public bool UseSameSettingsAsScanToEmail { get; set; }
    }

    public class ScanToNetworkFolderOptions
    {
        /// <summary>
        /// The user login name for Network Folder.
        /// </summary>
        public string EncryptedUserName { get; set; } = string.Empty;

        /// <summary>
        /// The password for Network Folder.
        /// </summary>
        public string EncryptedPassword { get; set; } = string.Empty;
        
        /// <summary>
        /// The network path for Network Folder.
        /// </summary>
        public string NetworkPath { get; set; } = string.Empty;
    }
}
