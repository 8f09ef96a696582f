using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Mps.Client.Mfp.MessageQueue.Interfaces
{
    /// <summary>
    /// What the device-facing code asks of the push service: pending messages for a device, and actioning them.
    /// </summary>
    public interface ICardEventActions
    {
        void MarkMessageForDeletion(string idempotentId);
        Task<IList<Dictionary<string, object>>> ActionAllForAssetAsync(Guid assetId);
        bool HasPendingMessages(Guid assetId);
    }
}
