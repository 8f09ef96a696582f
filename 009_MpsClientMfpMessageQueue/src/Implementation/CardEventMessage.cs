/*
 * Wraps a card reader event with queue bookkeeping: a deletion key, creation and last-write times,
 * a write count, and mutable authentication and processed flags. The idempotent id is fixed once
 * in the constructor from the event, so messages built from equal events share an id. Increment
 * builds the next copy instead of changing this one, and carries the flags over as they stand at
 * that moment.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Evritro.Mps.MfpHpAccessoriesCallbackService.Interfaces;


namespace Mps.Client.Mfp.MessageQueue.Implementation
{
    public class CardEventMessage
    {
        public string DeletionKey { get; }
        public DateTime? CreationTime { get; }
        public CardReaderEvent CardReaderEvent { get; }
        
        public DateTime LastWriteTime { get; }
        public int WriteCount { get; }

        // Track whether a card on this cloud instance was successfully swiped.
        public bool IsAuthenticated { get; set; }
        public DateTime? AuthenticatedUntil { get; set; }
        public bool Processed { get; set; }
        private readonly string _idempotentId;
        public string IdempotentId => _idempotentId;

        public CardEventMessage(string deletionKey, DateTime? creationTime,
            CardReaderEvent cardReaderEvent, int writeCount, DateTime lastWriteTime,
            bool isAuthenticated = false, DateTime? authenticatedUntil = null, bool processed = false)
        {
            // A null deletion key is replaced by a fresh GUID string, so every message has a key.
            DeletionKey = deletionKey ?? Guid.NewGuid().ToString();
            CreationTime = creationTime;
            CardReaderEvent = cardReaderEvent;

            WriteCount = writeCount;
            LastWriteTime = lastWriteTime;

            IsAuthenticated = isAuthenticated;
            AuthenticatedUntil = authenticatedUntil;
            Processed = processed;

            try
            {
                // If id generation throws, the fallback id ends in a new GUID, so such messages
                // never match each other. A null event takes this path and gives
                // unserializable-null- followed by 32 hex digits.
                _idempotentId = GenerateIdempotentId(cardReaderEvent);
            }
            catch
            {
                _idempotentId = $"unserializable-{cardReaderEvent?.GetType().Name ?? "null"}-{Guid.NewGuid():N}";
            }
        }

        // Generates IdempotentId for CardEventMessage instances.
        // Maintains idempotence for identical CardReaderEvent instances to enable logical equality comparison.

        public static string GenerateIdempotentId(CardReaderEvent cardReaderEvent)
        {
            if (cardReaderEvent == null)
            {
                throw new ArgumentNullException(nameof(cardReaderEvent), "CardReaderEvent cannot be null.");
            }

            // Attach and detach events for one asset both map to the asset id plus -event, so they
            // share a single id per asset.
            if ((cardReaderEvent.EventType == "CardReaderAttached") ||
                (cardReaderEvent.EventType == "CardReaderDetached"))
            {
                return $"{cardReaderEvent.AssetId}-event";
            }

            // Any other event is serialized to JSON, UTF-8 encoded and MD5-hashed. The 16 hash
            // bytes become 32 lowercase hex characters once BitConverter's dashes are removed, so
            // equal JSON always gives the same id.
            var serializedCardReaderEvent = JsonConvert.SerializeObject(cardReaderEvent);
            using (var md5 = MD5.Create())
            {
                var inputBytes = Encoding.UTF8.GetBytes(serializedCardReaderEvent);
                var hashBytes = md5.ComputeHash(inputBytes);
                return BitConverter.ToString(hashBytes).Replace("-", "").ToLowerInvariant();
            }
        }

        public CardEventMessage Increment()
        {
            // The id is recomputed from the same event, so the copy keeps this message's id unless
            // the fallback GUID path was taken.
            return new CardEventMessage(DeletionKey, CreationTime, CardReaderEvent, WriteCount + 1, DateTime.UtcNow, IsAuthenticated, AuthenticatedUntil, Processed);
        }

    }
}
