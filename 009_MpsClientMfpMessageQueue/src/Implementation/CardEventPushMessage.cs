using Newtonsoft.Json;
using Evritro.Mps.MfpHpAccessoriesCallbackService.Interfaces;
using System;
using System.Security.Cryptography;
using System.Text;
using Mps.Client.Mfp.MessageQueue.Interfaces;

namespace Mps.Client.Mfp.MessageQueue.Implementation
{
    /// <summary>
    /// Represents a push message containing card reader event data to be sent to signalR clients.
    /// </summary>
    public class CardEventPushMessage : IPushMessage
    {
        /// <summary>
        /// Time-to-live for <c>CardReaderAttached</c> events.
        /// Longer than <see cref="StandardEventExpirationMilliseconds"/>.
        /// </summary>
        private const int AttachEventExpirationMilliseconds = 300000; // 5 minutes

        /// <summary>
        /// Time-to-live for all other card reader events.
        /// </summary>
        private const int StandardEventExpirationMilliseconds = 20000; // 20 seconds

        /// <summary>
        /// Assigned once in the constructor and never changed, so Increment's copy recomputes it
        /// from the same event and gets the same value for the same event data.
        /// </summary>
        private readonly string _idempotentId;

        /// <summary>
        /// Gets the deletion key for this message.
        /// </summary>
        public string DeletionKey { get; }

        /// <summary>
        /// Gets the creation time of this message.
        /// </summary>
        public DateTime? CreationTime { get; }

        /// <summary>
        /// Gets the card reader event data contained in this message.
        /// </summary>
        public Evritro.Mps.MfpHpAccessoriesCallbackService.Interfaces.CardReaderEvent CardReaderEvent { get; }

        /// <summary>
        /// Gets the timestamp of the last write to this message.
        /// </summary>
        public DateTime LastWriteTime { get; }

        /// <summary>
        /// Gets the count of writes to this message.
        /// </summary>
        public int WriteCount { get; }

        /// <summary>
        /// Gets or sets a value indicating whether the user is authenticated.
        /// </summary>
        public bool IsAuthenticated { get; set; }

