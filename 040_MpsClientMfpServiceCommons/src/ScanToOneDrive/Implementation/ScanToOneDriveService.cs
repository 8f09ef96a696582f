/*
 * Reads from and writes to a user's OneDrive, and the SharePoint sites that user follows, through
 * Microsoft Graph on behalf of one customer. Every public method first builds a fresh
 * GraphServiceClient from that customer's ScanToOffice365Settings and resolves the user by mail
 * address. SharePoint methods then look up the site among that user's followed sites. An empty
 * folderId means the drive root. The upload methods take scanned pages as base64 strings and send
 * each page as a separate file through a chunked upload session. A user or site that cannot be
 * found ends the call with an InvalidOperationException from First().
 */
using Microsoft.Graph;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Service.Commons.ScanToOneDrive.Interfaces;

namespace Mps.Client.Mfp.Service.Commons.ScanToOneDrive.Implementation
{
    /// <summary>
    /// No Graph client is kept between calls. The settings service is asked again on every request,
    /// so changed settings apply without rebuilding the service.
    /// </summary>
    public class ScanToOneDriveService : IScanToOneDriveService
    {
        private readonly IHttpProvider _httpProvider;
        private readonly Guid _customerId;
        private readonly ISppSettingsService _sppSettingsService;
        /// <summary>
        /// Turns the HTTP provider and the customer's settings into a Graph client. It is invoked
        /// once for every GetGraphClient call.
        /// </summary>
        private readonly Func<IHttpProvider, Evritro.Mps.SecurePullPrint.iMFP.DataService.Models.ScanToOffice365Settings, GraphServiceClient> _graphClientFactory;

        public ScanToOneDriveService(IHttpProvider httpProvider, 
            ISppSettingsService sppSettingsService,
            Func<IHttpProvider, Evritro.Mps.SecurePullPrint.iMFP.DataService.Models.ScanToOffice365Settings, GraphServiceClient> graphClientFactory,
            Guid customerId)
        {
            _httpProvider = httpProvider;
            _sppSettingsService = sppSettingsService;
            _graphClientFactory = graphClientFactory;
            _customerId = customerId;
        }
        
        /// <summary>
        /// Returns only the first page of children that Graph sends; no further pages are requested
        /// here.
        /// </summary>
        public async Task<IDriveItemChildrenCollectionPage> GetFolderElements(string email, string folderId = "")
        {   
            var graphClient = await GetGraphClient();
            var users = await GetUserByEmailAsync(email);
            IDriveItemChildrenCollectionPage oneDrive;
            // Only the exact empty string selects the root. A null folderId takes the Items
            // branch.
            if (folderId == "")
            {
                oneDrive = await graphClient.Users[users.Id].Drive.Root.Children.Request().GetAsync();
            }
            else
            {
                oneDrive = await graphClient.Users[users.Id].Drive.Items[folderId].Children.Request().GetAsync();
            }
            return oneDrive;
        }
        /// <summary>
        /// Lists the sites the resolved user follows, again only the first page.
        /// </summary>
        public async Task<IUserFollowedSitesCollectionWithReferencesPage> GetSharePointSites(string email)
        {
            var graphClient = await GetGraphClient();
            var users = await GetUserByEmailAsync(email);
            var sites = await graphClient.Users[users.Id].FollowedSites.Request().GetAsync();
            return sites;
        }
        public async Task<IDriveItemChildrenCollectionPage> GetSharePointSiteFolderElements(string email, string siteId, string folderId = "")
        {
            var graphClient = await GetGraphClient();
            var users = await GetUserByEmailAsync(email);
            IDriveItemChildrenCollectionPage oneDrive;
            // The site id is matched among the user's followed sites rather than opened directly.
            // A site the user does not follow gives no match, and First() throws.
            var site = (await graphClient.Users[users.Id].FollowedSites.Request().Filter("id eq '" + EscapeFilterLiteral(siteId) + "'").GetAsync()).First();

            if (folderId == "")
            {
                oneDrive = await graphClient.Sites[site.Id].Drive.Root.Children.Request().GetAsync();
            }
            else
            {
                oneDrive = await graphClient.Sites[site.Id].Drive.Items[folderId].Children.Request().GetAsync();
            }
            return oneDrive;
        }

        /// <summary>
        /// Fetches its own Graph client, so each public method reads the settings and builds a
        /// client twice. Users are filtered by exact mail. When several match, the first is taken;
        /// when none match, First() throws.
        /// </summary>
        private async Task<User> GetUserByEmailAsync(string email)
        {
            var graphClient = await GetGraphClient();
            var users = await graphClient.Users.Request().Filter("mail eq '" + EscapeFilterLiteral(email) +"'").GetAsync();
            var user = users.First();
            return user;
        }

