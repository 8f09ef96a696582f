namespace Evritro.Mps.SecurePullPrint.iMFP.DataService.Models
{
    /// <summary>
    /// Scan-to-network-folder settings of a device profile.
    /// </summary>
    public class ScanToNetworkFolderSettings
    {
        public string NetworkPath { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }
    }
}
