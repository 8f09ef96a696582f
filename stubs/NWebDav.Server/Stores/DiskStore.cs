// Stand-in for NWebDav.Server: a WebDAV store over a disk folder (files and sub-folders as items and collections).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using NWebDav.Server.Http;
using NWebDav.Server.Locking;
using NWebDav.Server.Props;

namespace NWebDav.Server.Stores
{
    public class DiskStore : IStore
    {
        public DiskStore(string directory, bool isWritable = true, ILockingManager lockingManager = null)
        {
            BaseDirectory = directory ?? throw new ArgumentNullException(nameof(directory));
            IsWritable = isWritable;
            LockingManager = lockingManager;
        }

        public string BaseDirectory { get; }

        public bool IsWritable { get; }

        public ILockingManager LockingManager { get; }

        public Task<IStoreItem> GetItemAsync(Uri uri, IHttpContext httpContext)
        {
            string path = GetPathFromUri(uri);
            if (File.Exists(path))
            {
                return Task.FromResult<IStoreItem>(new DiskStoreItem(this, new FileInfo(path)));
            }
            if (Directory.Exists(path))
            {
                return Task.FromResult<IStoreItem>(new DiskStoreCollection(this, new DirectoryInfo(path)));
            }
            return Task.FromResult<IStoreItem>(null);
        }

        public Task<IStoreCollection> GetCollectionAsync(Uri uri, IHttpContext httpContext)
        {
            string path = GetPathFromUri(uri);
            return Task.FromResult<IStoreCollection>(Directory.Exists(path) ? new DiskStoreCollection(this, new DirectoryInfo(path)) : null);
        }

        private string GetPathFromUri(Uri uri)
        {
            string relative = Uri.UnescapeDataString(uri.LocalPath).TrimStart('/').Replace('/', Path.DirectorySeparatorChar);
            string full = Path.GetFullPath(Path.Combine(BaseDirectory, relative)).TrimEnd(Path.DirectorySeparatorChar);
            string root = Path.GetFullPath(BaseDirectory).TrimEnd(Path.DirectorySeparatorChar);
            if (!full.StartsWith(root, StringComparison.Ordinal))
            {
                throw new UnauthorizedAccessException("Path outside the store.");
            }
            return full;
        }
    }

    public class DiskStoreItem : IStoreItem
    {
        private readonly DiskStore _store;
        private readonly FileInfo _fileInfo;

        public DiskStoreItem(DiskStore store, FileInfo fileInfo)
        {
            _store = store;
            _fileInfo = fileInfo;
        }

        public static PropertyManager<DiskStoreItem> DefaultPropertyManager { get; } = new PropertyManager<DiskStoreItem>(new DavProperty<DiskStoreItem>[]
        {
            new DavCreationDate<DiskStoreItem> { Getter = (context, item) => item._fileInfo.CreationTimeUtc },
            new DavDisplayName<DiskStoreItem> { Getter = (context, item) => item._fileInfo.Name },
            new DavGetContentLength<DiskStoreItem> { Getter = (context, item) => { item._fileInfo.Refresh(); return item._fileInfo.Length; } },
            new DavGetContentType<DiskStoreItem> { Getter = (context, item) => "application/octet-stream" },
            new DavGetLastModified<DiskStoreItem> { Getter = (context, item) => item._fileInfo.LastWriteTimeUtc },
            new DavGetResourceType<DiskStoreItem> { Getter = (context, item) => null },
            new DavLockDiscoveryDefault<DiskStoreItem>(),
            new DavSupportedLockDefault<DiskStoreItem>()
        });

        public string Name => _fileInfo.Name;

        public string UniqueKey => _fileInfo.FullName;

        public IPropertyManager PropertyManager => DefaultPropertyManager;

        public ILockingManager LockingManager => _store.LockingManager;

        public Task<Stream> GetReadableStreamAsync(IHttpContext httpContext)
        {
            return Task.FromResult<Stream>(_fileInfo.OpenRead());
        }

        public async Task<DavStatusCode> UploadFromStreamAsync(IHttpContext httpContext, Stream source)
        {
            if (!_store.IsWritable)
            {
                return DavStatusCode.Forbidden;
            }
            using (var target = new FileStream(_fileInfo.FullName, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                await source.CopyToAsync(target).ConfigureAwait(false);
            }
            _fileInfo.Refresh();
            return DavStatusCode.Ok;
        }

        public async Task<StoreItemResult> CopyAsync(IStoreCollection destination, string name, bool overwrite, IHttpContext httpContext)
        {
            var created = await destination.CreateItemAsync(name, overwrite, httpContext).ConfigureAwait(false);
            if (created.Item == null)
            {
                return created;
            }
            using (var source = _fileInfo.OpenRead())
            {
                var status = await created.Item.UploadFromStreamAsync(httpContext, source).ConfigureAwait(false);
                return status == DavStatusCode.Ok ? created : new StoreItemResult(status);
            }
        }
    }

    public class DiskStoreCollection : IStoreCollection
    {
        private readonly DiskStore _store;
        private readonly DirectoryInfo _directoryInfo;

        public DiskStoreCollection(DiskStore store, DirectoryInfo directoryInfo)
        {
            _store = store;
            _directoryInfo = directoryInfo;
        }

        public static PropertyManager<DiskStoreCollection> DefaultPropertyManager { get; } = new PropertyManager<DiskStoreCollection>(new DavProperty<DiskStoreCollection>[]
        {
            new DavCreationDate<DiskStoreCollection> { Getter = (context, collection) => collection._directoryInfo.CreationTimeUtc },
            new DavDisplayName<DiskStoreCollection> { Getter = (context, collection) => collection._directoryInfo.Name },
            new DavGetLastModified<DiskStoreCollection> { Getter = (context, collection) => collection._directoryInfo.LastWriteTimeUtc },
            new DavGetResourceType<DiskStoreCollection> { Getter = (context, collection) => new[] { new XElement(WebDavNamespaces.DavNs + "collection") } },
            new DavLockDiscoveryDefault<DiskStoreCollection>(),
            new DavSupportedLockDefault<DiskStoreCollection>()
        });

