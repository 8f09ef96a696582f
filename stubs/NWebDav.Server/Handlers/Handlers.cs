// Stand-in for NWebDav.Server: the GET/HEAD, PUT, PROPFIND, MKCOL, DELETE and OPTIONS handlers over an IStore.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using NWebDav.Server.Http;
using NWebDav.Server.Props;
using NWebDav.Server.Stores;

namespace NWebDav.Server.Handlers
{
    internal static class UriHelper
    {
        public static Uri GetParent(Uri uri)
        {
            string path = uri.GetLeftPart(UriPartial.Path).TrimEnd('/');
            return new Uri(path.Substring(0, path.LastIndexOf('/') + 1));
        }

        public static string GetName(Uri uri)
        {
            string path = uri.AbsolutePath.TrimEnd('/');
            return Uri.UnescapeDataString(path.Substring(path.LastIndexOf('/') + 1));
        }
    }

    public class GetAndHeadHandler : IRequestHandler
    {
        public async Task<bool> HandleRequestAsync(IHttpContext httpContext, IStore store)
        {
            var item = await store.GetItemAsync(httpContext.Request.Url, httpContext).ConfigureAwait(false);
            if (item == null)
            {
                httpContext.Response.SetStatus(DavStatusCode.NotFound);
                return true;
            }
            if (item is IStoreCollection)
            {
                httpContext.Response.SetStatus(DavStatusCode.Ok);
                return true;
            }

            var contentType = await item.PropertyManager.GetPropertyAsync(httpContext, item, WebDavNamespaces.DavNs + "getcontenttype").ConfigureAwait(false);
            using (var stream = await item.GetReadableStreamAsync(httpContext).ConfigureAwait(false))
            {
                httpContext.Response.SetStatus(DavStatusCode.Ok);
                if (contentType != null)
                {
                    httpContext.Response.SetHeaderValue("Content-Type", contentType.ToString());
                }
                if (stream != null && stream.CanSeek)
                {
                    httpContext.Response.SetHeaderValue("Content-Length", stream.Length.ToString());
                }
                if (stream != null && httpContext.Request.HttpMethod.Equals("GET", StringComparison.OrdinalIgnoreCase))
                {
                    await stream.CopyToAsync(httpContext.Response.Stream).ConfigureAwait(false);
                }
            }
            return true;
        }
    }

    public class PutHandler : IRequestHandler
    {
        public async Task<bool> HandleRequestAsync(IHttpContext httpContext, IStore store)
        {
            var uri = httpContext.Request.Url;
            var collection = await store.GetCollectionAsync(UriHelper.GetParent(uri), httpContext).ConfigureAwait(false);
            if (collection == null)
            {
                httpContext.Response.SetStatus(DavStatusCode.Conflict);
                return true;
            }

            var result = await collection.CreateItemAsync(UriHelper.GetName(uri), true, httpContext).ConfigureAwait(false);
            if (result.Item == null)
            {
                httpContext.Response.SetStatus(result.Result);
                return true;
            }

            var uploadStatus = await result.Item.UploadFromStreamAsync(httpContext, httpContext.Request.Stream).ConfigureAwait(false);
            httpContext.Response.SetStatus(uploadStatus != DavStatusCode.Ok ? uploadStatus : result.Result);
            return true;
        }
    }

    public class MkcolHandler : IRequestHandler
    {
        public async Task<bool> HandleRequestAsync(IHttpContext httpContext, IStore store)
        {
            var uri = httpContext.Request.Url;
            var collection = await store.GetCollectionAsync(UriHelper.GetParent(uri), httpContext).ConfigureAwait(false);
            if (collection == null)
            {
                httpContext.Response.SetStatus(DavStatusCode.Conflict);
                return true;
            }
            var result = await collection.CreateCollectionAsync(UriHelper.GetName(uri), false, httpContext).ConfigureAwait(false);
            httpContext.Response.SetStatus(result.Result);
            return true;
        }
    }

    public class DeleteHandler : IRequestHandler
    {
        public async Task<bool> HandleRequestAsync(IHttpContext httpContext, IStore store)
        {
            var uri = httpContext.Request.Url;
            var collection = await store.GetCollectionAsync(UriHelper.GetParent(uri), httpContext).ConfigureAwait(false);
            if (collection == null)
            {
                httpContext.Response.SetStatus(DavStatusCode.NotFound);
                return true;
            }
            var status = await collection.DeleteItemAsync(UriHelper.GetName(uri), httpContext).ConfigureAwait(false);
            httpContext.Response.SetStatus(status == DavStatusCode.Ok ? DavStatusCode.NoContent : status);
            return true;
        }
    }

    public class OptionsHandler : IRequestHandler
    {
        public Task<bool> HandleRequestAsync(IHttpContext httpContext, IStore store)
        {
            httpContext.Response.SetHeaderValue("DAV", "1");
            httpContext.Response.SetHeaderValue("Allow", "OPTIONS, GET, HEAD, PUT, DELETE, MKCOL, PROPFIND");
            httpContext.Response.SetStatus(DavStatusCode.Ok);
            return Task.FromResult(true);
        }
    }

