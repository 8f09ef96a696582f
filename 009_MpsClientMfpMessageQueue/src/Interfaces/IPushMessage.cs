using System;

namespace Mps.Client.Mfp.MessageQueue.Interfaces
{
    /// <summary>
    /// A message waiting to be actioned for one device (asset); the idempotent id spots duplicates.
    /// </summary>
    public interface IPushMessage
    {
        string MessageType { get; }
        string IdempotentId { get; }
        Guid AssetId { get; }
        bool Processed { get; set; }
        DateTime ExpiresAt { get; }
    }
}
