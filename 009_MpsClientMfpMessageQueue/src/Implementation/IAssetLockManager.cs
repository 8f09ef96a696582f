using System;
using System.Threading;

namespace Mps.Client.Mfp.MessageQueue.Implementation
{
    /// <summary>
    /// One single-slot lock per asset; the caller waits on the returned semaphore and releases it once.
    /// </summary>
    public interface IAssetLockManager
    {
        SemaphoreSlim AcquireLock(Guid assetId);
        void ReleaseLock(Guid assetId);
    }
}
