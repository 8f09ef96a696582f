/*
 * Stores push messages in a MemoryCache keyed by idempotent id, each entry expiring at the
 * message's own ExpiresAt. A side index maps each asset id to the set of ids held for it. Adding a
 * message writes both the cache and the index. Removal, whether explicit or by cache expiry
 * through the removal callback, takes the id back out of the index and drops an asset's set once
 * it is empty. Reads go through Get, which hides processed and expired messages, and per-asset
 * semaphores from an AssetLockManager let callers serialise work on one asset.
 */
using Mps.Client.Mfp.MessageQueue.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Caching;
using System.Threading;

namespace Mps.Client.Mfp.MessageQueue.Implementation
{
    public class PushMessageCache : IPushMessageCache
    {
        private readonly ILogProvider _logger;
        private readonly MemoryCache _messages = new MemoryCache("CardEventManager");
        /// <summary>
        /// The inner dictionary serves as a set of ids; its byte values are always 0.
        /// </summary>
        private readonly ConcurrentDictionary<Guid, ConcurrentDictionary<string, byte>> _messageIdsByAssetId = new ConcurrentDictionary<Guid, ConcurrentDictionary<string, byte>>();

        private readonly IAssetLockManager _lockManager = new AssetLockManager();
        private readonly object _indexLock = new object();

        public PushMessageCache(ILogProvider logger)
        {
            _logger = logger;
        }

        public bool AddOrUpdate(IPushMessage message)
        {
            string id = message.IdempotentId;
            // An existing entry that is not yet processed is simply overwritten below, and the
            // call returns false.
            var existing = _messages.Get(id) as IPushMessage;

            // evict and allow re-registration
            if (existing != null && existing.Processed)
            {
                // Removing a processed entry first lets a message with the same id be registered
                // again and reported as new.
                TryRemove(id, out _);
                existing = null;
            }

            bool isNew = existing == null;

            var policy = new CacheItemPolicy
            {
                AbsoluteExpiration = message.ExpiresAt,
                RemovedCallback = args =>
                {
                    // This callback runs on explicit Remove and on expiry alike, so the index
                    // stays in step with both.
                    if (args.CacheItem.Value is IPushMessage removed)
                        RemoveFromIndex(removed.AssetId, args.CacheItem.Key);
                }
            };
            _messages.Set(id, message, policy);
            AddToIndex(message.AssetId, id);

            return isNew;
        }

        public bool TryRemove(string idempotentId, out IPushMessage removed)
        {
            removed = _messages.Remove(idempotentId) as IPushMessage;
            if (removed != null)
            {
                RemoveFromIndex(removed.AssetId, idempotentId);
                return true;
            }
            return false;
        }

        public IPushMessage Get(string idempotentId)
        {
            var msg = _messages.Get(idempotentId) as IPushMessage;

            if (msg == null)
                return null;

            // A processed message stays cached until it is removed or expires, but readers treat
            // it as absent.
            if (msg.Processed)
                return null;

            // Expiry is checked here as well because MemoryCache may not yet have evicted the
            // entry at ExpiresAt.
            if (DateTime.UtcNow >= msg.ExpiresAt)
            {
                TryRemove(idempotentId, out _);
                return null;
            }

            return msg;
        }

        public List<IPushMessage> GetByAssetId(Guid assetId)
        {
            if (_messageIdsByAssetId.TryGetValue(assetId, out var idSet))
            {
                var list = new List<IPushMessage>();
                // Enumerates the live key set; an id removed meanwhile comes back null from Get
                // and is skipped.
                foreach (var id in idSet.Keys)
                {
                    var msg = Get(id);
                    if (msg != null) list.Add(msg);
                }
                return list;
            }
            return new List<IPushMessage>();
        }

        /// <summary>
        /// The ids come from the index, so processed or expired ids that are still indexed are
        /// included.
        /// </summary>
        public IEnumerable<string> IdempotentIds
            => _messageIdsByAssetId.SelectMany(kvp => kvp.Value.Keys).Distinct();

        public IEnumerable<IPushMessage> AllMessages
        {
            get
            {
                foreach (var entry in _messageIdsByAssetId)
                {
                    var assetId = entry.Key;
                    var ids = entry.Value.Keys.ToList();

                    // Waits on the asset's semaphore and holds it while that asset's messages are
                    // yielded. The finally releases it when the caller moves to the next asset or
                    // disposes the enumerator. If that asset's lock is already taken, the
                    // enumeration waits here until it is released.
                    AcquireAssetLock(assetId).Wait();
                    try
                    {
                        foreach (var id in ids)
                        {
                            var msg = Get(id);
                            if (msg != null)
                                yield return msg;
                        }
                    }
                    finally
                    {
                        ReleaseAssetLock(assetId);
                    }
                }
            }
        }

        public SemaphoreSlim AcquireAssetLock(Guid assetId)
        {
            return _lockManager.AcquireLock(assetId);
        }

        public void ReleaseAssetLock(Guid assetId)
        {
            _lockManager.ReleaseLock(assetId);
        }

        private void AddToIndex(Guid assetId, string id)
        {
            // The lock makes adding to a set atomic with removing an emptied set, so an id cannot
            // land in a set that is being dropped from the index.
            lock (_indexLock)
            {
                _messageIdsByAssetId.AddOrUpdate(assetId,
                    _ => new ConcurrentDictionary<string, byte> { [id] = 0 },
                    (_, dict) => { dict[id] = 0; return dict; });
            }
        }

        private void RemoveFromIndex(Guid assetId, string id)
        {
            lock (_indexLock)
            {
                if (_messageIdsByAssetId.TryGetValue(assetId, out var idSet))
                {
                    idSet.TryRemove(id, out _);
                    if (idSet.IsEmpty)
                        _messageIdsByAssetId.TryRemove(assetId, out _);
                }
            }
        }
    }
}