        /// <summary>
        /// Gets or sets the expiration time for authentication.
        /// </summary>
        public DateTime? AuthenticatedUntil { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this message has been processed.
        /// </summary>
        public bool Processed { get; set; }

        /// <summary>
        /// Gets the type of message.
        /// </summary>
        public string MessageType => CardReaderEvent.EventType;

        /// <summary>
        /// Gets the Asset ID associated with the card reader event payload
        /// </summary>
        public Guid AssetId => CardReaderEvent.AssetId;

        /// <summary>
        /// Gets the expiration time of this message.
        /// </summary>
        public DateTime ExpiresAt { get; set;}

        /// <summary>
        /// Initializes a new instance of the <see cref="CardEventPushMessage"/> class.
        /// </summary>
        /// <param name="deletionKey">The deletion key for this message.</param>
        /// <param name="creationTime">The creation time of this message.</param>
        /// <param name="cardReaderEvent">The card reader event data.</param>
        /// <param name="writeCount">The count of writes to this message.</param>
        /// <param name="lastWriteTime">The timestamp of the last write.</param>
        /// <param name="isAuthenticated">Indicates whether the user is authenticated.</param>
        /// <param name="authenticatedUntil">The expiration time for authentication.</param>
        /// <param name="processed">Indicates whether this message has been processed.</param>
        public CardEventPushMessage(string deletionKey, DateTime? creationTime, Evritro.Mps.MfpHpAccessoriesCallbackService.Interfaces.CardReaderEvent cardReaderEvent, int writeCount,
            DateTime lastWriteTime, bool isAuthenticated = false, DateTime? authenticatedUntil = null, bool processed = false)
        {
            // A null deletion key is replaced by a fresh GUID, so two messages built with null
            // keys never share a deletion key.
            DeletionKey = deletionKey ?? Guid.NewGuid().ToString();
            CreationTime = creationTime;
            CardReaderEvent = cardReaderEvent;
            WriteCount = writeCount;
            LastWriteTime = lastWriteTime;
            IsAuthenticated = isAuthenticated;
            AuthenticatedUntil = authenticatedUntil;
            // ExpiresAt is taken from the current time on every construction, so Increment also
            // pushes the expiry forward.
            Processed = processed;
            // Set expiration time for message cleanup — attach events get a longer TTL,
            // all other event types get the standard 20 s TTL.
            ExpiresAt = DateTime.UtcNow.AddMilliseconds(
                cardReaderEvent?.EventType == "CardReaderAttached"
                    ? AttachEventExpirationMilliseconds
                    : StandardEventExpirationMilliseconds);

            // Generate idempotent ID with error handling
            try
            {
                // GenerateIdempotentId throws on a null event, so a null event always ends up with
                // the fallback ID.
                _idempotentId = GenerateIdempotentId(cardReaderEvent);
            }
            catch
            {
                // Fallback to a safe ID if serialization fails
                _idempotentId = $"unserializable-{cardReaderEvent?.GetType().Name ?? "null"}-{Guid.NewGuid():N}";
            }
        }

        /// <summary>
        /// A message for an event just received: created now, not yet written again.
        /// </summary>
        public CardEventPushMessage(Evritro.Mps.MfpHpAccessoriesCallbackService.Interfaces.CardReaderEvent cardReaderEvent, string deletionKey)
            : this(deletionKey, DateTime.UtcNow, cardReaderEvent, 0, DateTime.UtcNow)
        {
        }

        /// <summary>
        /// Gets the unique identifier for this message.
        /// </summary>
        public string IdempotentId => _idempotentId;

        /// <summary>
        /// Generates a unique identifier for a card reader event.
        /// For CardReaderAttached and CardReaderDetached events, uses AssetId only since ONLY ONE should ever exist per asset per session.
        /// For other events, creates a hash of the serialized event to uniquely identify duplicate messages.
        /// </summary>
        /// <param name="cardReaderEvent">The card reader event to generate an ID for.</param>
        /// <returns>A unique string identifier for the event.</returns>
        public static string GenerateIdempotentId(Evritro.Mps.MfpHpAccessoriesCallbackService.Interfaces.CardReaderEvent cardReaderEvent)
        {
            if (cardReaderEvent == null)
            {
                // The null check runs before any use of EventType, so the constructor's catch
                // turns this case into the "unserializable-null-..." ID.
                throw new ArgumentNullException(nameof(cardReaderEvent), "CardReaderEvent cannot be null.");
            }

            // For attached/detached events, use AssetId only since ONLY ONE should ever exist per asset per session
            if (cardReaderEvent.EventType == "CardReaderAttached" ||
                cardReaderEvent.EventType == "CardReaderDetached")
            {
                // Every attach or detach for one asset gets the same ID, e.g. "{assetId}-event",
                // so a later attach or detach for that asset maps to the same cache entry as the
                // earlier one.
                return $"{cardReaderEvent.AssetId}-event";
            }

            // For other events, create a JSON representation of the whole event.
            var jsonPayload = JsonConvert.SerializeObject(cardReaderEvent);

            // MD5 here only compresses the JSON into a fixed-length key for spotting duplicates;
            // two events that serialize to identical JSON get the same ID.
            using (var md5 = MD5.Create())
            {
                var inputBytes = Encoding.UTF8.GetBytes(jsonPayload);
                var hashBytes = md5.ComputeHash(inputBytes);
                // Gives 32 lowercase hex characters, e.g. bytes 0A-1B becomes "0a1b".
                return BitConverter.ToString(hashBytes).Replace("-", "").ToLowerInvariant();
            }
        }

        /// <summary>
        /// Creates a new instance of <see cref="CardEventPushMessage"/> with incremented write count and updated timestamp.
        /// </summary>
        /// <returns>A new <see cref="CardEventPushMessage"/> instance.</returns>
        public CardEventPushMessage Increment()
        {
            // Returns a copy rather than changing this instance; the caller has to store the
            // returned message for the new count to be kept.
            return new CardEventPushMessage(
                DeletionKey,
                CreationTime,
                CardReaderEvent,
                WriteCount + 1,
                DateTime.UtcNow,
                IsAuthenticated,
                AuthenticatedUntil,
                Processed);
        }
    }
}
