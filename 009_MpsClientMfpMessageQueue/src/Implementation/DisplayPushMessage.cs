using Newtonsoft.Json;
using System;
using System.Security.Cryptography;
using System.Text;
using Mps.Client.Mfp.MessageQueue.Interfaces;

namespace Mps.Client.Mfp.MessageQueue.Implementation
{
    /// <summary>
    /// Represents a push message for display text messages to be sent to signalR clients.
    /// </summary>
    public class DisplayPushMessage : IPushMessage
    {
        /// <summary>
        /// Gets the type of message.
        /// </summary>
        public string MessageType => "DisplayMessage";

        /// <summary>
        /// Gets the unique identifier for this message.
        /// </summary>
        public string IdempotentId { get; }

        /// <summary>
        /// Gets the Asset ID to which this display message should be sent.
        /// </summary>
        public Guid AssetId { get; }

        /// <summary>
        /// Gets the display payload containing title, body, severity, and extended data.
        /// </summary>
        public DisplayPayload Payload { get; }

        /// <summary>
        /// Gets or sets a value indicating whether this message has been processed.
        /// </summary>
        public bool Processed { get; set; }

        /// <summary>
        /// Gets the expiration time of this message.
        /// </summary>
        public DateTime ExpiresAt { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="DisplayPushMessage"/> class.
        /// </summary>
        /// <param name="assetId">The asset ID to route the message to.</param>
        /// <param name="payload">The display payload (title, body, severity, extendedData).</param>
        [JsonConstructor]
        public DisplayPushMessage(Guid assetId, DisplayPayload payload)
        {
            // No null check on payload; a null payload is carried through and yields null fields
            // in the ID and in the actioner's output.
            AssetId = assetId;
            Payload = payload;
            // The ID depends only on asset and content, so identical text sent twice to one asset
            // counts as a duplicate.
            IdempotentId = GenerateIdempotentId(assetId, payload);
            // Display messages expire after 20 seconds - they're fire-and-forget notifications
            ExpiresAt = DateTime.UtcNow.AddSeconds(20);
        }

        /// <summary>
        /// Generates a unique identifier for this display message.
        /// Uses a hash of assetId + content to ensure uniqueness (idempotency).
        /// Includes event type prefix to distinguish from other message types.
        /// </summary>
        private static string GenerateIdempotentId(Guid assetId, DisplayPayload payload)
        {
            // Each field is listed explicitly, so adding a property to DisplayPayload does not
            // change the ID unless it is added here too.
            var stablePayload = new
            {
                assetId,
                payload?.Title,
                payload?.Body,
                payload?.Severity,
                payload?.ExtendedData
            };

            // ExtendedData is serialized in the dictionary's own enumeration order, so the same
            // entries added in a different order can produce a different ID.
            var jsonPayload = JsonConvert.SerializeObject(stablePayload);

            using (var md5 = MD5.Create())
            {
                var inputBytes = Encoding.UTF8.GetBytes(jsonPayload);
                var hashBytes = md5.ComputeHash(inputBytes);
                // The "DisplayMessage:" prefix keeps these IDs distinct from the bare hex IDs used
                // for card events.
                return "DisplayMessage:" + BitConverter.ToString(hashBytes).Replace("-", "").ToLowerInvariant();
            }
        }
    }
}
