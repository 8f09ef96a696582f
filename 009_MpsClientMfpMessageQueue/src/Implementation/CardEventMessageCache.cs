/*
 * Keeps card event messages in a named MemoryCache keyed by idempotent id, alongside a per-asset
 * index of ids so that messages can be found by asset. AddOrUpdate writes to both. The cache's
 * removal callback, TryRemove and Get's expiry check all prune the index, and an asset is dropped
 * from it once it has no ids left. Reads skip processed, undated or expired messages. AllMessages
 * and the acquire and release methods share the per-asset semaphores handed out by the lock
 * manager.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Caching;
using System.Threading;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.MessageQueue.Implementation
{
    public class CardEventMessageCache : ICardEventMessageCache
    {
        private readonly MemoryCache _messages;
        /// <summary>
        /// The inner dictionaries act as concurrent sets of ids; only their keys are read, and each
        /// is stored with the value 0.
        /// </summary>
        private readonly ConcurrentDictionary<System.Guid, ConcurrentDictionary<string, byte>> _messageIdsByAssetId;
        private readonly int _expirationMs;
        private readonly ILogProvider _logger;
        
        private readonly IAssetLockManager _lockManager;

        public CardEventMessageCache(int expirationMs, ILogProvider logger)
        {
            _messages = new MemoryCache("CardEventManager");
            _messageIdsByAssetId = new ConcurrentDictionary<System.Guid, ConcurrentDictionary<string, byte>>();
            _expirationMs = expirationMs;
            _logger = logger;
            _lockManager = new AssetLockManager();
        }

        private int GetExpirationMsForEventType(string eventType)
        {
            if (eventType == "CardReaderAttached")
            {
                // Attach events live for 300000 ms whatever expiration the constructor received;
                // every other event type uses the constructor's value.
                return 300000; // 5 minutes
            }
            return _expirationMs;
        }

        // Messages added to the cache expire after a period, after which they are removed.
        // Returns True, if card event message is new, or if new updated event replaces existing one.

        public bool AddOrUpdate(CardEventMessage message)
        {
            var idempotentId = message.IdempotentId;

            var existingMessage = _messages.Get(idempotentId) as CardEventMessage;
            // Once a processed entry is removed here, the incoming message is treated as new and
            // the method returns true.
            if (existingMessage?.Processed == true)
            {
                // Always remove processed events on update attempts
                // The AddOrUpdate method expects new events - old processed events should not block new ones
                // Let it be removed so the new message gets added properly
                CardEventMessage removed;
                TryRemove(idempotentId, out removed);
                existingMessage = null;
            }

            var isNewEntry = existingMessage == null;

            // Determine expiration time based on event type
            int expirationMsForEvent = GetExpirationMsForEventType(message.CardReaderEvent.EventType);

            // Expiration is absolute from this write, so each update of the same id restarts the
            // clock.
            var policy = new CacheItemPolicy
            {
                AbsoluteExpiration = System.DateTimeOffset.UtcNow.AddMilliseconds(expirationMsForEvent),
                RemovedCallback = (CacheEntryRemovedArguments args) =>
                {
                    var itemIdempotentId = args.CacheItem.Key;
                    var itemMessage = args.CacheItem.Value as CardEventMessage;
                    // Runs whenever the cache drops the entry, including on expiry eviction, so
                    // the asset index does not keep ids of evicted messages.
                    if (itemMessage != null && _messageIdsByAssetId.TryGetValue(itemMessage.CardReaderEvent.AssetId, out var ids))
                    {
                        ids.TryRemove(itemIdempotentId, out _);
                        if (ids.IsEmpty)
                        {
                            _messageIdsByAssetId.TryRemove(itemMessage.CardReaderEvent.AssetId, out _);
                        }
                    }
                }
            };

            _messages.Set(idempotentId, message, policy);
            // The index is updated after Set, so the id ends up listed even if removing the
            // replaced entry has just taken it out of the asset's set.
            _messageIdsByAssetId.AddOrUpdate(message.CardReaderEvent.AssetId,
                _ => new ConcurrentDictionary<string, byte>(new[] { new KeyValuePair<string, byte>(idempotentId, 0) }),
                (_, dict) =>
                {
                    dict[idempotentId] = 0;
                    return dict;
                });
            // False means an unprocessed message with this id was already cached and has just been
            // overwritten.
            return isNewEntry;
        }

        // Removes card event message from cache and returns true if successful.

        public bool TryRemove(string idempotentId, out CardEventMessage removed)
        {
            // The index is cleaned here as well as in the removal callback, so it reflects the
            // removal as soon as this method returns; removing an id that is already gone has no
            // effect.
            removed = _messages.Remove(idempotentId) as CardEventMessage;
            if (removed != null)
            {
                if (_messageIdsByAssetId.TryGetValue(removed.CardReaderEvent.AssetId, out var ids))
                {
                    ids.TryRemove(idempotentId, out _);
                    if (ids.IsEmpty)
                    {
                        _messageIdsByAssetId.TryRemove(removed.CardReaderEvent.AssetId, out _);
                    }
                }
                return true;
            }
            return false;
        }

        // Returns unexpired card event message - if expired, removes from cache.
        
        public CardEventMessage Get(string idempotentId)
        {
            var message = _messages.Get(idempotentId) as CardEventMessage;
            if (message == null)
            {
                return null;
            }

            // Never return processed messages - they should be removed
            if (message.Processed)
            {
                return null;
            }

            // Messages without a creation time are never returned, but they stay cached until the
            // cache expires them.
            if (!message.CreationTime.HasValue)
            {
                return null;
            }

            // Get event-specific expiration time to properly check if message is expired
            int expirationMsForEvent = GetExpirationMsForEventType(message.CardReaderEvent.EventType);
            // Expiry counts from CreationTime, not from the last write. For example, an attach
            // event created at time t stops being returned at t plus 300000 ms even if it was
            // rewritten since, and it is removed at that point.
            var expirationTime = message.CreationTime.Value.AddMilliseconds(expirationMsForEvent);
            
            if (System.DateTime.UtcNow >= expirationTime)
            {
                CardEventMessage removed;
                TryRemove(idempotentId, out removed);
                return null;
            }

            return message;
        }


        public List<CardEventMessage> GetByAssetId(System.Guid assetId)
        {
            if (_messageIdsByAssetId.TryGetValue(assetId, out var ids))
            {
                var result = new List<CardEventMessage>();
                // Enumerating the concurrent keys tolerates Get removing expired ids from this
                // same set during the loop.
                foreach (var idempotentId in ids.Keys)
                {
                    var message = Get(idempotentId);
                    if (message != null)
                    {
                        result.Add(message);
                    }
                }
                return result;
            }
            // An unknown asset yields an empty list, never null.
            return new List<CardEventMessage>();
        }

        // Return all idempotent ids in cache.
        
        public IEnumerable<string> IdempotentIds
        {
            // Built from the index, so it can include ids whose messages are processed or past
            // their expiry but not yet evicted.
            get => _messageIdsByAssetId.SelectMany(kvp => kvp.Value.Keys).Distinct();
        }

        public IEnumerable<CardEventMessage> AllMessages
        {
            get
            {
                foreach (var idMapping in _messageIdsByAssetId)
                {
                    var assetId = idMapping.Key;
                    // The ids are copied before locking, so ids added during this pass are not
                    // visited.
                    var messageIds = idMapping.Value.Keys.ToList();

                    // Each asset's semaphore stays held while its messages are yielded, so it is
                    // held during the caller's work on them. The caller must finish or dispose the
                    // enumeration so that the finally block releases it.
                    AcquireAssetLock(assetId).Wait();
                    try
                    {
                        foreach (var id in messageIds)
                        {
                            var message = Get(id);
                            if (message != null)
                            {
                                yield return message;
                            }
                        }
                    }
                    finally
                    {
                        ReleaseAssetLock(assetId);
                    }
                }
            }
        }

        // Delegate locking to the lock manager.
        public SemaphoreSlim AcquireAssetLock(System.Guid assetId)
        {
            return _lockManager.AcquireLock(assetId);
        }

        public void ReleaseAssetLock(System.Guid assetId)
        {
            _lockManager.ReleaseLock(assetId);
        }
    }
}