        /// <summary>
        /// Doubles single quotes so the value stays one OData string literal: it's becomes it''s. A
        /// null value returns null, and string concatenation turns that into an empty literal, ''.
        /// </summary>
        private static string EscapeFilterLiteral(string value)
        {
            return value?.Replace("'", "''");
        }

        public async Task<DriveItem> CreateNewFolder(string emailId, string folderId, string folderName)
        {
            var graphClient = await GetGraphClient();
            var user = await GetUserByEmailAsync(emailId);
            // The rename conflict behavior makes Graph give the new folder another name when an
            // item named folderName already exists, instead of failing.
            var driveItem = new DriveItem
            {
                Name = folderName,
                Folder = new Folder(),
                AdditionalData = new Dictionary<string, object>()
                {
                    {"@microsoft.graph.conflictBehavior", "rename"}
                }
            };
            if (folderId == "")
            {
                driveItem = await graphClient.Users[user.Id].Drive.Root.Children.Request()
                .AddAsync(driveItem);
            }
            else
            {
                driveItem = await graphClient.Users[user.Id].Drive.Items[folderId].Children.Request()
               .AddAsync(driveItem);
            }

            return driveItem;
        }

        /// <summary>
        /// Same as CreateNewFolder, but in the drive of a site the user follows. The site is
        /// resolved as in GetSharePointSiteFolderElements.
        /// </summary>
        public async Task<DriveItem> CreateSharePointNewFolder(string emailId, string siteId,  string folderId, string folderName)
        {
            var graphClient = await GetGraphClient();
            var users = await GetUserByEmailAsync(emailId);
            var site =  (await graphClient.Users[users.Id].FollowedSites.Request().Filter("id eq '" + EscapeFilterLiteral(siteId) + "'").GetAsync()).First();
            var driveItem = new DriveItem
            {
                Name = folderName,
                Folder = new Folder(),
                AdditionalData = new Dictionary<string, object>()
                {
                    {"@microsoft.graph.conflictBehavior", "rename"}
                }
            };
            if (folderId == "")
            {
                driveItem = await graphClient.Sites[site.Id].Drive.Root.Children.Request()
                    .AddAsync(driveItem);
            }
            else
            {
                driveItem = await graphClient.Sites[site.Id].Drive.Items[folderId].Children.Request()
                    .AddAsync(driveItem);
            }

            return driveItem;
        }
        /// <summary>
        /// Each string in the list is one base64-encoded page and is uploaded as its own file. An
        /// empty list uploads nothing but still resolves the client and the user.
        /// </summary>
        public async Task UploadScanToOneDriveDocuments(List<string> fileInputStreamList, string emailId, string folderId, string fileName)
        {
            var graphClient = await GetGraphClient();
            var user = await GetUserByEmailAsync(emailId);

            // Create an upload session
            var uploadProps = new DriveItemUploadableProperties
            {
                 AdditionalData = new Dictionary<string, object>
                 {
                     { "@microsoft.graph.conflictBehavior", "replace" }
                 }
            };

            // For example, a 1,000,000-byte page goes up in four requests: three full slices
            // totalling 983040 bytes, then 16960 bytes.
            int maxSliceSize = 320 * 1024; //320 KB or 327680 bytes per slice
            int count = 0;
            foreach (var fileInputStream in fileInputStreamList)
            {
                // FromBase64String throws FormatException on text that is not valid base64. That
                // ends the call before this page's session is created, and earlier pages stay
                // uploaded.
                byte[] imageBytes = Convert.FromBase64String(fileInputStream);
                var stream = new MemoryStream(imageBytes);
                // Create the upload task
                var targetFileName = $"({++count}){fileName}";
                // The count prefix keeps the pages apart: with fileName scan.pdf, three pages
                // become (1)scan.pdf, (2)scan.pdf and (3)scan.pdf. Because uploadProps asks for
                // replace, an existing file with one of those names is overwritten.
                UploadSession uploadSession;
                if (folderId == "")
                {
                    // ItemWithPath places the file by name under the root or under folderId. The
                    // session is created before any bytes are sent.
                    uploadSession = await graphClient.Users[user.Id].Drive.Root.ItemWithPath(targetFileName).CreateUploadSession(uploadProps).Request().PostAsync();
                }
                else
                {
                    uploadSession =
                        await graphClient.Users[user.Id].Drive.Items[folderId].ItemWithPath(targetFileName)
                            .CreateUploadSession(uploadProps).Request().PostAsync();
                }
                 // The task sends the stream through the session in slices of maxSliceSize bytes.
                 var uploadTask = new LargeFileUploadTask<DriveItem>(uploadSession, stream, maxSliceSize, graphClient);


                //// Create a callback that is invoked after each slice is uploaded
                var totalLength = stream.Length;
                // Reports the bytes sent so far after each slice, to the console only.
                IProgress<long> progress = new Progress<long>(prog =>
                {
                    Console.WriteLine($"Uploaded {prog} bytes of {totalLength} bytes");
                });

                // Failures during the slice upload are written to the console and then end the
                // call, so the remaining pages are skipped. Errors while creating the session propagate
                // and end the call.
                try
                {
                    // Upload the file
                    var uploadResult = await uploadTask.UploadAsync(progress);

                    Console.WriteLine(uploadResult.UploadSucceeded ?
                        $"Upload complete, item ID: {uploadResult.ItemResponse.Id}" :
                        "Upload failed");
                    // A result that reports failure without throwing is turned into an
                    // InvalidOperationException, so the loop stops at the first failed page.
                    if (!uploadResult.UploadSucceeded)
                    {
                        throw new InvalidOperationException($"Upload of {targetFileName} failed");
                    }
                }
                catch (ServiceException ex)
                {
                    Console.WriteLine($"Error uploading: {ex}");
                    throw;
                }
            }
        }

