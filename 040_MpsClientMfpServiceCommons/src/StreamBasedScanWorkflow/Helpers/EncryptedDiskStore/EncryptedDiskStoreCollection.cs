/*
 * Exposes a directory on disk as a WebDAV collection for the NWebDav server, with file contents
 * held encrypted through the shared EncryptedDiskStore. Lookups and listings map the names clients
 * use to on-disk paths through the store's encrypted-path and original-name helpers.
 * Subdirectories are wrapped as new collections and files as EncryptedDiskStoreItem. Create and
 * delete calls catch exceptions, log them and return InternalServerError. Move, copy and stream
 * calls on the collection throw NotSupportedException, and all instances share one static property
 * manager.
 */
#nullable disable
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using NWebDav.Server;
using NWebDav.Server.Http;
using NWebDav.Server.Locking;
using NWebDav.Server.Props;
using NWebDav.Server.Stores;

namespace Mps.Client.Mfp.Service.Commons.StreamBasedScanWorkflow.Helpers.EncryptedDiskStore
{
    public class EncryptedDiskStoreCollection : IStoreCollection
    {
        /// <summary>
        /// The same store instance is handed to every child collection and item, so they all use
        /// one path mapping and one encryption setup.
        /// </summary>
        private readonly EncryptedDiskStore _store;
        private readonly DirectoryInfo _directoryInfo;
        private readonly ILogProvider _logger;

        public EncryptedDiskStoreCollection(EncryptedDiskStore store, DirectoryInfo directoryInfo, ILogProvider logger)
        {
            _store = store;
            _directoryInfo = directoryInfo;
            _logger = logger;
        }

        public string Name => _directoryInfo.Name;
        /// <summary>
        /// The full path is the key, so two collection objects for the same directory report the
        /// same UniqueKey.
        /// </summary>
        public string UniqueKey => _directoryInfo.FullName;
        /// <summary>
        /// Allowed lets Depth: infinity requests walk down through this collection's
        /// subdirectories.
        /// </summary>
        public InfiniteDepthMode InfiniteDepthMode => InfiniteDepthMode.Allowed;

        public Task<IStoreItem> GetItemAsync(string name, IHttpContext httpContext)
        {
            var fullPath = Path.Combine(_directoryInfo.FullName, name);

            // Check for subdirectory
            if (Directory.Exists(fullPath))
            {
                // A directory wins over a file of the same name, because it is checked first.
                return Task.FromResult<IStoreItem>(
                    new EncryptedDiskStoreCollection(_store, new DirectoryInfo(fullPath), _logger));
            }

            // Check for encrypted file (original name)
            var encryptedPath = _store.GetEncryptedFilePath(fullPath);
            // The encrypted form is checked before the plain path, so if both exist the encrypted
            // file is returned; either way the item keeps the client-visible name.
            if (File.Exists(encryptedPath))
            {
                return Task.FromResult<IStoreItem>(
                    new EncryptedDiskStoreItem(_store, new FileInfo(encryptedPath), name, _logger));
            }

            // Check for regular file
            if (File.Exists(fullPath))
            {
                // This fallback finds files stored without encryption, such as the metadata files
                // that CreateItemAsync writes at their plain path.
                return Task.FromResult<IStoreItem>(
                    new EncryptedDiskStoreItem(_store, new FileInfo(fullPath), name, _logger));
            }

            // A null result tells the caller that nothing was found under this name.
            return Task.FromResult<IStoreItem>(null);
        }

        /// <summary>
        /// Lists direct children only, not recursively: first subdirectories, then files.
        /// </summary>
        public Task<IEnumerable<IStoreItem>> GetItemsAsync(IHttpContext httpContext)
        {
            var items = new List<IStoreItem>();

            // Add subdirectories
            foreach (var dir in _directoryInfo.GetDirectories())
            {
                items.Add(new EncryptedDiskStoreCollection(_store, dir, _logger));
            }

            // Add files (only original names, not encrypted ones)
            foreach (var file in _directoryInfo.GetFiles())
            {
                // Encrypted files are listed under the name GetOriginalFileName recovers, so
                // listings show the names clients used when uploading; other files keep their
                // on-disk name.
                if (_store.IsEncryptedFile(file.Name))
                {
                    var originalName = _store.GetOriginalFileName(file.FullName);
                    items.Add(new EncryptedDiskStoreItem(_store, file, originalName, _logger));
                }
                else
                {
                    items.Add(new EncryptedDiskStoreItem(_store, file, file.Name, _logger));
                }
            }

            return Task.FromResult<IEnumerable<IStoreItem>>(items);
        }

