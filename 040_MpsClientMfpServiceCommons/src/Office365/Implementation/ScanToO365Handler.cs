/*
 * Browses, searches, creates folders in and uploads scanned files to OneDrive and SharePoint
 * drives through Microsoft Graph. Entry points check the token's Idtyp: an "app+user" token
 * addresses the signed-in user through Me, while any other token first looks up the user by email
 * and addresses Users[id]. Every Graph request gets its client from GetGraphClient, which calls
 * the injected factory with the token. Browse, search and folder methods log exceptions and return
 * null, or the DriveItem passed in when creating a folder. Upload methods open one upload session
 * per file, send the file in 320 KiB slices, and rethrow on the first failure, so later files are
 * not sent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Graph;
using Newtonsoft.Json;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Mps.Client.Mfp.Service.Commons.Helpers;
using Mps.Client.Mfp.Service.Commons.Office365.Interfaces;
using Mps.Client.Mfp.Service.Commons.ScanToEmail.Interfaces;
using Mps.Client.Mfp.Service.Commons.StreamBasedScanWorkflow.Interfaces;
using ExternalAccessToken = Evritro.Mps.SecurePullPrint.iMFP.ExternalAccessToken;
using AccessToken = Evritro.Rest.AccessToken;

namespace Mps.Client.Mfp.Service.Commons.Office365.Implementation
{
    using Constants = ElteLix.Mps.Client.Mfp.Constants;
    // Using internal Logger should not create an additional dependency
    //  to any existing DI logger e.g. Serilog, log4net...
    public class ScanToO365Handler : IScanToO365Handler
    {
        private readonly ILogProvider _logger;
        /// <summary>
        /// Holds the client from the most recent GetGraphClient call. That method overwrites it on
        /// every call, so it only reflects the last token passed in.
        /// </summary>
        private GraphServiceClient? _graphClient;
        /// <summary>
        /// Builds a GraphServiceClient from an external token. It runs on every GetGraphClient
        /// call, so whether clients are reused across calls depends on what the factory does.
        /// </summary>
        private readonly Func<ExternalAccessToken, GraphServiceClient> _graphClientFactory;
        private readonly INotificationEmailHandler _notificationEmailHandler;
        /// <summary>
        /// Set in the constructor. The stream upload methods read files through their own
        /// ITemporaryFileStorageService argument rather than through this field.
        /// </summary>
        private readonly ITemporaryFileStorageService _tempFileService;

        // Constants
        const string Office365IdtypUser = "app+user";
        /// <summary>
        /// This is 327,680 bytes per upload request. For example, a 1,000,000-byte file goes out in
        /// 4 slices: 3 full slices (983,040 bytes) and a last slice of 16,960 bytes.
        /// </summary>
        private const int maxSliceSize = 320 * 1024;


        /// <summary>
        /// Stores the dependencies without checking them. A null factory only fails later, when
        /// GetGraphClient invokes it.
        /// </summary>
        public ScanToO365Handler(
            ILogProvider logger,
            Func<ExternalAccessToken, GraphServiceClient> graphClientFactory,
            INotificationEmailHandler notificationEmailHandler
            ,ITemporaryFileStorageService tempFileService)
        {
            _logger = logger;
            _graphClientFactory = graphClientFactory;
            _notificationEmailHandler = notificationEmailHandler;
            _tempFileService = tempFileService;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a single-quoted OData string
        /// literal: Q1's becomes Q1''s. Null stays null, and the interpolated filters then insert
        /// nothing, giving for example startswith(name, '').
        /// </summary>
        private static string? EscapeODataValue(string? value)
        {
            return value?.Replace("'", "''");
        }
      
        /// <summary>
        /// Lists one page of drive children, picking the route by token type. An empty folderId
        /// means the drive root. An empty nextPageQuery means the first page, limited to
        /// jobRequestLimit items.
        /// </summary>
        public async Task<IDriveItemChildrenCollectionPage> GetChildrenItemsForFolderElements(ExternalAccessToken office365Token, string email, int jobRequestLimit, string nextPageQuery = "", string folderId = "")
        {
            IDriveItemChildrenCollectionPage? childrenItems;
            // "app+user" tokens are served through Me, so no email lookup is needed. Any other
            // Idtyp value, including null, takes the tenant branch.
            if (office365Token.Idtyp == Office365IdtypUser)
            {
                childrenItems = await GetFolderElementsForUserBased(office365Token, jobRequestLimit, nextPageQuery, folderId);
            }
            else
            {
                // The lookup returns null when no user matches. The tenant methods read user.Id
                // inside their try blocks, so that case ends as a logged exception and a null
                // page.
                var user = await GetUserByEmailAsync(email, office365Token);
                childrenItems = await GetFolderElementsForTenantBased(office365Token, user, jobRequestLimit, nextPageQuery, folderId);
            }
            return childrenItems;
        }
        /// <summary>
        /// Returns the first user whose mail equals the given address, or null after logging when
        /// the request fails or no user matches.
        /// </summary>
        public async Task<User?> GetUserByEmailAsync(string email, ExternalAccessToken office365Token)
        {
            User? user = null;
            try
            {
                // The email is quote-escaped before it goes into the mail eq filter, so an
                // apostrophe in an address does not end the literal early.
                IGraphServiceUsersCollectionPage graphUser = await (await GetGraphClient(office365Token))
                        .Users
                        .Request()
                        .Filter($"mail eq '{EscapeODataValue(email)}'") // Search by email
                        .GetAsync();
                // First() throws InvalidOperationException on an empty result page. The catch
                // below turns that into a null return, the same as a Graph error.
                user = graphUser.First();
            }
            catch (Exception ex)
            {
                // Every exception is logged with this one message, whatever its cause, so the log
                // text alone does not show why the lookup failed.
                _logger.Runtime.LogError(Constants.Vendor.Runtime, "[ScanToO365Handler.GetUserByEmailAsync] Customer Email is not Configured to the Office365, Exception occured " + ex.Message);
            }
            return user;
        }
        /// <summary>
        /// Creates the folder described by driveItem and returns the item Graph created. If
        /// creation throws, the inner method logs the error and returns the argument unchanged.
        /// </summary>
        public async Task<DriveItem> CreateDriveItemForNewFolder(ExternalAccessToken office365Token, string emailId, string folderId, DriveItem driveItem)
        {
            if (office365Token.Idtyp == Office365IdtypUser)
            {
                driveItem = await CreateNewFolderForUserBased(office365Token, folderId, driveItem);
            }
            else
            {
                var user = await GetUserByEmailAsync(emailId, office365Token);
                driveItem = await CreateNewFolderForTenantBased(office365Token, user, folderId, driveItem);
            }
            return driveItem;
        }
        /// <summary>
        /// Compares folderId against string.Empty, not null. Only an empty string selects the root
        /// listing.
        /// </summary>
        public async Task<IDriveItemChildrenCollectionPage> GetFolderElementsForUserBased(ExternalAccessToken office365Token, int jobRequestLimit, string nextPageQuery = "", string folderId = "")
        {
            IDriveItemChildrenCollectionPage? childrenItems;
            if (folderId == string.Empty)
            {
                childrenItems = await GetRootFolderElementsForUserBased(office365Token, jobRequestLimit, nextPageQuery);
            }
            else
            {
                childrenItems = await GetSpecificFolderElementsForUserBased(office365Token, jobRequestLimit, nextPageQuery, folderId);
            }
            return childrenItems;
        }
        /// <summary>
        /// Lists the children of the signed-in user's drive root. It returns null after logging
        /// when the client, the JSON paging options or the request fail.
        /// </summary>
        public async Task<IDriveItemChildrenCollectionPage> GetRootFolderElementsForUserBased(ExternalAccessToken office365Token, int jobRequestLimit, string nextPageQuery = "")
        {
            IDriveItemChildrenCollectionPage? childrenItems = null;
            try
            {
                GraphServiceClient graphClient = await GetGraphClient(office365Token);
                // With no continuation, the first request is capped at jobRequestLimit items with
                // $top.
                if (nextPageQuery == string.Empty)
                {
                    childrenItems = await graphClient.Me.Drive.Root.Children
                    .Request()
                    .Top(jobRequestLimit)
                    .GetAsync();
                }
                else
                {
                    // nextPageQuery carries a JSON array of QueryOption objects, which replace
                    // $top on this request. Malformed JSON throws inside the try block and yields
                    // a logged null. A JSON "null" gives a null list, so the request goes out with
                    // no options.
                    List<QueryOption>? queryOption = JsonConvert.DeserializeObject<List<Microsoft.Graph.QueryOption>>(nextPageQuery);
                    childrenItems = await graphClient.Me.Drive.Root.Children
                    .Request(queryOption)
                    .GetAsync();
                }
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Constants.Vendor.Runtime, "[ScanToO365Handler.GetRootFolderElementsForUserBased] Exception occured " + ex.Message);
            }
            return childrenItems;
        }
        /// <summary>
        /// Same two-mode paging as the root listing, but it lists the children of the drive item
        /// identified by folderId in the signed-in user's drive.
        /// </summary>
        public async Task<IDriveItemChildrenCollectionPage> GetSpecificFolderElementsForUserBased(ExternalAccessToken office365Token, int jobRequestLimit, string nextPageQuery = "", string folderId = "")
        {
            IDriveItemChildrenCollectionPage? childrenItems = null;
            try
            {
                GraphServiceClient graphClient = await GetGraphClient(office365Token);
                if (nextPageQuery == string.Empty)
                {
                    // First page of the folder's children, capped at jobRequestLimit.
                    childrenItems = await graphClient.Me.Drive.Items[folderId].Children.Request().Top(jobRequestLimit).GetAsync();
                }
                else
                {
                    List<QueryOption>? queryOption = JsonConvert.DeserializeObject<List<Microsoft.Graph.QueryOption>>(nextPageQuery);
                    childrenItems = await graphClient.Me.Drive.Items[folderId].Children
                    .Request(queryOption)
                    .GetAsync();
                }
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Constants.Vendor.Runtime, "[ScanToO365Handler.GetSpecificFolderElementsForUserBased] Exception occured " + ex.Message);
            }
            return childrenItems;
        }
        /// <summary>
        /// Tenant counterpart of GetFolderElementsForUserBased. The caller supplies the user, which
        /// is resolved by email beforehand.
        /// </summary>
        public async Task<IDriveItemChildrenCollectionPage> GetFolderElementsForTenantBased(ExternalAccessToken office365Token, User user, int jobRequestLimit, string nextPageQuery = "", string folderId = "")
        {
            IDriveItemChildrenCollectionPage? childrenItems;
            if (folderId == string.Empty)
            {
                childrenItems = await GetRootFolderElementsForTenantBased(office365Token, user, jobRequestLimit, nextPageQuery);
            }
            else
            {
                childrenItems = await GetSpecificFolderElementsForTenantBased(office365Token, user, jobRequestLimit, nextPageQuery, folderId);
            }
            return childrenItems;
        }
        /// <summary>
        /// Searches by name prefix in the root or in one folder. No item cap or paging option is
        /// passed, so the result is whatever single page Graph returns.
        /// </summary>
        public async Task<IDriveItemChildrenCollectionPage> GetSearchedItemsForFolderElements(ExternalAccessToken office365Token, string emailId, string folderId, string searchText)
        {
            IDriveItemChildrenCollectionPage? childrenItems;
            if (office365Token.Idtyp == Office365IdtypUser)
            {
                childrenItems = await GetSearchedItemsForUserBased(office365Token, folderId, searchText);
            }
            else
            {
                var user = await GetUserByEmailAsync(emailId, office365Token);
                childrenItems = await GetSearchedItemsForTenantBased(office365Token, user, folderId, searchText);
            }
            return childrenItems;
        }
        /// <summary>
        /// Lists root children in the given user's drive, using the same first-page and
        /// continuation rules as the Me variant.
        /// </summary>
        public async Task<IDriveItemChildrenCollectionPage> GetRootFolderElementsForTenantBased(ExternalAccessToken office365Token, User user, int jobRequestLimit, string nextPageQuery = "")
        {
            IDriveItemChildrenCollectionPage? childrenItems = null;
            try
            {
                GraphServiceClient graphClient = await GetGraphClient(office365Token);

                if (nextPageQuery == string.Empty)
                {
                    // user.Id is read inside the try block, so a null user is logged here and null
                    // is returned.
                    childrenItems = await graphClient.Users[user.Id].Drive.Root.Children
                    .Request()
                    .Top(jobRequestLimit)
                    .GetAsync();
                }
                else
                {
                    List<QueryOption>? queryOption = JsonConvert.DeserializeObject<List<Microsoft.Graph.QueryOption>>(nextPageQuery);
                    childrenItems = await graphClient.Users[user.Id].Drive.Root.Children
                    .Request(queryOption)
                    .GetAsync();

                }
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Constants.Vendor.Runtime, "[ScanToO365Handler.GetRootFolderElementsForTenantBased] Exception occured " + ex.Message);
            }
            return childrenItems;
        }
        /// <summary>
        /// Lists one folder's children in another user's drive, paged the same way as the other
        /// listing methods.
        /// </summary>
        public async Task<IDriveItemChildrenCollectionPage> GetSpecificFolderElementsForTenantBased(ExternalAccessToken office365Token, User user, int jobRequestLimit, string nextPageQuery = "", string folderId = "")
        {
            IDriveItemChildrenCollectionPage? childrenItems = null;
            try
            {
                GraphServiceClient graphClient = await GetGraphClient(office365Token);
                if (nextPageQuery == string.Empty)
                {
                    childrenItems = await graphClient.Users[user.Id].Drive.Items[folderId].Children
                     .Request()
                     .Top(jobRequestLimit)
                     .GetAsync();
                }
                else
                {
                    List<QueryOption>? queryOption = JsonConvert.DeserializeObject<List<Microsoft.Graph.QueryOption>>(nextPageQuery);
                    childrenItems = await graphClient.Users[user.Id].Drive.Items[folderId].Children
                    .Request(queryOption)
                    .GetAsync();
                }
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Constants.Vendor.Runtime, "[ScanToO365Handler.GetSpecificFolderElementsForTenantBased] Exception occured " + ex.Message);
            }
            return childrenItems;
        }
        /// <summary>
        /// Returns children whose names start with searchText, either in the root or in folderId.
        /// Errors are logged and null is returned.
        /// </summary>
        private async Task<IDriveItemChildrenCollectionPage> GetSearchedItemsForUserBased(ExternalAccessToken office365Token, string folderId, string searchText)
        {
            IDriveItemChildrenCollectionPage? childrenItems = null;
            try
            {
                GraphServiceClient graphClient = await GetGraphClient(office365Token);

                if (folderId == string.Empty)
                {
                    // The escaped text goes into startswith(name, ...). An empty searchText gives
                    // an empty prefix.
                    childrenItems = await graphClient.Me.Drive.Root.Children
                    .Request()
                    .Filter($"startswith(name, '{EscapeODataValue(searchText)}')")
                    .GetAsync();
                }
                else
                {
                    childrenItems = await graphClient.Me.Drive.Items[folderId].Children
                    .Request()
                    .Filter($"startswith(name, '{EscapeODataValue(searchText)}')")
                    .GetAsync();
                }
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Constants.Vendor.Runtime, "[ScanToO365Handler.GetSearchedItemsForUserBased] Exception occured " + ex.Message);
            }
            return childrenItems;
        }
        /// <summary>
        /// Tenant version of the prefix search, scoped to the given user's drive.
        /// </summary>
        private async Task<IDriveItemChildrenCollectionPage> GetSearchedItemsForTenantBased(ExternalAccessToken office365Token, User user, string folderId, string searchText)
        {
            IDriveItemChildrenCollectionPage? childrenItems = null;
            try
            {
                GraphServiceClient graphClient = await GetGraphClient(office365Token);
                if (folderId == string.Empty)
                {
                    childrenItems = await graphClient.Users[user.Id].Drive.Root.Children
                    .Request()
                    .Filter($"startswith(name, '{EscapeODataValue(searchText)}')")
                    .GetAsync();
                }
                else
                {
                    childrenItems = await graphClient.Users[user.Id].Drive.Items[folderId].Children
                     .Request()
                     .Filter($"startswith(name, '{EscapeODataValue(searchText)}')")
                     .GetAsync();
                }
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Constants.Vendor.Runtime, "[ScanToO365Handler.GetSearchedItemsForTenantBased] Exception occured " + ex.Message);
            }
            return childrenItems;
        }
        /// <summary>
        /// Posts driveItem as a new child of the root or of folderId and returns the item Graph
        /// created. On any exception it returns the argument unchanged.
        /// </summary>
        public async Task<DriveItem> CreateNewFolderForUserBased(ExternalAccessToken office365Token, string folderId, DriveItem driveItem)
        {
            try
            {
                GraphServiceClient graphClient = await GetGraphClient(office365Token);

                // Compares folderId with "" rather than null. A null folderId takes the
                // Items[folderId] branch.
                if (folderId == "")
                {
                    driveItem = await graphClient.Me.Drive.Root.Children.Request().AddAsync(driveItem);
                }
                else
                {
                    driveItem = await graphClient.Me.Drive.Items[folderId].Children.Request().AddAsync(driveItem);
                }
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Constants.Vendor.Runtime, "[ScanToO365Handler.CreateNewFolderForUserBased] Exception occured " + ex.Message);
            }
            return driveItem;
        }
        /// <summary>
        /// Same as CreateNewFolderForUserBased, but creates the folder in the given user's drive.
        /// </summary>
        public async Task<DriveItem> CreateNewFolderForTenantBased(ExternalAccessToken office365Token, User user, string folderId, DriveItem driveItem)
        {
            try
            {
                GraphServiceClient graphClient = await GetGraphClient(office365Token);

                if (folderId == "")
                {
                    driveItem = await graphClient.Users[user.Id].Drive.Root.Children
                        .Request()
                        .AddAsync(driveItem);
                }
                else
                {
                    driveItem = await graphClient.Users[user.Id].Drive.Items[folderId].Children
                          .Request()
                          .AddAsync(driveItem);
                }
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Constants.Vendor.Runtime, "[ScanToO365Handler.CreateNewFolderForTenantBased] Exception occured " + ex.Message);
            }
            return driveItem;
        }
        /// <summary>
        /// Returns the signed-in user's followed sites. For tokens that are not "app+user", no
        /// request is sent and null is returned, although a client is still built first.
        /// </summary>
        public async Task<IUserFollowedSitesCollectionWithReferencesPage?> GetFollowedSitesForSharePointSites(ExternalAccessToken office365Token)
        {
            IUserFollowedSitesCollectionWithReferencesPage? followedSites = null;
            try
            {
                var graphClient = await GetGraphClient(office365Token);
                if (office365Token.Idtyp == Office365IdtypUser)
                {
                    followedSites = await graphClient.Me.FollowedSites
                        .Request()
                        .GetAsync();
                }
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Constants.Vendor.Runtime, "[ScanToO365Handler.GetFollowedSitesForSharePointSites] Exception occured " + ex.Message);
            }
            return followedSites;
        }
        /// <summary>
        /// Filters followed sites by a displayname prefix. As with the unfiltered listing, only
        /// "app+user" tokens send a request.
        /// </summary>
        public async Task<IUserFollowedSitesCollectionWithReferencesPage?> SearchFollowedSitesForSharePointSites(ExternalAccessToken office365Token, string searchText)
        {
            IUserFollowedSitesCollectionWithReferencesPage? followedSites = null;
            try
            {
                var graphClient = await GetGraphClient(office365Token);
                if (office365Token.Idtyp == Office365IdtypUser)
                {
                    followedSites = await graphClient.Me.FollowedSites
                        .Request()
                       .Filter($"startswith(displayname, '{EscapeODataValue(searchText)}')")
                        .GetAsync();
                }
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Constants.Vendor.Runtime, "[ScanToO365Handler.SearchFollowedSitesForSharePointSites] Exception occured " + ex.Message);
            }
            return followedSites;
        }
        /// <summary>
        /// Looks up one followed site by exact id through an escaped id eq filter. The result is a
        /// collection page, which is empty when the signed-in user does not follow that site.
        /// </summary>
        public async Task<IUserFollowedSitesCollectionWithReferencesPage?> GetChosenSitesForSharePointSiteFolderElements(ExternalAccessToken office365Token,string siteId)
        {
            IUserFollowedSitesCollectionWithReferencesPage? chosenSites = null;
            try
            {
                var graphClient = await GetGraphClient(office365Token);
                if (office365Token.Idtyp == Office365IdtypUser)
                {
                    chosenSites = await graphClient.Me.FollowedSites
                        .Request()
                        .Filter($"id eq '{EscapeODataValue(siteId)}'")
                        .GetAsync();
                }
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Constants.Vendor.Runtime, "[ScanToO365Handler.GetChosenSitesForSharePointSiteFolderElements] Exception occured " + ex.Message);
            }
            return chosenSites;
        }
        /// <summary>
        /// Sends the same followed-sites id filter as
        /// GetChosenSitesForSharePointSiteFolderElements. It does not create a folder itself.
        /// </summary>
        public async Task<IUserFollowedSitesCollectionWithReferencesPage?> CreateChosenSitesForSharePointNewFolder(ExternalAccessToken office365Token, string siteId)
        {
            IUserFollowedSitesCollectionWithReferencesPage? chosenSites = null;
            try
            {
                var graphClient = await GetGraphClient(office365Token);
                if (office365Token.Idtyp == Office365IdtypUser)
                {
                    chosenSites = await graphClient.Me.FollowedSites
                        .Request()
                        .Filter($"id eq '{EscapeODataValue(siteId)}'")
                        .GetAsync();
                }
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Constants.Vendor.Runtime, "[ScanToO365Handler.CreateChosenSitesForSharePointNewFolder] Exception occured " + ex.Message);
            }
            return chosenSites;

        }
        /// <summary>
        /// Also the same id filter query. It returns null for tokens that are not "app+user".
        /// </summary>
        public async Task<IUserFollowedSitesCollectionWithReferencesPage?> GetChosenSitesForUploadScanToSharePointDocuments(ExternalAccessToken office365Token, string siteId)
        {
            IUserFollowedSitesCollectionWithReferencesPage? chosenSites = null;
            try
            {
                var graphClient = await GetGraphClient(office365Token);
                if (office365Token.Idtyp == Office365IdtypUser)
                {
                    chosenSites = await graphClient.Me.FollowedSites
                        .Request()
                        .Filter($"id eq '{EscapeODataValue(siteId)}'")
                        .GetAsync();
                }
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Constants.Vendor.Runtime, "[ScanToO365Handler.GetChosenSitesForUploadScanToSharePointDocuments] Exception occured " + ex.Message);
            }
            return chosenSites;
        }
        /// <summary>
        /// Lists a site's document library, either its root or folderId. There is no Idtyp check
        /// and no $top or paging option, so one default-sized page comes back.
        /// </summary>
        public async Task<IDriveItemChildrenCollectionPage?> GetChildrenItemsForSharePointSiteFolderElements(ExternalAccessToken office365Token, Site site, string folderId = "")
        {
            IDriveItemChildrenCollectionPage? childrenItems = null;
            try
            {
                var graphClient = await GetGraphClient(office365Token);
                if (folderId == "")
                {
                    childrenItems = await graphClient.Sites[site.Id].Drive.Root.Children
                           .Request()
                           .GetAsync();
                }
                else
                {
                    childrenItems = await graphClient.Sites[site.Id].Drive.Items[folderId].Children
                        .Request()
                        .GetAsync();
                }
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Constants.Vendor.Runtime, "[ScanToO365Handler.GetChildrenItemsForSharePointSiteFolderElements] Exception occured " + ex.Message);
            }
            return childrenItems;
        }
        /// <summary>
        /// Prefix-searches names in a site drive folder. With the default empty searchText, the
        /// filter becomes startswith(name, '').
        /// </summary>
        public async Task<IDriveItemChildrenCollectionPage?> SearchChildrenItemsForSharePointSiteFolderElements(ExternalAccessToken office365Token, Site site, string folderId = "", string searchText = "")
        {
            IDriveItemChildrenCollectionPage? childrenItems = null;
            try
            {
                var graphClient = await GetGraphClient(office365Token);
                if (folderId == "")
                {
                    childrenItems = await graphClient.Sites[site.Id].Drive.Root.Children
                       .Request()
                       .Filter($"startswith(name, '{EscapeODataValue(searchText)}')")
                       .GetAsync();
                }
                else
                {
                    childrenItems = await graphClient.Sites[site.Id].Drive.Items[folderId].Children
                    .Request()
                    .Filter($"startswith(name, '{EscapeODataValue(searchText)}')")
                    .GetAsync();
                }
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Constants.Vendor.Runtime, "[ScanToO365Handler.SearchChildrenItemsForSharePointSiteFolderElements] Exception occured " + ex.Message);
            }
            return childrenItems;
        }
        /// <summary>
        /// Adds driveItem under the site drive's root or under folderId. On failure it returns the
        /// argument unchanged.
        /// </summary>
        public async Task<DriveItem?> CreateDriveItemForSharePointNewFolder(ExternalAccessToken office365Token, string folderId, Site site, DriveItem driveItem)
        {
            try
            {
                var graphClient = await GetGraphClient(office365Token);
                if (folderId == "")
                {
                    driveItem = await graphClient.Sites[site.Id].Drive.Root.Children
                    .Request()
                   .AddAsync(driveItem);
                }
                else
                {
                    driveItem = await graphClient.Sites[site.Id].Drive.Items[folderId].Children
                     .Request()
                     .AddAsync(driveItem);
                }
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Constants.Vendor.Runtime, "[ScanToO365Handler.CreateDriveItemForSharePointNewFolder] Exception occured " + ex.Message);
            }
            return driveItem;
        }
        /// <summary>
        /// Creates an upload session for one file in OneDrive. For tenant tokens, the user is
        /// looked up by email on every call, which means once per file during uploads.
        /// </summary>
        public async Task<UploadSession> GetSessionForUploadScanToOneDriveDocuments(ExternalAccessToken office365Token, string emailId, string folderId, string fileNameWithCount, DriveItemUploadableProperties uploadProps)
        {
            UploadSession? uploadSession;
            if (office365Token.Idtyp == Office365IdtypUser)
            {
                uploadSession = await UploadScanToOneDriveDocumentsForUserBased(office365Token, folderId, fileNameWithCount, uploadProps);
            }
            else
            {
                var user = await GetUserByEmailAsync(emailId, office365Token);
                uploadSession = await UploadScanToOneDriveDocumentsForTenantBased(office365Token, user, folderId, fileNameWithCount, uploadProps);
            }
            return uploadSession;
        }
        /// <summary>
        /// ItemWithPath addresses fileNameWithCount relative to the root or folderId, and
        /// CreateUploadSession reserves that target. The result is null when any step throws.
        /// </summary>
        public async Task<UploadSession> UploadScanToOneDriveDocumentsForUserBased(ExternalAccessToken office365Token, string folderId, string fileNameWithCount, DriveItemUploadableProperties uploadProps)
        {
            UploadSession? uploadSession = null;
            try
            {
                GraphServiceClient graphClient = await GetGraphClient(office365Token);
                if (folderId == "")
                {
                    uploadSession = await graphClient.Me.Drive.Root.ItemWithPath(fileNameWithCount)
                    .CreateUploadSession(uploadProps)
                    .Request()
                    .PostAsync();
                }
                else
                {
                    uploadSession = await graphClient.Me.Drive.Items[folderId].ItemWithPath(fileNameWithCount)
                     .CreateUploadSession(uploadProps)
                     .Request()
                     .PostAsync();
                }
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Constants.Vendor.Runtime, "[ScanToO365Handler.UploadScanToOneDriveDocumentsForUserBased] Exception occured " + ex.Message);
            }
            return uploadSession;
        }
        /// <summary>
        /// Tenant variant. It creates the session under the given user's drive.
        /// </summary>
        public async Task<UploadSession> UploadScanToOneDriveDocumentsForTenantBased(ExternalAccessToken office365Token, User user, string folderId, string fileNameWithCount, DriveItemUploadableProperties uploadProps)
        {
            UploadSession? uploadSession = null;
            try
            {
                GraphServiceClient graphClient = await GetGraphClient(office365Token);
                if (folderId == "")
                {
                    uploadSession = await graphClient.Users[user.Id].Drive.Root.ItemWithPath(fileNameWithCount)
                    .CreateUploadSession(uploadProps)
                    .Request()
                    .PostAsync();
                }
                else
                {
                    uploadSession = await graphClient.Users[user.Id].Drive.Items[folderId].ItemWithPath(fileNameWithCount)
                      .CreateUploadSession(uploadProps)
                      .Request()
                      .PostAsync();
                }
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Constants.Vendor.Runtime, "[ScanToO365Handler.UploadScanToOneDriveDocumentsForTenantBased] Exception occured " + ex.Message);
            }
            return uploadSession;
        }

        /// <summary>
        /// Creates a site drive upload session. Unlike the OneDrive methods, folderId is the last
        /// parameter and there is no Idtyp branch.
        /// </summary>
        public async Task<UploadSession?> GetSessionForScanToSharePointDocuments(ExternalAccessToken office365Token, Site site, string fileNameWithCount, DriveItemUploadableProperties uploadProps,  string folderId)
        {
            UploadSession? uploadSession = null;
            try
            {
                GraphServiceClient graphClient = await GetGraphClient(office365Token);
                if (folderId == "")
                {
                    uploadSession = await graphClient.Sites[site.Id].Drive.Root.ItemWithPath(fileNameWithCount)
                    .CreateUploadSession(uploadProps)
                    .Request()
                    .PostAsync();
                }
                else
                {
                    uploadSession = await graphClient.Sites[site.Id].Drive.Items[folderId].ItemWithPath(fileNameWithCount)
                      .CreateUploadSession(uploadProps)
                      .Request()
                      .PostAsync();
                }
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Constants.Vendor.Runtime, "[ScanToO365Handler.GetSessionForScanToSharePointDocuments] Exception occured " + ex.Message);
            }
            return uploadSession;
        }



        /// <summary>
        /// Stream-Based Upload to OneDrive, reading each file from temporary storage
        /// </summary>
        /// <param name="tempFilePaths">List of temporary file paths to upload</param>
        /// <param name="fileName">Document name</param>
        /// <param name="office365Token">O365 authentication token</param>
        /// <param name="emailId">User email address</param>
        /// <param name="folderId">Target folder ID in OneDrive</param>
        /// <param name="uploadProps">Upload properties/permissions</param>
        /// <param name="tempFileService">Temporary file storage used to open the streams</param>

        public async Task UploadOneDriveDocumentFromStreams(
            List<string> tempFilePaths,
            string fileName,
            ExternalAccessToken office365Token,
            string emailId,
            string folderId,
            DriveItemUploadableProperties uploadProps,
            ITemporaryFileStorageService tempFileService)
        {
            // Numbers the files in this call. It is incremented just before each file name is
            // built, so the first file gets 1.
            int fileNameCount = 0;
            // This client is shared by every LargeFileUploadTask in the loop. Session creation
            // asks GetGraphClient for a client again for each file.
            var graphClient = await this.GetGraphClient(office365Token);

            _logger.Runtime.LogVerbose(Constants.Vendor.Runtime,
                $"[ScanToO365Handler.UploadOneDriveDocumentFromStreams] " +
                $"Starting upload of {tempFilePaths.Count} files using AES-CTR seekable streams");

            // Files are sent one after another. Any exception is rethrown, so a failure ends the
            // loop, and files already sent stay in OneDrive.
            foreach (var tempFilePath in tempFilePaths)
            {
                // Declared outside the try block so the finally block can dispose whatever was
                // opened, even when a later step throws.
                Stream? aesCtrDecryptedStream = null;
                string? currentFilename = null;

                try
                {
                    _logger.Runtime.LogVerbose(Constants.Vendor.Runtime,
                        $"[ScanToO365Handler.UploadOneDriveDocumentFromStreams] " +
                        $"Uploading file {fileNameCount + 1} of {tempFilePaths.Count}: {tempFilePath}");

                    // ✅ Open decrypted stream from temporary storage
                    aesCtrDecryptedStream = await tempFileService.ReadFileAsync(tempFilePath);

                    // ✅ Generate filename with count suffix for multiple files
                    currentFilename = fileName;
                    // With two paths, the calls pass 1 and then 2. The log line above printed
                    // fileNameCount + 1 before this increment, so both show the same number.
                    currentFilename = ScanToCommonHelper.GetFileNameWithCount(currentFilename, ++fileNameCount);

                    // ✅ Create O365 upload session
                    var uploadSession = await GetSessionForUploadScanToOneDriveDocuments(
                        office365Token, emailId, folderId, currentFilename, uploadProps);

                    // ✅ Create large file upload task with the stream
                    var largeFileUploadTask = new Microsoft.Graph.LargeFileUploadTask<DriveItem>(
                        uploadSession,
                        aesCtrDecryptedStream,
                        maxSliceSize,  // 320KB chunks
                        graphClient);

                    // ✅ Progress tracking callback
                    IProgress<long> progress = new Progress<long>(prog =>
                    {
                        // Progress<T> posts callbacks to the captured synchronization context or
                        // the thread pool, so these log lines can arrive out of order or after
                        // UploadAsync returns.
                        _logger.Runtime.LogVerbose(Constants.Vendor.Runtime,
                            $"[{nameof(ScanToO365Handler)}] " +
                            $"Upload progress: {prog:N0} bytes");
                    });

                    // ✅ Upload with up to 3 tries
                    var uploadResult = await largeFileUploadTask.UploadAsync(progress, 3);

                    // ✅ Process upload result
                    if (uploadResult.UploadSucceeded)
                    {
                        // ItemResponse holds the created DriveItem only when UploadSucceeded is
                        // true, which is the only case where this branch reads it.
                        _logger.Runtime.LogVerbose(Constants.Vendor.Runtime,
                            $"[ScanToO365Handler.UploadOneDriveDocumentFromStreams] " +
                            $"Upload complete! Item ID: {uploadResult.ItemResponse.Id}");
                    }
                    else
                    {
                        _logger.Runtime.LogError(Constants.Vendor.Runtime,
                            $"[ScanToO365Handler.UploadOneDriveDocumentFromStreams] " +
                            $" Upload failed for file: {currentFilename}");

                        // As in the other upload methods, a result that did not succeed is turned
                        // into an exception here, so callers see the failure.
                        throw new InvalidOperationException(
                            $"Upload failed for {currentFilename}");
                    }
                }
                catch (OutOfMemoryException ex)
                {
                    // Only the message is logged here, without the exception object, and then the
                    // exception is rethrown.
                    _logger.Runtime.LogError(Constants.Vendor.Runtime,
                        $"[ScanToO365Handler.UploadOneDriveDocumentFromStreams] " +
                        $"OutOfMemoryException: {ex.Message}");
                    // A bare throw keeps the original stack trace for the caller.
                    throw;
                }
                catch (ServiceException ex)
                {
                    // ⚠️ Microsoft Graph API error
                    _logger.Runtime.LogError(Constants.Vendor.Runtime,
                        $"[ScanToO365Handler.UploadOneDriveDocumentFromStreams] " +
                        $"Microsoft Graph error: {ex.Message}", ex);
                    // The ServiceException is logged together with the exception object before
                    // being rethrown.
                    throw;
                }
                catch (Exception ex)
                {
                    // ⚠️ General upload error
                    _logger.Runtime.LogError(Constants.Vendor.Runtime,
                        $"[ScanToO365Handler.UploadOneDriveDocumentFromStreams] " +
                        $"Unexpected error: {ex.Message}", ex);
                    // The InvalidOperationException thrown for an unsuccessful result also lands
                    // in this handler. It is logged a second time as an unexpected error and then
                    // rethrown.
                    throw;
                }
                finally
                {
                    // ✅ Dispose stream
                    try
                    {
                        // Disposal errors are caught and only logged. A throw from the finally
                        // block would otherwise replace the exception already on its way to the
                        // caller.
                        aesCtrDecryptedStream?.Dispose();
                    }
                    catch (Exception ex)
                    {
                        _logger.Runtime.LogError(Constants.Vendor.Runtime,
                            $"[ScanToO365Handler.UploadOneDriveDocumentFromStreams] " +
                            $"Error disposing stream: {ex.Message}");
                    }
                }
            }

            // Reached only when every file in tempFilePaths has uploaded. An empty list skips the
            // loop and still logs that 0 files were uploaded.
            _logger.Runtime.LogVerbose(Constants.Vendor.Runtime,
                $"[ScanToO365Handler.UploadOneDriveDocumentFromStreams] " +
                $"All {tempFilePaths.Count} files uploaded successfully");
        }
        /// <summary>
        /// Logs a byte count using the current culture's number grouping. With an English culture,
        /// 1234567 prints as 1,234,567.
        /// </summary>
        private void GraphLargeFileUploadProgress_ProgressChanged(long bytesUploaded)
        {
            _logger.Runtime.LogVerbose(Constants.Vendor.Runtime, $"[{nameof(ScanToO365Handler)}] Upload progress: {bytesUploaded:N0} bytes");
        }

        /// <summary>
        /// Each list entry is a whole file encoded as Base64. It is decoded into one byte array and
        /// then uploaded to the site drive, one session per file.
        /// </summary>
        [Obsolete("LEGACY: This method loads entire files into memory as Base64. Migrate to UploadSharePointDocumentFromStreams. Will be removed after all callers migrate.")]
        public async Task UploadSharePointDocument(ExternalAccessToken office365Token, List<string> fileInputStreamList, string fileName, string folderId, DriveItemUploadableProperties uploadProps, Site site, AccessToken accessToken, Guid customerId, Guid assetId, string emailId)
        {
            int fileNameCount = 0;
            var graphClient = await this.GetGraphClient(office365Token);
            foreach (var inputFileStream in fileInputStreamList)
            {
                try
                {
                    // Invalid Base64 throws FormatException. That exception matches neither catch
                    // below, so it reaches the caller without an error log.
                    byte[] buffer = Convert.FromBase64String(inputFileStream);
                    MemoryStream fileStream = new MemoryStream(buffer);

                    // Numbering starts at 1 and rises per entry, matching the stream-based
                    // methods.
                    var fileNameWithCount = ScanToCommonHelper.GetFileNameWithCount(fileName, ++fileNameCount);

                    var uploadSession = await GetSessionForScanToSharePointDocuments(office365Token, site, fileNameWithCount, uploadProps, folderId);

                    var largeFileUploadTask = new LargeFileUploadTask<DriveItem>(
                       uploadSession,
                       fileStream,
                       maxSliceSize,
                       graphClient);

                    // Captured once, so every progress line reports against the full decoded
                    // length.
                    var totalLength = fileStream.Length;

                    IProgress<long> progress = new Progress<long>(prog =>
                    {
                        _logger.Runtime.LogVerbose(Constants.Vendor.Runtime, $"Uploaded {prog} bytes of {totalLength} bytes");
                    });

                    UploadResult<DriveItem> uploadResult = await largeFileUploadTask.UploadAsync(progress, 3);
                    _logger.Runtime.LogVerbose(Constants.Vendor.Runtime, uploadResult.UploadSucceeded ?
                        "Upload complete, item ID: " + uploadResult.ItemResponse.Id :
                        "Upload failed");
                    // This exception is not an OutOfMemoryException or a ServiceException, so it
                    // leaves the method without an error-level log. Only the verbose "Upload
                    // failed" line above records it.
                    if (!uploadResult.UploadSucceeded)
                    {
                        throw new InvalidOperationException($"Upload failed for {fileNameWithCount}");
                    }
                }
                catch (OutOfMemoryException ex)
                {
                    _logger.Runtime.LogError(Constants.Vendor.Runtime, "[ScanToO365Handler.UploadSharePointDocument] OutOfMemoryException: " + ex.Message);
                    throw;
                }
                catch (ServiceException ex)
                {
                    // Graph errors are logged and rethrown, so the remaining files are not
                    // attempted. A failed upload result also ends the call with an exception.
                    _logger.Runtime.LogError(Constants.Vendor.Runtime, "[ScanToO365Handler.UploadSharePointDocument] Error uploading: " + ex.ToString());
                    throw;
                }
            }
        }

        /// <summary>
        /// Uploads each temporary file to the site drive through its own session, reading it as a
        /// stream instead of decoding Base64.
        /// </summary>
        public async Task UploadSharePointDocumentFromStreams(ExternalAccessToken office365Token, List<string> tempFilePaths, string fileName, string folderId, 
            DriveItemUploadableProperties uploadProps, Site site, 
            ITemporaryFileStorageService tempFileService )
        {
            int fileNameCount = 0;

            var graphClient = await this.GetGraphClient(office365Token);
            
            // Sequential loop. The first exception is rethrown and stops the remaining files.
            foreach (var tempFilePath in tempFilePaths)
            {
                try
                {
                    // Logs fileNameCount + 1 because the counter is only incremented when the name
                    // is built inside the using block.
                    _logger.Runtime.LogVerbose(Constants.Vendor.Runtime,
                        $"[{nameof(ScanToO365Handler)}.{nameof(UploadSharePointDocumentFromStreams)}] " +
                        $"Starting stream-based upload for file {fileNameCount + 1} of {tempFilePaths.Count}");

                    // ✅ Stream-based read from temporary storage
                    using (var decryptedStream = await tempFileService.ReadFileAsync(tempFilePath))
                    {
                        // ✅ Create filename with count suffix
                        var fileNameWithCount = ScanToCommonHelper.GetFileNameWithCount(fileName, ++fileNameCount);

                      
                        // ✅ Create Microsoft Graph session
                        var uploadSession = await GetSessionForScanToSharePointDocuments(
                            office365Token, site, fileNameWithCount, uploadProps, folderId);

                        // ✅ Large file upload task
                        var largeFileUploadTask = new LargeFileUploadTask<DriveItem>(
                            uploadSession,
                            decryptedStream,
                            maxSliceSize,
                            graphClient);

                        // ✅ Progress tracking
                        IProgress<long> progress = new Progress<long>(prog =>
                        {
                            _logger.Runtime.LogVerbose(Constants.Vendor.Runtime,
                                $"Uploaded {prog} bytes");
                        });

                        // ✅ Upload with retry logic
                        var uploadResult = await largeFileUploadTask.UploadAsync(
                            progress,
                            3);

                        // A result that did not succeed is turned into an exception here, as in
                        // the OneDrive stream path. Exceptions are rethrown and stop the
                        // remaining files.
                        _logger.Runtime.LogVerbose(Constants.Vendor.Runtime,
                            uploadResult.UploadSucceeded
                                ? $"Upload complete, item ID: {uploadResult.ItemResponse.Id}"
                                : "Upload failed");
                        // The using block disposes the stream before this exception reaches the
                        // handlers below.
                        if (!uploadResult.UploadSucceeded)
                        {
                            throw new InvalidOperationException(
                                $"Upload failed for {fileNameWithCount}");
                        }
                    }
                }
                catch (OutOfMemoryException ex)
                {
                    // Logs only the message, then rethrows.
                    _logger.Runtime.LogError(Constants.Vendor.Runtime,
                        $"[{nameof(ScanToO365Handler)}.{nameof(UploadSharePointDocumentFromStreams)}] " +
                        $"OutOfMemoryException: {ex.Message}");
                    throw;
                }
                catch (ServiceException ex)
                {
                    _logger.Runtime.LogError(Constants.Vendor.Runtime,
                        $"[{nameof(ScanToO365Handler)}.{nameof(UploadSharePointDocumentFromStreams)}] " +
                        $"Error uploading: {ex}");
                    throw;
                }
                catch (Exception ex)
                {
                    _logger.Runtime.LogError(Constants.Vendor.Runtime,
                        $"[{nameof(ScanToO365Handler)}.{nameof(UploadSharePointDocumentFromStreams)}] " +
                        $"Unexpected error: {ex}");
                    // Also catches the InvalidOperationException for an unsuccessful result, logs
                    // it in full and rethrows it with its original stack.
                    throw;
                }
            }
        }

        /// <summary>
        /// Calls the factory on every invocation, with no caching at this level. It wraps the
        /// client in an already completed task, so awaiting it finishes synchronously.
        /// </summary>
        public Task<GraphServiceClient> GetGraphClient(ExternalAccessToken office365Token)
        {
            // Overwrites the field each time, so concurrent calls with different tokens leave it
            // holding whichever client was built last.
            _graphClient = _graphClientFactory(office365Token);
            return Task.FromResult(_graphClient);
        }

        /// <summary>
        /// Each entry is a whole file in Base64, decoded fully into memory before being uploaded to
        /// OneDrive through one session per file.
        /// </summary>
        [Obsolete("LEGACY: This method loads entire files into memory as Base64. Migrate to UploadOneDriveDocumentFromStreams. Will be removed after all callers migrate.")]
        public async Task UploadOneDriveDocument(List<string> fileInputStreamList,
            string fileName,
            ExternalAccessToken office365Token,
            string emailId,
            string folderId,
            DriveItemUploadableProperties uploadProps,
            AccessToken accessToken,
            Guid customerId,
            Guid assetId)
        {
            int fileNameCount = 0;
            var graphClient = await this.GetGraphClient(office365Token);
            foreach (var inputFileStream in fileInputStreamList)
            {
                try
                {
                    // A FormatException from bad input is not caught by either handler below and
                    // reaches the caller unlogged.
                    byte[] buffer = Convert.FromBase64String(inputFileStream);
                    MemoryStream fileStream = new MemoryStream(buffer);

                    var fileNameWithCount = ScanToCommonHelper.GetFileNameWithCount(fileName, ++fileNameCount);

                    // For tenant tokens, this repeats the email lookup for every file in the list.
                    var uploadSession = await GetSessionForUploadScanToOneDriveDocuments(office365Token, emailId, folderId, fileNameWithCount, uploadProps);

                    var largeFileUploadTask = new LargeFileUploadTask<DriveItem>(
                       uploadSession,
                       fileStream,
                       maxSliceSize,
                       graphClient);

                    var totalLength = fileStream.Length;

                    IProgress<long> progress = new Progress<long>(prog =>
                    {
                        _logger.Runtime.LogVerbose(Constants.Vendor.Runtime, $"Uploaded {prog} bytes of {totalLength} bytes");
                    });

                    UploadResult<DriveItem> uploadResult = await largeFileUploadTask.UploadAsync(progress, 3);
                    _logger.Runtime.LogVerbose(Constants.Vendor.Runtime, uploadResult.UploadSucceeded ?
                        "Upload complete, item ID: " + uploadResult.ItemResponse.Id :
                        "Upload failed");
                    // This exception bypasses both catch clauses, since it is neither an
                    // OutOfMemoryException nor a ServiceException, and reaches the caller without
                    // an error-level log.
                    if (!uploadResult.UploadSucceeded)
                    {
                        throw new InvalidOperationException($"Upload failed for {fileNameWithCount}");
                    }
                }
                catch (OutOfMemoryException ex)
                {
                    _logger.Runtime.LogError(Constants.Vendor.Runtime, "[ScanToO365Handler.UploadOneDriveDocument] OutOfMemoryException: " + ex.Message);
                    throw;
                }
                catch (ServiceException ex)
                {
                    // Graph errors are logged and rethrown, so the remaining files are not
                    // attempted and the error reaches the caller.
                    _logger.Runtime.LogError(Constants.Vendor.Runtime, "[ScanToO365Handler.UploadOneDriveDocument] Error uploading: " + ex.ToString());
                    throw;
                }
            }
        }
    }


}
