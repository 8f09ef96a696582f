/*
 * Serves the device's HTTP API for browsing SharePoint: listing or searching sites, listing or
 * searching the elements of a site folder, and creating a folder. Each handler reads the asset and
 * customer ids from the request headers, opens a customer context, loads the session for that
 * asset and exchanges the user's access token for an Office 365 token for the "sharepoint"
 * resource. It then resolves the provider email from the user's credentials and calls the
 * scan-to-OneDrive handler. The Graph results are mapped to StorageItem lists returned as JSON.
 * Failures are logged and turned into bare status responses by HandleError.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Autofac;
using Microsoft.Graph;
using Nancy;
using Nancy.ModelBinding;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Evritro.Exceptions;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Service.Commons.Office365.Interfaces;
using Mps.Client.Mfp.Service.Commons.ScanToOneDrive.Interfaces;
using Mps.Client.Mfp.WebHost.Exceptions;
using Mps.Client.Mfp.WebHost.Interfaces;
using Mps.Client.Mfp.WebHost.Model.Scan;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Interfaces;
using ElteLix.Mps.Client.Mfp.Types;
using Nancy.Helpers;

namespace Mps.Client.Mfp.WebHost.Modules
{
    class SharePointModule : NancyModule
    {
        /// <summary>
        /// Resource type passed to the token service on every token exchange in this module.
        /// </summary>
        private const string SharePointResourceRype = "sharepoint";
        private readonly ILogProvider _logger;
        private readonly HttpClientHandler _httpClientHandler;
        private readonly ISppAuthenticationService _authenticationService;
        private readonly INancyHeaderResolver _nancyHeaderResolver;
        private readonly ICustomerContextHelper _customerContextHelper;
        private readonly ISessionService _sessionService;
        private readonly ISppSettingsService _sppSettingsService;

        private readonly IScanToOneDriveHandler _scanToOneDriveHandler;
        private readonly IOffice365TokenService _office365TokenService;

        /// <summary>
        /// Stores the injected services and registers the routes; each route is registered with the
        /// async flag so its handler returns a Task.
        /// </summary>
        public SharePointModule(ILogProvider logger, ISppAuthenticationService authenticationService, INancyHeaderResolver nancyHeaderResolver, ICustomerContextHelper customerContextHelper, ISessionService sessionService, HttpClientHandler httpClientHandler, ISppSettingsService sppSettingsService, IScanToOneDriveHandler scanToOneDriveHandler, IOffice365TokenService office365TokenService)
        {
            _logger = logger;
            _authenticationService = authenticationService;
            _nancyHeaderResolver = nancyHeaderResolver;
            _customerContextHelper = customerContextHelper;
            _sessionService = sessionService;
            _sppSettingsService = sppSettingsService;
            _httpClientHandler = httpClientHandler;

            _scanToOneDriveHandler = scanToOneDriveHandler;
            _office365TokenService = office365TokenService;

            Get["api/sharepoint/sites", true] = async (parameters, ct) =>
            {
                return await GetSharePointSites();
            };
            Get["api/sharepoint/sites/search", true] = async (parameters, ct) =>
            {
                var searchQuery = Request.Query.searchQuery;
                return await GetSharePointSites(searchQuery);

            };
            // An empty folderId is passed through unchanged to the handler, which receives it as
            // the folder to list.
            Get["api/sharepoint/site/{siteId}/folder/get-elements", true] = async (parameters, ct) =>
            {
                var siteId = parameters.siteId;
                return await GetSharePointSiteFolderElements(siteId, "");
            };
            Get["api/sharepoint/site/{siteId}/folder/get-elements/{folderId}", true] = async (parameters, ct) =>
            {
                var siteId = parameters.siteId;
                var folderId = parameters.folderId;
                return await GetSharePointSiteFolderElements(siteId, folderId);
            };
            // folderId and searchQuery come from the query string here, not from the path.
            Get["api/sharepoint/site/{siteId}/folder/get-elements/search", true] = async (parameters, ct) =>
            {
                var siteId = parameters.siteId;
                var folderId = Request.Query.folderId;
                var searchQuery = Request.Query.searchQuery;
                return await GetSharePointSiteFolderElements(siteId, folderId, searchQuery);
            };
            Post["api/sharepoint/site/{siteId}/folder/create-folder/", true] = async (parameters, ct) =>
            {
                // The body is bound to Office365NewFolderRequest, and the target site is taken
                // from its SharePointSiteId; the {siteId} route segment is not read.
                var newFolderRequest = this.Bind<Office365NewFolderRequest>();
                return await CreateSharePointFolder(newFolderRequest);
            };

        }

        /// <summary>
        /// With the default empty searchText every site is listed; otherwise the text is
        /// URL-decoded and a site search is run instead. Each Site becomes a StorageItem marked as
        /// a folder of type SharePointSite with size 0.
        /// </summary>
        public async Task<Response> GetSharePointSites(string searchText = "")
        {
            // Prefix for the log messages written in the catch blocks below.
            string methodName = "[OneDriveModule.GetSharePointSites]";
            try
            {

                Guid assetId = _nancyHeaderResolver.GetAssetIdFromRequest(Request);
                Guid customerId = _nancyHeaderResolver.GetCustomerIdFromRequest(Request);

                // The customer context stays open across all awaited calls below and is disposed
                // when the block ends, including on exceptions.
                using (_customerContextHelper.BeginCustomerContext(customerId))
                {
                    var session = await _sessionService.GetSessionAsync(assetId);
                    // The Office 365 token and the credentials are both derived from the same
                    // session user access token.
                    var office365Token = await GetOffice365Token(session, SharePointResourceRype);

                    var credentials = await _authenticationService.GetCredentialsFromAccessTokenAsync(session.User.AccessToken, session.Device.AssetId);

                    string providerEmail = credentials.EmailAddress;
                    // When no email address is set, the username is used only if it contains "@";
                    // otherwise providerEmail stays empty or null and is passed on as is. A null
                    // Username makes Contains throw, which ends in the general catch with a 500 or
                    // 503.
                    if (providerEmail == "" || providerEmail == null)
                    {
                        if (credentials.Username.Contains("@")) providerEmail = credentials.Username;
                    }

                    //search
                    IEnumerable<Site> oneDriveItems;
                    if (searchText != "")
                    {
                        // Decoding turns escape sequences into characters, e.g. "team%20docs"
                        // becomes "team docs".
                        var decodedSearchText = HttpUtility.UrlDecode(searchText);
                        oneDriveItems = await _scanToOneDriveHandler.SearchSharePointSites(office365Token, providerEmail, decodedSearchText);
                    }
                    else //get all driver items
                    {
                        oneDriveItems = await _scanToOneDriveHandler.GetSharePointSites(office365Token, providerEmail);
                    }

                    IList<Mps.Client.Mfp.WebHost.Model.Scan.StorageItem> items = oneDriveItems.Select(childItem => new Mps.Client.Mfp.WebHost.Model.Scan.StorageItem
                    {
                        Id = childItem.Id,
                        Name = childItem.DisplayName,
                        Size = 0,
                        IsFolder = true,
                        ItemType = Office365StorageItemTypes.SharePointSite
                    }).ToList();

                    return Response.AsJson(items);
                }
            }
            catch (CustomerNotAttachedToOfficeException ex)
            {
                // Returns 412, or 503 when the exception message looks like a network failure (see
                // HandleError).
                _logger.Runtime.LogError(Vendor.PSPS, ex, methodName + " Error occured because email is not associated with office365.");
                return HandleError(HttpStatusCode.PreconditionFailed, ex);
            }
            catch (Evritro.Exceptions.EvritroException ep)
            {
                _logger.Runtime.LogError(Vendor.PSPS, ep, methodName + " Error occured while exchanging token for accessing external provider.");
                // Unlike the other error paths, this one returns a JSON body with the error code
                // and status code taken from the exception.
                var error = new { ErrorCode = ep.Error.ErrorCode, StatusCode = ep.Error.HttpStatusCode };

                // HandleError is called only for its status code, which is the exception's HTTP
                // status unless the message looks network-related, in which case it is 503.
                var response = HandleError((HttpStatusCode)ep.Error.HttpStatusCode.Value, ep);
                return Response.AsJson(error, response.StatusCode);

            }

            catch (Exception ex)
            {
                // Any other failure, including a missing header or session, gives 500 or 503.
                _logger.Runtime.LogError(Vendor.PSPS, ex, methodName + " Error occured while getting sharepoint sites.");
                return HandleError(HttpStatusCode.InternalServerError, ex);
            }
        }

        /// <summary>
        /// Same session, token and email steps as GetSharePointSites; an empty searchText lists the
        /// folder, a non-empty one is decoded and searched within siteId and folderId.
        /// </summary>
        public async Task<Response> GetSharePointSiteFolderElements(string siteId, string folderId = "", string searchText = "")
        {
            string methodName = "[OneDriveModule.GetSharePointSiteFolderElements]";
            try
            {

                Guid assetId = _nancyHeaderResolver.GetAssetIdFromRequest(Request);
                Guid customerId = _nancyHeaderResolver.GetCustomerIdFromRequest(Request);

                using (_customerContextHelper.BeginCustomerContext(customerId))
                {
                    var session = await _sessionService.GetSessionAsync(assetId);
                    var office365Token = await GetOffice365Token(session, SharePointResourceRype);

                    var credentials = await _authenticationService.GetCredentialsFromAccessTokenAsync(session.User.AccessToken, session.Device.AssetId);

                    string providerEmail = credentials.EmailAddress;
                    if (providerEmail == "" || providerEmail == null)
                    {
                        if (credentials.Username.Contains("@")) providerEmail = credentials.Username;
                    }

                    //search
                    IDriveItemChildrenCollectionPage oneDriveItems;
                    if (searchText != "")
                    {
                        var decodedSearchText = HttpUtility.UrlDecode(searchText);
                        oneDriveItems = await _scanToOneDriveHandler.SearchSharePointSiteFolderElements(office365Token, providerEmail, siteId, folderId, decodedSearchText);
                    }
                    else //get all driver items
                    {
                        oneDriveItems = await _scanToOneDriveHandler.GetSharePointSiteFolderElements(office365Token, providerEmail, siteId, folderId);
                    }

                    // Only the items held in the returned collection page are mapped; no next-page
                    // request is made. IsFolder follows the Graph Folder facet, and Size is always
                    // 0.
                    IList<Mps.Client.Mfp.WebHost.Model.Scan.StorageItem> items = oneDriveItems.Select(childItem => new Mps.Client.Mfp.WebHost.Model.Scan.StorageItem
                    {
                        Id = childItem.Id,
                        Name = childItem.Name,
                        Size = 0,
                        IsFolder = childItem.Folder != null,
                        ItemType = getOneDriveItemType(childItem)
                    }).ToList();

                    return Response.AsJson(items);
                }
            }
            catch (CustomerNotAttachedToOfficeException ex)
            {
                _logger.Runtime.LogError(Vendor.PSPS, ex, methodName + " Error occured because email is not associated with office365.");
                return HandleError(HttpStatusCode.PreconditionFailed, ex);
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.PSPS, ex, methodName + " Error occured while getting sharepoint folder elements.");
                return HandleError(HttpStatusCode.InternalServerError, ex);
            }
        }

        /// <summary>
        /// Creates a folder named by the request under its FolderId in its SharePointSiteId site
        /// and returns the created item as a StorageItem.
        /// </summary>
        private async Task<Response> CreateSharePointFolder(Office365NewFolderRequest newFolderRequest)
        {
            string methodName = "[OneDriveModule.CreateSharePointFolder]";
            try
            {
                Guid assetId = _nancyHeaderResolver.GetAssetIdFromRequest(Request);
                Guid customerId = _nancyHeaderResolver.GetCustomerIdFromRequest(Request);

                using (_customerContextHelper.BeginCustomerContext(customerId))
                {
                    var session = await _sessionService.GetSessionAsync(assetId);
                    var office365Token = await GetOffice365Token(session, SharePointResourceRype);

                    var credentials = await _authenticationService.GetCredentialsFromAccessTokenAsync(session.User.AccessToken, session.Device.AssetId);

                    string providerEmail = credentials.EmailAddress;
                    if (providerEmail == "" || providerEmail == null)
                    {
                        if (credentials.Username.Contains("@")) providerEmail = credentials.Username;
                    }

                    DriveItem item = await _scanToOneDriveHandler.CreateSharePointNewFolder(office365Token, providerEmail, newFolderRequest.SharePointSiteId, newFolderRequest.FolderId, newFolderRequest.FolderName);

                    // Unlike the listings, Size comes from the created Graph item, and ItemType is
                    // left unset.
                    StorageItem folderItem = new StorageItem { Id = item.Id, Name = item.Name, Size = item.Size, IsFolder = item.Folder != null };

                    return Response.AsJson(folderItem);
                }
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.PSPS, ex, methodName + " Error occured while creating new folder.");
                return HandleError(HttpStatusCode.InternalServerError, ex);
            }

        }

        /// <summary>
        /// Exchanges the session user's access token for an external token scoped to the given
        /// resource type.
        /// </summary>
        private async Task<Evritro.Mps.SecurePullPrint.iMFP.ExternalAccessToken> GetOffice365Token(ISession session, string resourceType)
        {
            return await _office365TokenService.GetOffice365TokenAsync(session.User.AccessToken, resourceType);
        }

        /// <summary>
        /// The Folder facet is checked before File, so an item carrying both counts as a directory;
        /// an item with neither is Unknown. The OneDrive types are returned for SharePoint items
        /// too.
        /// </summary>
        private Office365StorageItemTypes getOneDriveItemType(DriveItem driveItem)
        {
            if (driveItem.Folder != null)
            {
                return Office365StorageItemTypes.OneDriveDirectory;
            }
            else if (driveItem.File != null)
            {
                return Office365StorageItemTypes.OneDriveFile;
            }
            else
            {
                return Office365StorageItemTypes.Unknown;
            }
        }

        /// <summary>
        /// Builds a response with only a status code; the message is used only to decide on 503 and
        /// is never written to the body.
        /// </summary>
        private Response HandleError(HttpStatusCode statusCode, Exception e)
        {
            string errMessage = e.Message;
            if (!string.IsNullOrEmpty(errMessage))
            {
                // Matching is case-insensitive, e.g. "Error connecting to server" matches "error
                // connecting to".
                var eCheck = errMessage.ToLower();
                if (eCheck.Contains("error connecting to") 
                    || eCheck.Contains("did not properly respond")
                    || eCheck.Contains("failed to respond"))
                {
                    errMessage = "errorNetwork";
                }
            }
            else if (e.InnerException != null && e.InnerException.Message.ToLower().Contains("unable to connect"))
            {
                errMessage = "errorNetwork";
            }

            // Any message mapped to the network marker replaces the caller's status code with 503.
            if (errMessage == "errorNetwork") { statusCode = HttpStatusCode.ServiceUnavailable; }

            return new Response
            {
                StatusCode = statusCode
            };
        }
    }
}
