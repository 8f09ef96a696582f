using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.WebHost.Model.Scan
{
    /// <summary>
    /// Model object used to create a new network folder,
    /// using the SMB Client.
    /// A path is supplied to determine which folder level
    /// on which the new folder is created and a name
    /// indicating the new folder.
    /// </summary>
    public class NetworkNewFolderRequest
    {
        /// <summary>
        /// SMB format network path where a new folder
        /// will reside,
        /// </summary>
        public string FolderPath { get; set; }

        /// <summary>
        /// Name of the acutal folder being created, within
        /// the folder path.
        /// </summary>
        public string FolderName { get; set; }
    }
}
