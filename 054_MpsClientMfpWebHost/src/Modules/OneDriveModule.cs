/*
 * Serves a device's requests to browse, page through, search and create folders in the user's
 * OneDrive through Nancy routes. Each handler reads the asset and customer ids from request
 * headers and opens a customer context for that customer. Inside it, the handler loads the device
 * session, exchanges the session's user access token for an external token, and resolves the
 * user's email address. It then calls the scan-to-OneDrive handler and maps the returned drive
 * items to id/name/folder items. Errors are logged and turned into JSON responses by HandleError,
 * which maps network-like failures to 503.
 */
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Service.Commons.Office365.Interfaces;
using Mps.Client.Mfp.Service.Commons.ScanToOneDrive.Interfaces;
using Mps.Client.Mfp.Web.Commons.Interfaces;
using Mps.Client.Mfp.WebHost.Exceptions;
using Mps.Client.Mfp.WebHost.Interfaces;
using Mps.Client.Mfp.WebHost.Model.Scan;
using Nancy;
using Nancy.Helpers;
using Nancy.ModelBinding;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Evritro.Core.CustomerContext.Interfaces;
using Evritro.Exceptions;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using System;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;

namespace Mps.Client.Mfp.WebHost.Modules
{
    internal class OneDriveModule : NancyModule
    {
        /// <summary>
        /// Resource type sent to the token service when asking for an external access token, so the
        /// token obtained is for OneDrive.
        /// </summary>
        private const string OneDriveResourceType = "onedrive";
        /// <summary>
        /// Limit passed to the handler with each plain listing request; search requests do not use
        /// it.
        /// </summary>
        private const int JobRequestLimit = 100;

        private readonly ILogProvider _logger;
        private readonly System.Net.Http.HttpClientHandler _httpClientHandler;
        private readonly ISppAuthenticationService _authenticationService;
        private readonly INancyHeaderResolver _nancyHeaderResolver;
        private readonly ICustomerContextHelper _customerContextHelper;
        private readonly ISessionService _sessionService;
        private readonly ISppSettingsService _sppSettingsService;
        private readonly IScanToOneDriveHandler _scanToOneDriveHandler;
        private readonly IOffice365TokenService _office365TokenService;

        public OneDriveModule(ILogProvider logger,
                                  ISppAuthenticationService authenticationService,
                                  INancyHeaderResolver nancyHeaderResolver,
                                  ICustomerContextHelper customerContextHelper,
                                  ISessionService sessionService,
                                  HttpClientHandler httpClientHandler,
                                  ISppSettingsService sppSettingsService,
                                  IScanToOneDriveHandler scanToOneDriveHandler,
                                  IOffice365TokenService office365TokenService)
        {
            _logger = logger;
            _httpClientHandler = httpClientHandler;
            _authenticationService = authenticationService;
            _nancyHeaderResolver = nancyHeaderResolver;
            _customerContextHelper = customerContextHelper;
            _sessionService = sessionService;
            _sppSettingsService = sppSettingsService;
            _scanToOneDriveHandler = scanToOneDriveHandler;
            _office365TokenService = office365TokenService;

            // First-page listing: an empty folderId falls back to the method's default folder
            // argument, otherwise the given folder is listed.
            Get[$"api/one-drive/folder/get-elements", runAsync: true] = async (parameters, ct) =>
            {
                if (Request.Query.folderId == string.Empty)
                {
                    return await GetFolderElements();
                }
                else
                {
                    return await GetFolderElements("", Request.Query.folderId);
                }
            };

            // Follow-up page: the nextPageQuery value is the text this module returned earlier as
            // nextPageRequestQueryParameters, sent back unchanged by the client.
            Get[$"api/one-drive/folder/get-elements/next-page", runAsync: true] = async (parameters, ct) =>
            {
                if (Request.Query.folderId == string.Empty)
                {
                    return await GetFolderElements(Request.Query.nextPageQuery);
                }
                else
                {
                    return await GetFolderElements(Request.Query.nextPageQuery, Request.Query.folderId);
                }
            };

            // Search: the searchQuery value is URL-decoded later in GetFolderElements, and a
            // non-empty search wins over any paging argument.
            Get[$"api/one-drive/folder/get-elements/search", runAsync: true] = async (parameters, ct) =>
            {
                if (Request.Query.folderId == string.Empty)
                {
                    return await GetFolderElements("", "", Request.Query.searchQuery);
                }
                else
                {
                    return await GetFolderElements("", Request.Query.folderId, Request.Query.searchQuery);
                }
            };

            Post[$"api/one-drive/folder/create-folder/", runAsync: true] = async (parameters, ct) =>
            {
                // The request body is bound into the folder id and folder name for the new folder.
                return await CreateFolder(this.Bind<Office365NewFolderRequest>());
            };
        }

