/*
 * Holds the target folder path carried by a ScannedResponse for network folder destinations.
 */
namespace Mps.Client.Mfp.Service.Commons.ScanToEmail.Implementation
{
    public class NetworkFolderAttributes
    {
        public string folderPath
        {
            get;
            set;
        }
    }
}
