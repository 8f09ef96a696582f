// Stand-in for NWebDav.Server: the store contracts (store, item, collection and their results) the WebDAV handlers work on.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using NWebDav.Server.Http;
using NWebDav.Server.Locking;
using NWebDav.Server.Props;

namespace NWebDav.Server.Stores
{
    public enum InfiniteDepthMode
    {
        Allowed,
        Assume0,
        Assume1,
        Rejected
    }

    public interface IStore
    {
        Task<IStoreItem> GetItemAsync(Uri uri, IHttpContext httpContext);

        Task<IStoreCollection> GetCollectionAsync(Uri uri, IHttpContext httpContext);
    }

    public interface IStoreItem
    {
        string Name { get; }

        string UniqueKey { get; }

        Task<Stream> GetReadableStreamAsync(IHttpContext httpContext);

        Task<DavStatusCode> UploadFromStreamAsync(IHttpContext httpContext, Stream source);

        Task<StoreItemResult> CopyAsync(IStoreCollection destination, string name, bool overwrite, IHttpContext httpContext);

        IPropertyManager PropertyManager { get; }

        ILockingManager LockingManager { get; }
    }

    public interface IStoreCollection : IStoreItem
    {
        Task<IStoreItem> GetItemAsync(string name, IHttpContext httpContext);

        Task<IEnumerable<IStoreItem>> GetItemsAsync(IHttpContext httpContext);

        Task<StoreItemResult> CreateItemAsync(string name, bool overwrite, IHttpContext httpContext);

        Task<StoreCollectionResult> CreateCollectionAsync(string name, bool overwrite, IHttpContext httpContext);

        bool SupportsFastMove(IStoreCollection destination, string destinationName, bool overwrite, IHttpContext httpContext);

        Task<StoreItemResult> MoveItemAsync(string sourceName, IStoreCollection destination, string destinationName, bool overwrite, IHttpContext httpContext);

        Task<DavStatusCode> DeleteItemAsync(string name, IHttpContext httpContext);

        InfiniteDepthMode InfiniteDepthMode { get; }
    }

    public class StoreItemResult
    {
        public StoreItemResult(DavStatusCode result, IStoreItem item = null)
        {
            Result = result;
            Item = item;
        }

        public DavStatusCode Result { get; }

        public IStoreItem Item { get; }
    }

    public class StoreCollectionResult
    {
        public StoreCollectionResult(DavStatusCode result, IStoreCollection collection = null)
        {
            Result = result;
            Collection = collection;
        }

        public DavStatusCode Result { get; }

        public IStoreCollection Collection { get; }
    }
}