        /// <summary>
        /// Creates a folder under the given parent and returns it as a single StorageItem JSON
        /// object, or an empty JSON body with the status chosen by HandleError.
        /// </summary>
        private async System.Threading.Tasks.Task<Response> CreateFolder(Office365NewFolderRequest newFolderRequest)
        {
            string methodName = "[OneDriveModule.CreateFolder]";

            try
            {
                Guid assetId = _nancyHeaderResolver.GetAssetIdFromRequest(this.Request);
                Guid customerId = _nancyHeaderResolver.GetCustomerIdFromRequest(this.Request);

                // The customer context stays open until the response is built, so the session,
                // token, credential and folder calls all run for the customer named in the header.
                using (_customerContextHelper.BeginCustomerContext(customerId))
                {
                    var session = await _sessionService.GetSessionAsync(assetId);

                    var office365Token = await GetOffice365Token(session, OneDriveResourceType);

                    // The credentials come from the session's user access token and the device's
                    // asset id. Their email address names the OneDrive account to act on.
                    var credentials = await _authenticationService.GetCredentialsFromAccessTokenAsync(session.User.AccessToken, session.Device.AssetId);
                    string emailAddress = credentials.EmailAddress;

                    if (emailAddress == "" || emailAddress == null)
                    {
                        const string emailPattern =
                                @"\A(?:[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@" +
                                @"(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?)\Z";

                        bool isEmailMatch = Regex.IsMatch(credentials.Username, emailPattern, RegexOptions.IgnoreCase);

                        if (isEmailMatch)
                        {
                            emailAddress = credentials.Username;
                        }
                    }

                    var directory = await _scanToOneDriveHandler.CreateNewFolder(office365Token, emailAddress,
                        newFolderRequest.FolderId, newFolderRequest.FolderName);

                    // IsFolder is true when the returned item carries folder facet data.
                    var directoryFolder = new StorageItem()
                    {
                        Id = directory.Id,
                        Name = directory.Name,
                        IsFolder = directory.Folder != null
                    };
                    return Response.AsJson(directoryFolder);
                }
            }
            catch (Exception e)
            {
                // Any failure here, whatever its type, is logged and answered with 500, or with
                // 503 when HandleError recognises a network problem.
                _logger.Runtime.LogError(ElteLix.Mps.Client.Mfp.Constants.Vendor.Unspecified, e, methodName + " Error occured while creating new folder.");
                var errorResponse = this.HandleError(HttpStatusCode.InternalServerError, e);
                return this.Response.AsJson(string.Empty, errorResponse.StatusCode);
            }
        }

