namespace Evritro.Mps.SecureReleaseSettingsService
{
    /// <summary>
    /// Model Class for Scan to Network Folder Settings Update Request.
    /// </summary>
    public class ScanToNetworkFolderSettingsUpdateRequest
    {
        /// <summary>
        /// Gets or sets a value indicating whether scan to network folder is enabled.
        /// </summary>
        public bool? ScanToNetworkFolderEnabled { get; set; }

        /// <summary>
        /// Gets or sets the user name for network folder access.
        /// </summary>
        public string? UserName { get; set; }

        /// <summary>
        /// Gets or sets the password for network folder access.
        /// </summary>
        public string? Password { get; set; }

        /// <summary>
        /// Gets or sets the network path for scanning.
        /// </summary>
        public string? NetworkPath { get; set; }
    }
}