        /// <summary>
        /// Metadata files go to their plain path and all others go to the store's encrypted path;
        /// an existing file with overwrite false is returned unchanged with Ok, otherwise an empty
        /// file is written and Created is returned.
        /// </summary>
        public Task<StoreItemResult> CreateItemAsync(string name, bool overwrite, IHttpContext httpContext)
        {
            var fullPath = Path.Combine(_directoryInfo.FullName, name);
            _logger.Runtime.LogVerbose(Vendor.Any, "[EncryptedDiskStoreCollection.CreateItemAsync] Creating: " + name);

            try
            {
                // For metadata files, don't use encryption
                var targetPath = _store.IsMetadataFile(fullPath) ? fullPath : _store.GetEncryptedFilePath(fullPath);
                // With overwrite false an existing file is neither an error nor truncated: the
                // caller gets 200 Ok and the existing item.
                if (File.Exists(targetPath) && !overwrite)
                {
                    _logger.Runtime.LogVerbose(Vendor.Any, 
                        "[EncryptedDiskStoreCollection.CreateItemAsync] File exists, returning existing item: " + targetPath);
                    var existingFile = new FileInfo(targetPath);
                    var item = new EncryptedDiskStoreItem(_store, existingFile, name, _logger);
                    return Task.FromResult(new StoreItemResult(DavStatusCode.Ok, item));
                }
                // Create the file by opening a write stream (which will create the file if it doesn't exist)
                using (var stream = _store.CreateEncryptedWriteStream(fullPath, append: false))
                {
                    // Flushing and disposing the empty stream leaves the file on disk before it is
                    // inspected. The FileInfo below reads targetPath, so the file the store
                    // creates from fullPath must land there for the size and the returned item to
                    // be right.
                    stream.Flush();
                }
                // Get the actual file info for the created file
                var createdFile = new FileInfo(targetPath);
                // Refresh loads the file's current attributes, so Length reflects what the stream
                // just wrote.
                createdFile.Refresh(); // Ensure we have the latest file info
                
                _logger.Runtime.LogVerbose(Vendor.Any, 
                    $"[EncryptedDiskStoreCollection.CreateItemAsync] Created file: {targetPath}, " +
                    $"Size: {createdFile.Length} bytes");
                    
                // The item is built with the client-supplied name, not the on-disk encrypted name.
                var result = new EncryptedDiskStoreItem(_store, createdFile, name, _logger);
                return Task.FromResult(new StoreItemResult(DavStatusCode.Created, result));
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Any, 
                    "[EncryptedDiskStoreCollection.CreateItemAsync] Error: " + ex.Message, ex);
                // Any failure, from path mapping to the write stream, becomes a 500 and no partial
                // item is returned.
                return Task.FromResult(new StoreItemResult(DavStatusCode.InternalServerError));
            }
        }

