namespace Evritro.Mps.SecureReleaseSettingsService
{
    /// <summary>
    /// Model Class for Scan to Network Folder Request.
    /// </summary>
    public record NewScanToNetworkFolderRequest
    {
        /// <summary>
        /// Gets or sets the user name for network folder access.
        /// </summary>
        public string? UserName { get; set; }

        /// <summary>
        /// Gets or sets the password for network folder access.
        /// </summary>
        public string? Password { get; set; }

        /// <summary>
        /// Gets or sets the network path for scan to network folder.
        /// </summary>
        public string? NetworkPath { get; set; }
    }
}
