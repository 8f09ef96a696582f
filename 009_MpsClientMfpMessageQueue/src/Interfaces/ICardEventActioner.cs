using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Mps.Client.Mfp.MessageQueue.Implementation;

namespace Mps.Client.Mfp.MessageQueue.Interfaces
{
    public interface ICardEventActioner
    {
        Task<Dictionary<string, object>> ProcessCardEvent(CardEventPushMessage message);
        Task<bool> ReleaseAllJobsForCardIdAsync(string cardId, Guid customerId, Guid assetId);
    }
}