        /// <summary>
        /// Builds a new client on each call from settings fetched for the customer id given at
        /// construction.
        /// </summary>
        private async Task<GraphServiceClient> GetGraphClient()
        {
            var oConfig = await _sppSettingsService.GetScanToOffice365SettingsAsync(_customerId);
            var graphClient = _graphClientFactory(_httpProvider, oConfig);
            return graphClient;
        }
        
        /// <summary>
        /// Mirrors UploadScanToOneDriveDocuments, but the files go into the drive of a followed
        /// site. That site must match siteId, or First() throws before any page is read.
        /// </summary>
        public async Task UploadScanToSharePointDocuments(List<string> fileInputStreamList, string emailId,
            string folderId, string siteId, string fileName)
        {
            var graphClient = await GetGraphClient();
            var users = await GetUserByEmailAsync(emailId);
            var site = (await graphClient.Users[users.Id].FollowedSites.Request().Filter("id eq '" + EscapeFilterLiteral(siteId) + "'").GetAsync()).First();

            // Create an upload session
            var uploadProps = new DriveItemUploadableProperties
            {
                AdditionalData = new Dictionary<string, object>
                     {
                         { "@microsoft.graph.conflictBehavior", "replace" }
                     }
            };

            int maxSliceSize = 320 * 1024; //320 KB or 327680 bytes per slice
            int count = 0;
            foreach (var fileInputStream in fileInputStreamList)
            {
                byte[] imageBytes = Convert.FromBase64String(fileInputStream);
                var stream = new MemoryStream(imageBytes);
                // Create the upload task
                var targetFileName = $"({++count}){fileName}";
                UploadSession uploadSession;
                if (folderId == "")
                {
                    uploadSession = await graphClient.Sites[site.Id].Drive.Root.ItemWithPath(targetFileName).CreateUploadSession(uploadProps).Request().PostAsync();
                }
                else
                {
                    uploadSession =
                        await graphClient.Sites[site.Id].Drive.Items[folderId].ItemWithPath(targetFileName)
                            .CreateUploadSession(uploadProps).Request().PostAsync();
                }
                var uploadTask = new LargeFileUploadTask<DriveItem>(uploadSession, stream, maxSliceSize, graphClient);


                //// Create a callback that is invoked after each slice is uploaded
                var totalLength = stream.Length;
                IProgress<long> progress = new Progress<long>(prog =>
                {
                    Console.WriteLine($"Uploaded {prog} bytes of {totalLength} bytes");
                });

                try
                {
                    // Upload the file
                    var uploadResult = await uploadTask.UploadAsync(progress);

                    Console.WriteLine(uploadResult.UploadSucceeded ?
                        $"Upload complete, item ID: {uploadResult.ItemResponse.Id}" :
                        "Upload failed");
                    // As in the OneDrive upload, one failed page stops all the pages after it.
                    if (!uploadResult.UploadSucceeded)
                    {
                        throw new InvalidOperationException($"Upload of {targetFileName} failed");
                    }
                }
                catch (ServiceException ex)
                {
                    Console.WriteLine($"Error uploading: {ex}");
                    throw;
                }
            }
        }

    }   
}
