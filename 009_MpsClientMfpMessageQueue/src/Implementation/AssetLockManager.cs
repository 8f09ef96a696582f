/*
 * Hands out one single-slot SemaphoreSlim per asset id and keeps it in a concurrent map. Callers
 * serialise work on an asset by waiting on the returned semaphore and later calling ReleaseLock.
 * Each acquire and release stamps the entry with the current UTC time. A background timer
 * regularly drops entries that have been idle past the expiration and whose semaphore is free, and
 * Dispose stops that timer.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;

namespace Mps.Client.Mfp.MessageQueue.Implementation
{
    public class AssetLockManager : IAssetLockManager, IDisposable
    {
        private readonly ConcurrentDictionary<Guid, LockWrapper> _locks = new ConcurrentDictionary<Guid, LockWrapper>();
        private readonly Timer _cleanupTimer;
        private readonly TimeSpan _lockExpiration;

        public AssetLockManager(
            TimeSpan? lockExpiration = null,
            TimeSpan? cleanupInterval = null)
        {
            // By default an entry expires after 30 minutes idle and cleanup runs every 5 minutes;
            // the first cleanup fires one interval after construction.
            _lockExpiration = lockExpiration ?? TimeSpan.FromMinutes(30);
            var interval = cleanupInterval ?? TimeSpan.FromMinutes(5);

            _cleanupTimer = new Timer(
                CleanupExpiredLocks,
                null,
                interval,
                interval
            );
        }

        /// <summary>
        /// This method does not wait on the semaphore, so the caller must Wait or WaitAsync on it.
        /// Because of GetOrAdd, concurrent callers for the same id receive the same instance.
        /// </summary>
        public SemaphoreSlim AcquireLock(Guid assetId)
        {
            var lockWrapper = _locks.GetOrAdd(assetId, _ => new LockWrapper());
            lockWrapper.Touch();
            return lockWrapper.Semaphore;
        }

        public void ReleaseLock(Guid assetId)
        {
            // An id with no entry, because it was never acquired or was already cleaned up, is
            // ignored and nothing is released.
            if (_locks.TryGetValue(assetId, out var lockWrapper))
            {
                lockWrapper.Semaphore.Release();
                lockWrapper.Touch();
            }
        }

        private class LockWrapper
        {
            public SemaphoreSlim Semaphore { get; }
            public DateTime LastAccessTime { get; set; }

            public LockWrapper()
            {
                Semaphore = new SemaphoreSlim(1, 1);
                LastAccessTime = DateTime.UtcNow;
            }

            public void Touch()
            {
                LastAccessTime = DateTime.UtcNow;
            }
        }

        private void CleanupExpiredLocks(object state)
        {
            var cutoffTime = DateTime.UtcNow - _lockExpiration;

            // A CurrentCount of 1 means the single slot is free, so nobody holds the lock. The
            // candidates are checked again below because an entry can be touched between this
            // snapshot and its removal.
            var expiredLockKeys = _locks
                .Where(pair =>
                    pair.Value.LastAccessTime < cutoffTime &&
                    pair.Value.Semaphore.CurrentCount == 1) // No waiters
                .Select(pair => pair.Key)
                .ToList();

            foreach (var key in expiredLockKeys)
            {
                if (_locks.TryGetValue(key, out var lockWrapper) &&
                    lockWrapper.LastAccessTime < cutoffTime &&
                    lockWrapper.Semaphore.CurrentCount == 1)
                {
                    _locks.TryRemove(key, out _);
                }
            }
        }

        public void Dispose()
        {
            _cleanupTimer?.Dispose();
        }
    }
}