    public class PropFindHandler : IRequestHandler
    {
        private static readonly XNamespace Dav = WebDavNamespaces.DavNs;

        public async Task<bool> HandleRequestAsync(IHttpContext httpContext, IStore store)
        {
            var request = httpContext.Request;
            var root = await store.GetItemAsync(request.Url, httpContext).ConfigureAwait(false);
            if (root == null)
            {
                httpContext.Response.SetStatus(DavStatusCode.NotFound);
                return true;
            }

            List<XName> requested = null;
            bool namesOnly = false;
            string body = request.Stream == null ? string.Empty : await new StreamReader(request.Stream, Encoding.UTF8).ReadToEndAsync().ConfigureAwait(false);
            if (!string.IsNullOrWhiteSpace(body))
            {
                XElement propfind;
                try
                {
                    propfind = XDocument.Parse(body).Root;
                }
                catch (System.Xml.XmlException)
                {
                    httpContext.Response.SetStatus(DavStatusCode.BadRequest);
                    return true;
                }
                var prop = propfind?.Element(Dav + "prop");
                if (prop != null)
                {
                    requested = prop.Elements().Select(e => e.Name).ToList();
                }
                namesOnly = propfind?.Element(Dav + "propname") != null;
            }

            string depthHeader = request.GetHeaderValue("Depth") ?? "infinity";
            int depth = depthHeader == "0" ? 0 : depthHeader == "1" ? 1 : int.MaxValue;
            if (depth == int.MaxValue && root is IStoreCollection rootCollection)
            {
                switch (rootCollection.InfiniteDepthMode)
                {
                    case InfiniteDepthMode.Rejected:
                        httpContext.Response.SetStatus(DavStatusCode.Forbidden);
                        return true;
                    case InfiniteDepthMode.Assume0:
                        depth = 0;
                        break;
                    case InfiniteDepthMode.Assume1:
                        depth = 1;
                        break;
                }
            }

            var entries = new List<Tuple<Uri, IStoreItem>>();
            await CollectAsync(httpContext, request.Url, root, depth, entries).ConfigureAwait(false);

            var multistatus = new XElement(Dav + "multistatus", new XAttribute(XNamespace.Xmlns + "D", Dav.NamespaceName));
            foreach (var entry in entries)
            {
                multistatus.Add(await BuildResponseAsync(httpContext, entry.Item1, entry.Item2, requested, namesOnly).ConfigureAwait(false));
            }

            var bytes = Encoding.UTF8.GetBytes(new XDocument(new XDeclaration("1.0", "utf-8", null), multistatus).Declaration + multistatus.ToString(SaveOptions.DisableFormatting));
            httpContext.Response.SetStatus(DavStatusCode.MultiStatus);
            httpContext.Response.SetHeaderValue("Content-Type", "application/xml; charset=\"utf-8\"");
            httpContext.Response.SetHeaderValue("Content-Length", bytes.Length.ToString());
            await httpContext.Response.Stream.WriteAsync(bytes, 0, bytes.Length).ConfigureAwait(false);
            return true;
        }

        private static async Task CollectAsync(IHttpContext httpContext, Uri uri, IStoreItem item, int depth, List<Tuple<Uri, IStoreItem>> entries)
        {
            entries.Add(Tuple.Create(uri, item));
            if (depth <= 0 || !(item is IStoreCollection collection))
            {
                return;
            }
            string baseUri = uri.GetLeftPart(UriPartial.Path).TrimEnd('/') + "/";
            foreach (var child in await collection.GetItemsAsync(httpContext).ConfigureAwait(false))
            {
                var childUri = new Uri(baseUri + Uri.EscapeDataString(child.Name) + (child is IStoreCollection ? "/" : string.Empty));
                await CollectAsync(httpContext, childUri, child, depth - 1, entries).ConfigureAwait(false);
            }
        }

        private static async Task<XElement> BuildResponseAsync(IHttpContext httpContext, Uri uri, IStoreItem item, List<XName> requested, bool namesOnly)
        {
            var manager = item.PropertyManager;
            var found = new XElement(Dav + "prop");
            var missing = new XElement(Dav + "prop");
            var names = requested ?? manager?.Properties.Select(p => p.Name).ToList() ?? new List<XName>();
            foreach (var name in names)
            {
                if (manager == null || !manager.Properties.Any(p => p.Name == name))
                {
                    missing.Add(new XElement(name));
                    continue;
                }
                if (namesOnly)
                {
                    found.Add(new XElement(name));
                    continue;
                }
                var value = await manager.GetPropertyAsync(httpContext, item, name, requested == null).ConfigureAwait(false);
                found.Add(new XElement(name, value));
            }

            var response = new XElement(Dav + "response", new XElement(Dav + "href", uri.AbsoluteUri));
            response.Add(new XElement(Dav + "propstat", found, new XElement(Dav + "status", "HTTP/1.1 200 OK")));
            if (missing.HasElements)
            {
                response.Add(new XElement(Dav + "propstat", missing, new XElement(Dav + "status", "HTTP/1.1 404 Not Found")));
            }
            return response;
        }
    }
}