        public string Name => _directoryInfo.Name;

        public string UniqueKey => _directoryInfo.FullName;

        public IPropertyManager PropertyManager => DefaultPropertyManager;

        public ILockingManager LockingManager => _store.LockingManager;

        public InfiniteDepthMode InfiniteDepthMode => InfiniteDepthMode.Rejected;

        public Task<IStoreItem> GetItemAsync(string name, IHttpContext httpContext)
        {
            string path = Path.Combine(_directoryInfo.FullName, name);
            if (File.Exists(path))
            {
                return Task.FromResult<IStoreItem>(new DiskStoreItem(_store, new FileInfo(path)));
            }
            if (Directory.Exists(path))
            {
                return Task.FromResult<IStoreItem>(new DiskStoreCollection(_store, new DirectoryInfo(path)));
            }
            return Task.FromResult<IStoreItem>(null);
        }

        public Task<IEnumerable<IStoreItem>> GetItemsAsync(IHttpContext httpContext)
        {
            var items = _directoryInfo.GetDirectories().Select(d => (IStoreItem)new DiskStoreCollection(_store, d))
                .Concat(_directoryInfo.GetFiles().Select(f => (IStoreItem)new DiskStoreItem(_store, f)))
                .ToList();
            return Task.FromResult<IEnumerable<IStoreItem>>(items);
        }

        public Task<StoreItemResult> CreateItemAsync(string name, bool overwrite, IHttpContext httpContext)
        {
            if (!_store.IsWritable)
            {
                return Task.FromResult(new StoreItemResult(DavStatusCode.Forbidden));
            }
            string path = Path.Combine(_directoryInfo.FullName, name);
            bool exists = File.Exists(path);
            if (exists && !overwrite)
            {
                return Task.FromResult(new StoreItemResult(DavStatusCode.PreconditionFailed));
            }
            if (Directory.Exists(path))
            {
                return Task.FromResult(new StoreItemResult(DavStatusCode.Conflict));
            }
            File.Create(path).Dispose();
            return Task.FromResult(new StoreItemResult(exists ? DavStatusCode.NoContent : DavStatusCode.Created, new DiskStoreItem(_store, new FileInfo(path))));
        }

        public Task<StoreCollectionResult> CreateCollectionAsync(string name, bool overwrite, IHttpContext httpContext)
        {
            if (!_store.IsWritable)
            {
                return Task.FromResult(new StoreCollectionResult(DavStatusCode.Forbidden));
            }
            string path = Path.Combine(_directoryInfo.FullName, name);
            if (Directory.Exists(path) || File.Exists(path))
            {
                if (!overwrite)
                {
                    return Task.FromResult(new StoreCollectionResult(DavStatusCode.MethodNotAllowed));
                }
                if (Directory.Exists(path)) Directory.Delete(path, true); else File.Delete(path);
            }
            var created = Directory.CreateDirectory(path);
            return Task.FromResult(new StoreCollectionResult(DavStatusCode.Created, new DiskStoreCollection(_store, created)));
        }

        public bool SupportsFastMove(IStoreCollection destination, string destinationName, bool overwrite, IHttpContext httpContext)
        {
            return destination is DiskStoreCollection;
        }

        public Task<StoreItemResult> MoveItemAsync(string sourceName, IStoreCollection destination, string destinationName, bool overwrite, IHttpContext httpContext)
        {
            if (!(destination is DiskStoreCollection target) || !_store.IsWritable)
            {
                return Task.FromResult(new StoreItemResult(DavStatusCode.Forbidden));
            }
            string source = Path.Combine(_directoryInfo.FullName, sourceName);
            string dest = Path.Combine(target._directoryInfo.FullName, destinationName);
            if (!File.Exists(source))
            {
                return Task.FromResult(new StoreItemResult(DavStatusCode.NotFound));
            }
            bool exists = File.Exists(dest);
            if (exists && !overwrite)
            {
                return Task.FromResult(new StoreItemResult(DavStatusCode.PreconditionFailed));
            }
            if (exists) File.Delete(dest);
            File.Move(source, dest);
            return Task.FromResult(new StoreItemResult(exists ? DavStatusCode.NoContent : DavStatusCode.Created, new DiskStoreItem(_store, new FileInfo(dest))));
        }

        public Task<DavStatusCode> DeleteItemAsync(string name, IHttpContext httpContext)
        {
            if (!_store.IsWritable)
            {
                return Task.FromResult(DavStatusCode.Forbidden);
            }
            string path = Path.Combine(_directoryInfo.FullName, name);
            if (File.Exists(path))
            {
                File.Delete(path);
                return Task.FromResult(DavStatusCode.Ok);
            }
            if (Directory.Exists(path))
            {
                Directory.Delete(path, true);
                return Task.FromResult(DavStatusCode.Ok);
            }
            return Task.FromResult(DavStatusCode.NotFound);
        }

        public Task<Stream> GetReadableStreamAsync(IHttpContext httpContext) => Task.FromResult<Stream>(null);

        public Task<DavStatusCode> UploadFromStreamAsync(IHttpContext httpContext, Stream source) => Task.FromResult(DavStatusCode.Conflict);

        public Task<StoreItemResult> CopyAsync(IStoreCollection destination, string name, bool overwrite, IHttpContext httpContext)
        {
            return Task.FromResult(new StoreItemResult(DavStatusCode.Forbidden));
        }
    }
}
