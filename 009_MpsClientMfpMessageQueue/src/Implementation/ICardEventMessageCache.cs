using System;
using System.Collections.Generic;
using System.Threading;

namespace Mps.Client.Mfp.MessageQueue.Implementation
{
    public interface ICardEventMessageCache
    {
        bool AddOrUpdate(CardEventMessage message);
        bool TryRemove(string idempotentId, out CardEventMessage removed);
        CardEventMessage Get(string idempotentId);
        List<CardEventMessage> GetByAssetId(Guid assetId);
        IEnumerable<string> IdempotentIds { get; }
        IEnumerable<CardEventMessage> AllMessages { get; }
        SemaphoreSlim AcquireAssetLock(Guid assetId);
        void ReleaseAssetLock(Guid assetId);
    }
}
