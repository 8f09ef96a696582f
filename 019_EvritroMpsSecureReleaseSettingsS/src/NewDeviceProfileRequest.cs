/*
 * Request for creating a device profile. It carries the same settings as DeviceProfile but leaves
 * out the profile id, customer id, default flag and timestamps. Nested settings arrive as request
 * records (NewScanDefaultRequest, NewScanToEmailRequest, NewScanToFaxRequest,
 * NewScanToNetworkFolderRequest) rather than the profile's option classes. Those records hold
 * plain SMTP and folder credentials, where the profile's options store encrypted fields.
 */
namespace Evritro.Mps.SecureReleaseSettingsService
{
    /// <summary>
    /// Device Profile
    /// </summary>
    public record NewDeviceProfileRequest
    {
        /// <summary>
        /// Errors.InvalidProfileName reports a null or empty profile name as a bad request.
        /// </summary>
        public string Name { get; set; }

        public string? Description { get; set; }

        public int JobRequestLimit { get; set; }
        
        public int NetworkTimeout { get; set; }
        
        public bool CardRegistrationDisabled { get; set; }
        
        public bool HidePrintAndRetainButton { get; set; }
        
        public bool HidePrintOptionsButton { get; set; }

        /// <summary>
        /// Nullable here, whereas DeviceProfile.LogOnExperience is not, so a request may leave it
        /// out.
        /// </summary>
        public LogOnExperience? LogOnExperience { get; set; }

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
        public NewScanDefaultRequest ScanDefault { get; set; }

        /// <summary>
        /// Scan to email
        /// </summary>
        public NewScanToEmailRequest ScanToEmail { get; set; }

        /// <summary>
        /// Scan to fax
        /// </summary>
        public NewScanToFaxRequest ScanToFax { get; set; }

        /// <summary>
        /// Scan to Network Folder
        /// </summary>
        public NewScanToNetworkFolderRequest? ScanToNetworkFolder { get; set; }
        
        /// <summary>
        /// Card reader supported
        /// </summary>
        public CardReaderSupported CardReaderSupported { get; set; }
        
        /// <summary>
        /// Nullable, so a missing value stays distinct from false, matching
        /// DeviceProfile.SecureOnlyPrint.
        /// </summary>
        public bool? SecureOnlyPrint { get; set; }
        
        /// <summary>
        /// Kept as one string, the same as DeviceProfile.Mfp24SupportedCards, while CardReaderData
        /// lists Mfp24 card types as a collection.
        /// </summary>
        public string? Mfp24SupportedCards { get; set; }
    }
}
