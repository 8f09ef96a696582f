/*
 * Exposes one user's OneDrive and followed SharePoint sites to scan workflows: it browses and
 * searches folders, creates folders and uploads scanned documents. Every call is forwarded to the
 * injected IScanToO365Handler together with the caller's Office 365 token. SharePoint operations
 * first resolve the site ID into a site object through that handler, then pass the site to the
 * matching folder or upload call. Folder creation and uploads attach the Graph conflict behaviour
 * "rename", so a clashing name makes Graph choose a new name instead of failing or overwriting.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Graph;
using Mps.Client.Mfp.Service.Commons.Office365.Interfaces;
using Mps.Client.Mfp.Service.Commons.StreamBasedScanWorkflow.Interfaces;
using Mps.Client.Mfp.Service.Commons.ScanToOneDrive.Interfaces;
using Evritro.Mps.SecurePullPrint.iMFP;
using Evritro.Rest;
using System;
using System.Linq;

namespace Mps.Client.Mfp.Service.Commons.ScanToOneDrive.Implementation
{
    public class ScanToOneDriveHandler : IScanToOneDriveHandler
    {
        /// <summary>
        /// Performs all Graph work; this class only builds request objects and resolves SharePoint
        /// sites before delegating.
        /// </summary>
        private readonly IScanToO365Handler _scanToO365Handler;

        public ScanToOneDriveHandler(IScanToO365Handler scanToO365Handler)
        {
            _scanToO365Handler = scanToO365Handler;
        }

        /// <summary>
        /// Forwards the paging values unchanged, so the empty-string defaults for nextPageQuery and
        /// folderId are passed through and interpreted by the delegate.
        /// </summary>
        public async Task<IDriveItemChildrenCollectionPage> GetFolderElements(ExternalAccessToken office365Token,
            string email, int jobRequestLimit, string nextPageQuery = "", string folderId = "")
        {
            return await _scanToO365Handler.GetChildrenItemsForFolderElements(office365Token, email, jobRequestLimit,
                nextPageQuery, folderId);
        }

        public async Task<IDriveItemChildrenCollectionPage> SearchFolderElements(ExternalAccessToken office365Token,
            string email, string folderId, string searchText)
        {
            return await _scanToO365Handler.GetSearchedItemsForFolderElements(office365Token, email, folderId, searchText);
        }

        /// <summary>
        /// The followed-sites lookup is made with the token alone; the email argument is not
        /// forwarded.
        /// </summary>
        public async Task<IUserFollowedSitesCollectionWithReferencesPage> GetSharePointSites(ExternalAccessToken office365Token, string email)
        {
            return await _scanToO365Handler.GetFollowedSitesForSharePointSites(office365Token);
        }

        public async Task<IDriveItemChildrenCollectionPage> GetSharePointSiteFolderElements(ExternalAccessToken office365Token, string email, string siteId, string folderId = "")
        {
            // Resolves siteId to a site object first, because the children call needs that object
            // rather than the raw ID. First() throws InvalidOperationException if the lookup
            // yields no site, and uses only the first one when there are several.
            var chosenSite = (await _scanToO365Handler.GetChosenSitesForSharePointSiteFolderElements(office365Token, siteId)).First();
            return await _scanToO365Handler.GetChildrenItemsForSharePointSiteFolderElements(office365Token, chosenSite, folderId);
        }

        public async Task<IUserFollowedSitesCollectionWithReferencesPage> SearchSharePointSites(ExternalAccessToken office365Token, string email, string searchText)
        {
            return await _scanToO365Handler.SearchFollowedSitesForSharePointSites(office365Token, searchText);
        }

        public async Task<IDriveItemChildrenCollectionPage> SearchSharePointSiteFolderElements(ExternalAccessToken office365Token, string email, string siteId, string folderId = "", string searchText = "")
        {
            // Uses the same site resolution as browsing, so an unknown siteId throws here before
            // any search is made.
            var chosenSite = (await _scanToO365Handler.GetChosenSitesForSharePointSiteFolderElements(office365Token, siteId)).First();
            return await _scanToO365Handler.SearchChildrenItemsForSharePointSiteFolderElements(office365Token, chosenSite, folderId, searchText);
        }

        public async Task<DriveItem> CreateNewFolder(ExternalAccessToken office365Token,
            string emailId, string folderId, string folderName)
        {

            // Setting Folder marks the new item as a folder rather than a file. With
            // conflictBehavior "rename", creating "Scans" where "Scans" already exists gives a
            // renamed folder. The created item is returned in place of this request object.
            var driveItem = new DriveItem
            {
                Name = folderName,
                Folder = new Microsoft.Graph.Folder(),
                AdditionalData = new Dictionary<string, object> { { "@microsoft.graph.conflictBehavior", "rename" } }
            };

            driveItem = await _scanToO365Handler.CreateDriveItemForNewFolder(office365Token, emailId, folderId,
                driveItem);

            return driveItem;
        }

        public async Task<DriveItem> CreateSharePointNewFolder(ExternalAccessToken office365Token,
            string emailId, string siteId, string folderId, string folderName)
        {
            // The site is resolved through a separate create-specific lookup; an empty result
            // throws before the folder request is even built.
            var chosenSite = (await _scanToO365Handler.CreateChosenSitesForSharePointNewFolder(office365Token, siteId)).First();
            var driveItem = new DriveItem
            {
                Name = folderName,
                Folder = new Microsoft.Graph.Folder(),
                AdditionalData = new Dictionary<string, object> { { "@microsoft.graph.conflictBehavior", "rename" } }
            };

            driveItem = await _scanToO365Handler.CreateDriveItemForSharePointNewFolder(office365Token, folderId,
                chosenSite, driveItem);

            return driveItem;
        }

        [Obsolete("LEGACY: This method loads entire files into memory as Base64. Migrate to UploadScanToOneDriveDocumentsFromStreams. Will be removed after all callers migrate.")]
        public Task UploadScanToOneDriveDocuments(ExternalAccessToken office365Token, List<string> fileInputStreamList,
                                                  string emailId, string folderId, string fileName, AccessToken accessToken, Guid customerId, Guid assetId)
        {

            // Returns the delegate's Task directly without awaiting it, so any failure surfaces
            // only when the caller awaits the returned Task.
            var uploadableProperties = new DriveItemUploadableProperties
            {
                AdditionalData = new Dictionary<string, object> { { "@microsoft.graph.conflictBehavior", "rename" } }
            };

            return _scanToO365Handler.UploadOneDriveDocument(fileInputStreamList, fileName, office365Token, emailId, folderId, uploadableProperties, accessToken, customerId, assetId);
        }

        [Obsolete("LEGACY: This method loads entire files into memory as Base64. Migrate to UploadScanToSharePointDocumentsFromStreams. Will be removed after all callers migrate.")]
        public async Task UploadScanToSharePointDocuments(ExternalAccessToken office365Token,
                                                          List<string> fileInputStreamList, string emailId, string folderId,
                                                          string siteId,
                                                          string fileName, AccessToken accessToken, Guid customerId, Guid assetId)
        {
            // Site resolution must succeed before the upload starts; an empty lookup result throws
            // InvalidOperationException and nothing is uploaded.
            var chosenSite = (await _scanToO365Handler.GetChosenSitesForUploadScanToSharePointDocuments(office365Token, siteId)).First();
            var uploadableProperties = new DriveItemUploadableProperties
            {
                AdditionalData = new Dictionary<string, object> { { "@microsoft.graph.conflictBehavior", "rename" } }
            };

            await _scanToO365Handler.UploadSharePointDocument(office365Token, fileInputStreamList, fileName, folderId,
                uploadableProperties, chosenSite, accessToken, customerId, assetId, emailId);
        }

        // Stream-based methods - memory efficient implementation
        public async Task UploadScanToOneDriveDocumentsFromStreams(ExternalAccessToken office365Token, 
            List<string> tempFilePaths, string emailId, string folderId, string fileName, 
            ITemporaryFileStorageService tempFileService)
        {
            // Hands over file paths and the temporary-file service instead of file contents, so
            // the delegate reads the scans from temporary storage itself.
            var uploadableProperties = new DriveItemUploadableProperties
            {
                AdditionalData = new Dictionary<string, object> { { "@microsoft.graph.conflictBehavior", "rename" } }
            };

            await _scanToO365Handler.UploadOneDriveDocumentFromStreams(tempFilePaths, fileName, office365Token, 
                emailId, folderId, uploadableProperties, tempFileService);
        }

        public async Task UploadScanToSharePointDocumentsFromStreams(ExternalAccessToken office365Token,
            List<string> tempFilePaths, string emailId, string folderId, string siteId,
            string fileName, ITemporaryFileStorageService tempFileService)
        {
            // Uses the same site lookup as the string-list SharePoint upload, so both paths target
            // the same site for a given siteId.
            var chosenSite = (await _scanToO365Handler.GetChosenSitesForUploadScanToSharePointDocuments(office365Token, siteId)).First();
            var uploadableProperties = new DriveItemUploadableProperties
            {
                AdditionalData = new Dictionary<string, object> { { "@microsoft.graph.conflictBehavior", "rename" } }
            };

            await _scanToO365Handler.UploadSharePointDocumentFromStreams(office365Token, tempFilePaths, 
                fileName, folderId, uploadableProperties, chosenSite, tempFileService);
        }
    }
}
