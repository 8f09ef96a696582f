/*
 * Declares the Graph operations a scan workflow uses to browse, create folders in, and upload
 * pages to a user's OneDrive or a followed SharePoint site, each keyed by the user's mail address.
 */
using Microsoft.Graph;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Mps.Client.Mfp.Service.Commons.ScanToOneDrive.Interfaces
{
    /// <summary>
    /// Interface for Calling ScanToOneDrive service
    /// </summary>
    public interface IScanToOneDriveService
    {
        Task<IDriveItemChildrenCollectionPage> GetFolderElements(string email, string folderId = "");
        Task<DriveItem> CreateNewFolder(string emailId, string folderId, string folderName);
        /// <summary>
        /// fileInputStreamList holds base64 page data, not streams. An empty folderId targets the
        /// drive root.
        /// </summary>
        Task UploadScanToOneDriveDocuments(List<string> fileInputStreamList, string emailId, string folderId, string fileName);
        Task UploadScanToSharePointDocuments(List<string> fileInputStreamList, string emailId, string folderId, string siteId, string fileName);
        /// <summary>
        /// The ids of the sites returned here are the values that the siteId parameters of the
        /// other SharePoint methods are matched against.
        /// </summary>
        Task<IUserFollowedSitesCollectionWithReferencesPage> GetSharePointSites(string email);
        Task<IDriveItemChildrenCollectionPage> GetSharePointSiteFolderElements(string email, string siteId, string folderId = "");
        Task<DriveItem> CreateSharePointNewFolder(string emailId, string siteId, string folderId, string folderName);
    }
}
