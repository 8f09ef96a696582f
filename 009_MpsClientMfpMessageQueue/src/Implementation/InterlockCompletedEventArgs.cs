using System;
using System.Collections.Generic;

namespace Mps.Client.Mfp.MessageQueue.Implementation
{
    /// <summary>
    /// Event arguments for interlock completion events.
    /// </summary>
    public class InterlockCompletedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the asset ID for which the interlock completed.
        /// </summary>
        public Guid AssetId { get; }

        /// <summary>
        /// Gets the number of messages processed.
        /// </summary>
        public int MessageCount { get; }

        /// <summary>
        /// Gets the specific messages that were processed.
        /// </summary>
        public List<ProcessedMessageInfo> ProcessedMessages { get; }

        /// <summary>
        /// Gets when the interlock completed.
        /// </summary>
        public DateTime CompletionTime { get; }

        /// <summary>
        /// Initializes a new instance of the InterlockCompletedEventArgs.
        /// </summary>
        public InterlockCompletedEventArgs(Guid assetId, int messageCount, List<ProcessedMessageInfo> processedMessages, DateTime completionTime)
        {
            AssetId = assetId;
            MessageCount = messageCount;
            // A null list becomes an empty one, so handlers can read Count without a null check.
            ProcessedMessages = processedMessages ?? new List<ProcessedMessageInfo>();
            CompletionTime = completionTime;
        }

        /// <summary>
        /// Initializes a new instance of the InterlockCompletedEventArgs from an InterlockCompletionMessage.
        /// </summary>
        public InterlockCompletedEventArgs(InterlockCompletionMessage message)
            : this(message.AssetId, message.MessageCount, message.ProcessedMessages, message.CompletionTime)
        {
        }
    }
}