        /// <summary>
        /// An existing directory with overwrite false yields 412 PreconditionFailed. With overwrite
        /// true it is deleted with all its contents and recreated empty, returning 201 Created.
        /// </summary>
        public Task<StoreCollectionResult> CreateCollectionAsync(string name, bool overwrite, IHttpContext httpContext)
        {
            var fullPath = Path.Combine(_directoryInfo.FullName, name);
            _logger.Runtime.LogVerbose(Vendor.Any, 
                $"[{nameof(EncryptedDiskStoreCollection)}.{nameof(CreateCollectionAsync)}] Creating collection: {name}, Overwrite: {overwrite}");

            try
            {
                if (Directory.Exists(fullPath))
                {
                    if (!overwrite)
                    {
                        _logger.Runtime.LogVerbose(Vendor.Any, 
                            "[EncryptedDiskStoreCollection.CreateCollectionAsync] Collection exists and overwrite=false, returning PreconditionFailed: " + fullPath);
                        return Task.FromResult(new StoreCollectionResult(DavStatusCode.PreconditionFailed));
                    }
                    _logger.Runtime.LogVerbose(Vendor.Any, 
                        "[EncryptedDiskStoreCollection.CreateCollectionAsync] Collection exists but overwrite=true, deleting existing collection: " + fullPath);
                    // The recursive delete removes every file and subdirectory under the old
                    // collection before the empty one is created.
                    Directory.Delete(fullPath, recursive: true);
                }

                Directory.CreateDirectory(fullPath);
                _logger.Runtime.LogVerbose(Vendor.Any, 
                    "[EncryptedDiskStoreCollection.CreateCollectionAsync] Created collection: " + fullPath);
                var collection = new EncryptedDiskStoreCollection(_store, new DirectoryInfo(fullPath), _logger);
                return Task.FromResult(new StoreCollectionResult(DavStatusCode.Created, collection));
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Any, 
                    "[EncryptedDiskStoreCollection.CreateCollectionAsync] Error: " + ex.Message, ex);
                return Task.FromResult(new StoreCollectionResult(DavStatusCode.InternalServerError));
            }
        }

        /// <summary>
        /// Tries four targets in order: the encrypted file, the plain file, a directory at the
        /// plain path, then a directory at the encrypted path. The first match is deleted and Ok is
        /// returned; if none matches, NotFound is logged and returned.
        /// </summary>
        public Task<DavStatusCode> DeleteItemAsync(string name, IHttpContext httpContext)
        {
            var fullPath = Path.Combine(_directoryInfo.FullName, name);
            var encryptedPath = _store.GetEncryptedFilePath(fullPath);
            
            _logger.Runtime.LogVerbose(Vendor.Any, 
                "[EncryptedDiskStoreCollection.DeleteItemAsync] Deleting: " + name);

            try
            {
                // Check for encrypted file first
                if (File.Exists(encryptedPath))
                {
                    // Returning here leaves a plain file of the same name in place; only the
                    // encrypted copy is removed by this call.
                    File.Delete(encryptedPath);
                    return Task.FromResult(DavStatusCode.Ok);
                }
                
                // Then check for regular file
                if (File.Exists(fullPath))
                {
                    File.Delete(fullPath);
                    return Task.FromResult(DavStatusCode.Ok);
                }
                
                // Check for directory
                if (Directory.Exists(fullPath))
                {
                    // The whole subtree is removed in one call.
                    Directory.Delete(fullPath, recursive: true);
                    return Task.FromResult(DavStatusCode.Ok);
                }
                
                // Covers a directory whose name matches the encrypted form of the requested name.
                if (Directory.Exists(encryptedPath))
                {
                    Directory.Delete(encryptedPath, recursive: true);
                    return Task.FromResult(DavStatusCode.Ok);
                }

                _logger.Runtime.LogError(Vendor.Any, 
                    "[EncryptedDiskStoreCollection.DeleteItemAsync] Item not found: " + name);
                // Reaching this line means none of the four paths existed.
                return Task.FromResult(DavStatusCode.NotFound);
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Any, 
                    "[EncryptedDiskStoreCollection.DeleteItemAsync] Error: " + ex.Message, ex);
                return Task.FromResult(DavStatusCode.InternalServerError);
            }
        }

        /// <summary>
        /// Throws instead of returning false, so any caller that asks whether a fast move is
        /// possible gets an exception.
        /// </summary>
        public bool SupportsFastMove(IStoreCollection destination, string destinationName, bool overwrite, IHttpContext httpContext)
        {
            throw new NotSupportedException();
        }

        public Task<StoreItemResult> MoveItemAsync(string sourceName, IStoreCollection destination, string destinationName, bool overwrite, IHttpContext httpContext)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The collection has no content stream of its own; reading goes through the file items.
        /// </summary>
        public Task<Stream> GetReadableStreamAsync(IHttpContext httpContext)
        {
            throw new NotSupportedException();
        }

        public Task<DavStatusCode> UploadFromStreamAsync(IHttpContext httpContext, Stream source)
        {
            throw new NotSupportedException();
        }

        public Task<StoreItemResult> CopyAsync(IStoreCollection destination, string name, bool overwrite, IHttpContext httpContext)
        {
            throw new NotSupportedException();
        }

        #region Properties

        /// <summary>
        /// Built once and shared by every instance through PropertyManager; each getter and setter
        /// acts on the instance passed in, reading or writing its DirectoryInfo.
        /// </summary>
        public static PropertyManager<EncryptedDiskStoreCollection> DefaultPropertyManager { get; } = 
            new PropertyManager<EncryptedDiskStoreCollection>(new DavProperty<EncryptedDiskStoreCollection>[]
            {
                // RFC-2518 properties
                new DavCreationDate<EncryptedDiskStoreCollection>
                {
                    // Creation time is reported in UTC from the DirectoryInfo.
                    Getter = (context, collection) => collection._directoryInfo.CreationTimeUtc,
                    Setter = (context, collection, value) =>
                    {
                        // Writes the new creation time to the directory on disk, then reports Ok.
                        collection._directoryInfo.CreationTimeUtc = value;
                        return DavStatusCode.Ok;
                    }
                },
                new DavDisplayName<EncryptedDiskStoreCollection>
                {
                    Getter = (context, collection) => collection._directoryInfo.Name
                },
                new DavGetLastModified<EncryptedDiskStoreCollection>
                {
                    Getter = (context, collection) => collection._directoryInfo.LastWriteTimeUtc,
                    Setter = (context, collection, value) =>
                    {
                        // Writes the new last-write time to the directory on disk, so later
                        // listings show the client-set value.
                        collection._directoryInfo.LastWriteTimeUtc = value;
                        return DavStatusCode.Ok;
                    }
                },
                new DavGetResourceType<EncryptedDiskStoreCollection>
                {
                    Getter = (context, collection) => new[] { new System.Xml.Linq.XElement(DavNamespaces.DavNs + "collection") }
                },

                // Default locking property handling
                new DavLockDiscoveryDefault<EncryptedDiskStoreCollection>(),
                new DavSupportedLockDefault<EncryptedDiskStoreCollection>()
            });

        /// <summary>
        /// Every instance returns the same static manager, so the property set is identical for all
        /// collections.
        /// </summary>
        public IPropertyManager PropertyManager => DefaultPropertyManager;

        /// <summary>
        /// Returns null, so this collection supplies no locking manager of its own.
        /// </summary>
        public ILockingManager LockingManager => null;

        #endregion
    }
}
