namespace Evritro.Mps.SecureReleaseSettingsService
{
    public partial record NewScanToNetworkFolderRequest
    {
        /// <summary>
        /// The user login name for Network Folder.
        /// </summary>
        public string? Username { get; set; }

        /// <summary>
        /// The password for Network Folder.
        /// </summary>
        public string? Password { get; set; }
        
        /// <summary>
        /// The network path for Network Folder.
        /// </summary>
        public string NetworkPath { get; set; }
    }
}