        /// <summary>
        /// Lists or searches the children of a folder and returns the items together with a paging
        /// token. With all arguments left empty, it lists the default folder's first page.
        /// </summary>
        public async System.Threading.Tasks.Task<Response> GetFolderElements(string nextPageRequest = "", string folderId = "", string searchText = "")
        {
            string methodName = "[OneDriveModule.GetFolderElements]";

            try
            {
                Guid assetId = _nancyHeaderResolver.GetAssetIdFromRequest(this.Request);
                Guid customerId = _nancyHeaderResolver.GetCustomerIdFromRequest(this.Request);

                using (_customerContextHelper.BeginCustomerContext(customerId))
                {
                    var session = await _sessionService.GetSessionAsync(assetId);

                    var office365Token = await GetOffice365Token(session, OneDriveResourceType);

                    var credentials = await _authenticationService.GetCredentialsFromAccessTokenAsync(session.User.AccessToken, session.Device.AssetId);

                    string emailAddress = credentials.EmailAddress;

                    if (emailAddress == "" || emailAddress == null)
                    {
                        const string emailPattern =
                            @"\A(?:[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@" +
                            @"(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?)\Z";

                        bool isEmailMatch = Regex.IsMatch(credentials.Username, emailPattern, RegexOptions.IgnoreCase);

                        if (isEmailMatch)
                        {
                            emailAddress = credentials.Username;
                        }
                    }

                    Microsoft.Graph.IDriveItemChildrenCollectionPage folderElements;

                    // A non-empty search text selects the search call, so nextPageRequest is
                    // ignored in that case.
                    if (searchText != "")
                    {
                        var search = HttpUtility.UrlDecode(searchText);
                        folderElements = await
                            _scanToOneDriveHandler.SearchFolderElements(
                                office365Token,
                                emailAddress,
                                folderId,
                                search);
                    }
                    else
                    {
                        folderElements = await
                            _scanToOneDriveHandler.GetFolderElements(
                                office365Token,
                                emailAddress,
                                JobRequestLimit,
                                nextPageRequest,
                                folderId);
                    }

                    // The item list is serialized here with camel-case property names into a JSON
                    // string. That string is then embedded as folderItems in the outer object,
                    // which AsJson serializes again, so clients receive JSON text inside JSON.
                    var body = JsonConvert.SerializeObject(
                        folderElements.Select(childItem => new StorageItem()
                        {
                            Id = childItem.Id,
                            Name = childItem.Name,
                            IsFolder = childItem.Folder != null,
                        }).ToList(),

                        Formatting.Indented,
                        new JsonSerializerSettings
                        {
                            ContractResolver = new CamelCasePropertyNamesContractResolver()
                        });

                    OneDriveFolderInformationItem folderInformation;

                    // When the provider reports another page, its query options are serialized to
                    // JSON. The client echoes that string back through the next-page route.
                    if (folderElements.NextPageRequest != null)
                    {
                        var requestQueryOptions = folderElements.NextPageRequest.QueryOptions;
                        string nextPageQueryString = JsonConvert.SerializeObject(folderElements.NextPageRequest.QueryOptions);

                        folderInformation = new OneDriveFolderInformationItem()
                        {
                            folderItems = body,
                            nextPageRequestQueryParameters = nextPageQueryString,
                        };
                    }
                    else
                    {
                        //We need to pass along null to correctly set nextLink to null
                        string nextPageRequestJsonData = JsonConvert.SerializeObject(folderElements.NextPageRequest);
                        // With no next page, nextPageRequestQueryParameters holds the literal JSON
                        // text "null".
                        folderInformation = new OneDriveFolderInformationItem()
                        {
                            folderItems = body,
                            nextPageRequestQueryParameters = nextPageRequestJsonData,
                        };
                    }

                    return Response.AsJson(folderInformation, HttpStatusCode.OK);
                }
            }
            catch (CustomerNotAttachedToOfficeException cnao)
            {
                // Checked before the broader handlers below, so a user whose email has no Office
                // 365 association gets 412 rather than 500.
                _logger.Runtime.LogError(ElteLix.Mps.Client.Mfp.Constants.Vendor.Unspecified, cnao,
                    methodName +
                    " Error occured because email is not associated with office365.");
                var errorResponse = this.HandleError(HttpStatusCode.PreconditionFailed, cnao);
                return this.Response.AsJson(string.Empty, errorResponse.StatusCode);
            }
            catch (EvritroException e)
            {
                _logger.Runtime.LogError(ElteLix.Mps.Client.Mfp.Constants.Vendor.Unspecified, e, methodName + " Error occured while exchanging token for accessing external provider.");
                // The body carries the error's code and HTTP status value so the client can
                // distinguish provider errors. The response uses that same status, unless
                // HandleError replaces it with 503 for a network failure.
                var errorObject = new { errorCode = e.Error.ErrorCode, errorCodeValue = e.Error.HttpStatusCode };
                var errorResponse = this.HandleError((HttpStatusCode)e.Error.HttpStatusCode.Value, e);
                return this.Response.AsJson(errorObject, errorResponse.StatusCode);
            }
            catch (Exception e)
            {
                // Fallback for any other failure: 500, or 503 for recognised network messages.
                _logger.Runtime.LogError(ElteLix.Mps.Client.Mfp.Constants.Vendor.Unspecified, e, methodName + " Error occured while getting folder elements.");
                var errorResponse = this.HandleError(HttpStatusCode.InternalServerError, e);
                return this.Response.AsJson(string.Empty, errorResponse.StatusCode);
            }
        }

        /// <summary>
        /// Exchanges the session user's access token for an external token scoped to the given
        /// resource type.
        /// </summary>
        private async System.Threading.Tasks.Task<Evritro.Mps.SecurePullPrint.iMFP.ExternalAccessToken> GetOffice365Token(ISession session, string resourceType)
        {
            return await _office365TokenService.GetOffice365TokenAsync(session.User.AccessToken, resourceType);
        }

        /// <summary>
        /// Folder data is checked before file data, so an item carrying both is reported as a
        /// directory. An item with neither is Unknown.
        /// </summary>
        private Office365StorageItemTypes getOneDriveItemType(Microsoft.Graph.DriveItem driveItem)
        {
            if (driveItem.Folder != null)
            {
                return Office365StorageItemTypes.OneDriveDirectory;
            }
            else if (driveItem.File != null)
            {
                return Office365StorageItemTypes.OneDriveFile;
            }
            return Office365StorageItemTypes.Unknown;
        }

        /// <summary>
        /// Only the status code of the returned Response is used by callers, which build their own
        /// JSON bodies with it.
        /// </summary>
        private Response HandleError(HttpStatusCode statusCode, Exception e)
        {
            string exceptionMessage = e.Message;

            if (!string.IsNullOrEmpty(exceptionMessage))
            {
                // Matching is case-insensitive. For example, "Error connecting to host" is
                // lowercased, contains "error connecting to", and so becomes "errorNetwork".
                var messageLower = exceptionMessage.ToLower();
                if (messageLower.Contains("error connecting to") || messageLower.Contains("did not properly respond") || messageLower.Contains("failed to respond"))
                {
                    exceptionMessage = "errorNetwork";
                }
            }
            else if (e.InnerException != null && e.InnerException.Message.ToLower().Contains("unable to connect"))
            {
                exceptionMessage = "errorNetwork";
            }

            // Any network classification overrides the status the caller asked for. For example, a
            // 401 from a provider error whose message says "failed to respond" is returned as 503.
            if (exceptionMessage == "errorNetwork")
            {
                statusCode = HttpStatusCode.ServiceUnavailable;
            }

            return new Response()
            {
                StatusCode = statusCode
            };
        }
    }
}
