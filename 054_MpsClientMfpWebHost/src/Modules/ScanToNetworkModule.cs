/*
 * Exposes two HTTP routes over a network folder store: one lists a folder's contents and one
 * creates a subfolder. Each request reads a customer id and an asset id from the request through
 * the header resolver. These ids are passed to the factory to build a fresh handler for that
 * request. Paths arrive URL-encoded and are decoded before the handler sees them. Handler results
 * are mapped to StorageItem objects and returned as JSON. Any exception is logged and becomes a
 * body-less status response through HandleError.
 */
using EzSmb;
using Mps.Client.Mfp.Service.Commons.ScanToNetwork.Interfaces;
using Mps.Client.Mfp.WebHost.Interfaces;
using Mps.Client.Mfp.WebHost.Model.Scan;
using Nancy;
using Nancy.Extensions;
using Nancy.Helpers;
using Nancy.ModelBinding;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Mps.Client.Mfp.WebHost.Modules
{
    internal class ScanToNetworkModule : NancyModule
    {
        private readonly ILogProvider _logger;
        private readonly INancyHeaderResolver _nancyHeaderResolver;
        /// <summary>
        /// Called once per request with the customer id and asset id, in that order, to get a
        /// handler bound to them.
        /// </summary>
        private readonly Func<Guid, Guid, IScanToNetworkHandler> _scanToNetworkHandlerFactory;

        public ScanToNetworkModule(ILogProvider logger, INancyHeaderResolver nancyHeaderResolver,
            Func<Guid, Guid, IScanToNetworkHandler> scanToNetworkHandlerFactory)
        {
            _logger = logger;
            _nancyHeaderResolver = nancyHeaderResolver;
            _scanToNetworkHandlerFactory = scanToNetworkHandlerFactory;
            // The true flag registers the route as asynchronous, so the lambda receives a
            // cancellation token, which it does not use.
            Get["api/network/folder/get-elements", true] = async (parameters, ct) =>
            {
                // Only a folderPath value unequal to the empty string is forwarded; otherwise the
                // default empty path is used.
                return Request.Query.folderPath != string.Empty
                    ? await GetFolderElements(Request.Query.folderPath)
                    : await GetFolderElements();
            };
            Post["api/network/folder/create-folder", true] = async (parameters, ct) =>
            {
                return await CreateFolder(this.Bind<NetworkNewFolderRequest>());
            };
        }
        public async Task<Response> GetFolderElements(string folderPath = "")
        {
            var methodName = "[ScanToNetworkModule.GetFolderElements]";
            IList<StorageItem> folderItems = null;
            try
            {
                var customerId = _nancyHeaderResolver.GetCustomerIdFromRequest(Request);
                var assetId = _nancyHeaderResolver.GetAssetIdFromRequest(Request);
                var scanToNetworkHandler = _scanToNetworkHandlerFactory(customerId, assetId);
                // Decoding is skipped for an empty path, which is passed on as empty.
                if (!string.IsNullOrEmpty(folderPath))
                {
                    folderPath = HttpUtility.UrlDecode(folderPath);
                }
                var folder = await scanToNetworkHandler.GetFolderElements(assetId, folderPath);
                if (folder != null)
                {
                    // OrderBy on a bool puts false first, so folders come before files. Each group
                    // is then sorted by name, ignoring case, so "a", "B" and "c" stay in that
                    // order.
                    folderItems = folder
                        .OrderBy(item => item.Type != NodeType.Folder)
                        .ThenBy(item => item.Name, StringComparer.OrdinalIgnoreCase)
                        .Select(childItem =>
                        {
                            // Id is built by joining the decoded request path and the child name
                            // with a backslash. For example, "Scans" and "Invoices" give
                            // "Scans\Invoices". An empty path gives "\Invoices".
                            var item = new StorageItem()
                            {
                                Id = folderPath + @"\" + childItem.Name,
                                Name = childItem.Name,
                                Size = childItem.Size,
                                IsFolder = childItem.Type == NodeType.Folder
                            };
                            return item;
                        }).ToList();
                }
            }
            catch (Exception e)
            {
                _logger.Runtime.LogError(Vendor.Unknown, e, $"{methodName} Error occured while getting folder elements.");
                return HandleError(HttpStatusCode.InternalServerError, e);
            }

            // If the handler returned null, folderItems is still null and null is passed to
            // AsJson.
            return Response.AsJson(folderItems);
        }
        private async Task<Response> CreateFolder(NetworkNewFolderRequest newFolderRequest)
        {
            var methodName = "[ScanToNetworkModule.CreateFolder]";
            StorageItem newFolder;
            try
            {
                var customerId = _nancyHeaderResolver.GetCustomerIdFromRequest(Request);
                var assetId = _nancyHeaderResolver.GetAssetIdFromRequest(Request);
                var scanToNetworkHandler = _scanToNetworkHandlerFactory(customerId, assetId);
                // An empty or missing FolderPath becomes the empty string rather than being
                // decoded.
                var folderPath = !string.IsNullOrEmpty(newFolderRequest.FolderPath) ? HttpUtility.UrlDecode(newFolderRequest.FolderPath) : string.Empty;
                var folder = await scanToNetworkHandler.CreateNewFolder(
                    folderPath,
                    newFolderRequest.FolderName,
                    assetId);

                // Unlike the listing, the Id here is taken from the path the handler reports, not
                // built from the request path. IsFolder is always true.
                newFolder = new StorageItem()
                {
                    Id = folder.PathSet.ElementsPath,
                    Name = folder.Name,
                    Size = folder.Size,
                    IsFolder = true
                };
            }
            catch (Exception e)
            {
                _logger.Runtime.LogError(Vendor.Unknown, e, $"{methodName} Error occurred while creating new folder.");
                return HandleError(HttpStatusCode.InternalServerError, e);
            }

            return Response.AsJson(newFolder);
        }
        /// <summary>
        /// The response carries only a status code; the exception message decides the status and is
        /// never sent to the client.
        /// </summary>
        private Response HandleError(HttpStatusCode statusCode, Exception e)
        {
            var message = e.Message;
            if (!string.IsNullOrEmpty(message))
            {
                var lowererdMessage = message.ToLower();
                // The inner exception is checked only when the outer message is null or empty. A
                // non-empty outer message without these phrases keeps the given status.
                if (lowererdMessage.Contains("error connecting to") || lowererdMessage.Contains("did not properly respond") || lowererdMessage.Contains("failed to respond"))
                {
                    message = "errorNetwork";
                }
            }
            else if (e.InnerException != null && e.InnerException.Message.ToLower().Contains("unable to connect"))
            {
                message = "errorNetwork";
            }
            // A connection-related failure turns the status into 503 Service Unavailable. An outer
            // message that is literally "errorNetwork" also gets 503.
            if (message == "errorNetwork")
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
