using System;
using System.Collections.Generic;
using System.Threading;

namespace Mps.Client.Mfp.MessageQueue.Interfaces
{
    public interface IPushMessageCache
    {
        /// <summary>
        /// True when the message is new (no live, unprocessed message held its id).
        /// </summary>
        bool AddOrUpdate(IPushMessage message);
        bool TryRemove(string idempotentId, out IPushMessage removed);
        IPushMessage Get(string idempotentId);
        List<IPushMessage> GetByAssetId(Guid assetId);
        SemaphoreSlim AcquireAssetLock(Guid assetId);
        void ReleaseAssetLock(Guid assetId);
    }
}
