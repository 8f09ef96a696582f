using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Graph;
using Evritro.Mps.SecurePullPrint.iMFP;
using Evritro.Rest;
using Mps.Client.Mfp.Service.Commons.StreamBasedScanWorkflow.Interfaces;

namespace Mps.Client.Mfp.Service.Commons.ScanToOneDrive.Interfaces
{
    public interface IScanToOneDriveHandler
    {
        Task<IDriveItemChildrenCollectionPage> GetFolderElements(ExternalAccessToken office365Token, string email, int jobRequestLimit, string nextPageQuery = "", string folderId = "");

        Task<IDriveItemChildrenCollectionPage> SearchFolderElements(ExternalAccessToken office365Token, string email, string folderId, string searchText);

        Task<IUserFollowedSitesCollectionWithReferencesPage> GetSharePointSites(ExternalAccessToken office365Token, string email);

        Task<IDriveItemChildrenCollectionPage> GetSharePointSiteFolderElements(ExternalAccessToken office365Token, string email, string siteId, string folderId = "");

        Task<IUserFollowedSitesCollectionWithReferencesPage> SearchSharePointSites(ExternalAccessToken office365Token, string email, string searchText);

        Task<IDriveItemChildrenCollectionPage> SearchSharePointSiteFolderElements(ExternalAccessToken office365Token, string email, string siteId, string folderId = "", string searchText = "");

        Task<DriveItem> CreateNewFolder(ExternalAccessToken office365Token, string emailId, string folderId, string folderName);

        Task<DriveItem> CreateSharePointNewFolder(ExternalAccessToken office365Token, string emailId, string siteId, string folderId, string folderName);

        Task UploadScanToOneDriveDocuments(ExternalAccessToken office365Token, List<string> fileInputStreamList, string emailId, string folderId, string fileName, AccessToken accessToken, Guid customerId, Guid assetId);

        Task UploadScanToSharePointDocuments(ExternalAccessToken office365Token, List<string> fileInputStreamList, string emailId, string folderId, string siteId, string fileName, AccessToken accessToken, Guid customerId, Guid assetId);

        Task UploadScanToOneDriveDocumentsFromStreams(ExternalAccessToken office365Token, List<string> tempFilePaths, string emailId, string folderId, string fileName, ITemporaryFileStorageService tempFileService);

        Task UploadScanToSharePointDocumentsFromStreams(ExternalAccessToken office365Token, List<string> tempFilePaths, string emailId, string folderId, string siteId, string fileName, ITemporaryFileStorageService tempFileService);
    }
}
