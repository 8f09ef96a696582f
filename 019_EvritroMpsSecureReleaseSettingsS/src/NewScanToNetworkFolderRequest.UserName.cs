namespace Evritro.Mps.SecureReleaseSettingsService
{
    /// <summary>
    /// Model Class for Scan to Network Folder Request.
    /// </summary>
    public partial record NewScanToNetworkFolderRequest
    {
        /// <summary>
        /// Gets or sets the user name for network folder access.
        /// </summary>
        public string? UserName { get; set; }
    }
}
