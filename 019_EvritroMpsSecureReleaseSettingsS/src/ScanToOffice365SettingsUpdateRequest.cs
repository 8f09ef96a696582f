namespace Evritro.Mps.SecureReleaseSettingsService
{
    /// <summary>
    /// Model Class for Scan to Office365 Settings Update Request.
    /// </summary>
    public class ScanToOffice365SettingsUpdateRequest
    {
        /// <summary>
        /// Gets or sets the Azure tenant ID.
        /// </summary>
        public string? TenantId { get; set; }

        /// <summary>
        /// Gets or sets the Azure client ID.
        /// </summary>
        public string? ClientId { get; set; }

        /// <summary>
        /// Gets or sets the Azure client secret.
        /// </summary>
        public string? ClientSecret { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether scan to OneDrive is enabled.
        /// </summary>
        public bool? ScanToOneDriveEnabled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether scan to SharePoint is enabled.
        /// </summary>
        public bool? ScanToSharePointEnabled { get; set; }
    }
}
