using System;
using System.Collections.Generic;

namespace Mps.Client.Mfp.MessageQueue.Implementation
{
    /// <summary>
    /// Message published when an interlock ActionAllForAssetAsync call completes.
    /// Signals to workflows that event processing has finished and they can proceed.
    /// </summary>
    public class InterlockCompletionMessage
    {
        /// <summary>
        /// Gets the type of this message.
        /// </summary>
        public string MessageType => "InterlockCompletion";

        /// <summary>
        /// Gets or sets the asset ID for which the interlock completed.
        /// </summary>
        public Guid AssetId { get; set; }

        /// <summary>
        /// Gets or sets the number of messages processed.
        /// </summary>
        public int MessageCount { get; set; }

        /// <summary>
        /// Gets or sets the specific messages that were processed (idempotentId and eventType).
        /// </summary>
        public List<ProcessedMessageInfo> ProcessedMessages { get; set; }

        /// <summary>
        /// Gets or sets when the interlock completed.
        /// </summary>
        public DateTime CompletionTime { get; set; }

        /// <summary>
        /// Initializes a new instance of the InterlockCompletionMessage.
        /// </summary>
        public InterlockCompletionMessage()
        {
            // Starts with an empty list, so readers can use ProcessedMessages without a null check
            // unless a caller sets it to null.
            ProcessedMessages = new List<ProcessedMessageInfo>();
            // Defaults to the construction time; ActionAllForAssetAsync overwrites it with its own
            // timestamp.
            CompletionTime = DateTime.UtcNow;
        }
    }

    /// <summary>
    /// Information about a single message that was processed by the interlock.
    /// </summary>
    public class ProcessedMessageInfo
    {
        /// <summary>
        /// Gets or sets the idempotent ID of the processed message.
        /// </summary>
        public string IdempotentId { get; set; }

        /// <summary>
        /// Gets or sets the event type of the processed message.
        /// </summary>
        public string EventType { get; set; }
    }
}
