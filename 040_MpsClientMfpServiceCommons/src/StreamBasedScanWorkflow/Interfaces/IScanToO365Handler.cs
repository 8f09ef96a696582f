using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Graph;
using ExternalAccessToken = Evritro.Mps.SecurePullPrint.iMFP.ExternalAccessToken;
using AccessToken = Evritro.Rest.AccessToken;

#nullable enable
namespace Mps.Client.Mfp.Service.Commons.StreamBasedScanWorkflow.Interfaces
{
    public interface IScanToO365Handler
    {
        Task<IDriveItemChildrenCollectionPage> GetChildrenItemsForFolderElements(ExternalAccessToken office365Token, string email, int jobRequestLimit, string nextPageQuery = "", string folderId = "");

        Task<User?> GetUserByEmailAsync(string email, ExternalAccessToken office365Token);

        Task<DriveItem> CreateDriveItemForNewFolder(ExternalAccessToken office365Token, string emailId, string folderId, DriveItem driveItem);

        Task<IDriveItemChildrenCollectionPage> GetFolderElementsForUserBased(ExternalAccessToken office365Token, int jobRequestLimit, string nextPageQuery = "", string folderId = "");

        Task<IDriveItemChildrenCollectionPage> GetRootFolderElementsForUserBased(ExternalAccessToken office365Token, int jobRequestLimit, string nextPageQuery = "");

        Task<IDriveItemChildrenCollectionPage> GetSpecificFolderElementsForUserBased(ExternalAccessToken office365Token, int jobRequestLimit, string nextPageQuery = "", string folderId = "");

        Task<IDriveItemChildrenCollectionPage> GetFolderElementsForTenantBased(ExternalAccessToken office365Token, User user, int jobRequestLimit, string nextPageQuery = "", string folderId = "");

        Task<IDriveItemChildrenCollectionPage> GetSearchedItemsForFolderElements(ExternalAccessToken office365Token, string emailId, string folderId, string searchText);

        Task<IDriveItemChildrenCollectionPage> GetRootFolderElementsForTenantBased(ExternalAccessToken office365Token, User user, int jobRequestLimit, string nextPageQuery = "");

        Task<IDriveItemChildrenCollectionPage> GetSpecificFolderElementsForTenantBased(ExternalAccessToken office365Token, User user, int jobRequestLimit, string nextPageQuery = "", string folderId = "");

        Task<DriveItem> CreateNewFolderForUserBased(ExternalAccessToken office365Token, string folderId, DriveItem driveItem);

        Task<DriveItem> CreateNewFolderForTenantBased(ExternalAccessToken office365Token, User user, string folderId, DriveItem driveItem);

        Task<IUserFollowedSitesCollectionWithReferencesPage?> GetFollowedSitesForSharePointSites(ExternalAccessToken office365Token);

        Task<IUserFollowedSitesCollectionWithReferencesPage?> SearchFollowedSitesForSharePointSites(ExternalAccessToken office365Token, string searchText);

        Task<IUserFollowedSitesCollectionWithReferencesPage?> GetChosenSitesForSharePointSiteFolderElements(ExternalAccessToken office365Token,string siteId);

        Task<IUserFollowedSitesCollectionWithReferencesPage?> CreateChosenSitesForSharePointNewFolder(ExternalAccessToken office365Token, string siteId);

        Task<IUserFollowedSitesCollectionWithReferencesPage?> GetChosenSitesForUploadScanToSharePointDocuments(ExternalAccessToken office365Token, string siteId);

        Task<IDriveItemChildrenCollectionPage?> GetChildrenItemsForSharePointSiteFolderElements(ExternalAccessToken office365Token, Site site, string folderId = "");

        Task<IDriveItemChildrenCollectionPage?> SearchChildrenItemsForSharePointSiteFolderElements(ExternalAccessToken office365Token, Site site, string folderId = "", string searchText = "");

        Task<DriveItem?> CreateDriveItemForSharePointNewFolder(ExternalAccessToken office365Token, string folderId, Site site, DriveItem driveItem);

        Task<UploadSession> GetSessionForUploadScanToOneDriveDocuments(ExternalAccessToken office365Token, string emailId, string folderId, string fileNameWithCount, DriveItemUploadableProperties uploadProps);

        Task<UploadSession> UploadScanToOneDriveDocumentsForUserBased(ExternalAccessToken office365Token, string folderId, string fileNameWithCount, DriveItemUploadableProperties uploadProps);

        Task<UploadSession> UploadScanToOneDriveDocumentsForTenantBased(ExternalAccessToken office365Token, User user, string folderId, string fileNameWithCount, DriveItemUploadableProperties uploadProps);

        Task<UploadSession?> GetSessionForScanToSharePointDocuments(ExternalAccessToken office365Token, Site site, string fileNameWithCount, DriveItemUploadableProperties uploadProps, string folderId);

        Task UploadOneDriveDocumentFromStreams(List<string> tempFilePaths, string fileName, ExternalAccessToken office365Token, string emailId, string folderId, DriveItemUploadableProperties uploadProps, ITemporaryFileStorageService tempFileService);

        Task UploadSharePointDocument(ExternalAccessToken office365Token, List<string> fileInputStreamList, string fileName, string folderId, DriveItemUploadableProperties uploadProps, Site site, AccessToken accessToken, Guid customerId, Guid assetId, string emailId);

        Task UploadSharePointDocumentFromStreams(ExternalAccessToken office365Token, List<string> tempFilePaths, string fileName, string folderId, DriveItemUploadableProperties uploadProps, Site site, ITemporaryFileStorageService tempFileService);

        Task<GraphServiceClient> GetGraphClient(ExternalAccessToken office365Token);

        Task UploadOneDriveDocument(List<string> fileInputStreamList, string fileName, ExternalAccessToken office365Token, string emailId, string folderId, DriveItemUploadableProperties uploadProps, AccessToken accessToken, Guid customerId, Guid assetId);
    }
}
