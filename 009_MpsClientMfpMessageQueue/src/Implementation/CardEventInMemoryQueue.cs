/*
 * Retries card reader events that failed processing, holding them in a concurrent dictionary keyed
 * by a generated message id until they succeed or expire. Write hands each event to a background
 * task, which tries the processor once and stores the event only if that attempt fails. Listen
 * runs a loop on the caller's thread: it retries every stored entry, then waits 30 seconds, until
 * its token is cancelled. The processor's reader-initialized callback, registered at construction,
 * reports the event as handled and removes its message from the store.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Evritro.Mps.MfpHpAccessoriesCallbackService.Interfaces;
using Mps.Client.Mfp.MessageQueue.Interfaces;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.MessageQueue.Implementation
{
    public class CardEventInMemoryQueue : ICardEventQueueListener, ICardEventQueueWriter, ICardReaderInitializedHandler
    {
        /// <summary>
        /// CreationTime is set when an entry is stored after its first failed attempt, so the
        /// expiry check in Listen measures age from that point.
        /// </summary>
        private class CardEventInMemoryQueueEntry
        {
            public CardReaderEvent CardReaderEvent { get; private set; }
            public DateTime CreationTime { get; private set; }

            public CardEventInMemoryQueueEntry(CardReaderEvent cardReaderEvent)
            {
                CardReaderEvent = cardReaderEvent;
                CreationTime = DateTime.Now;
            }
        }

        /// <summary>
        /// The background write tasks, the Listen loop and the initialized callback all share this
        /// store, and ConcurrentDictionary lets them add, read and remove entries without extra
        /// locking.
        /// </summary>
        private ConcurrentDictionary<string, CardEventInMemoryQueueEntry> _backingStore = new ConcurrentDictionary<string, CardEventInMemoryQueueEntry>();
        private readonly ILogProvider _logger;
        private readonly ICardEventProcessor _cardEventProcessor;

        public CardEventInMemoryQueue(ILogProvider logger, ICardEventProcessor cardEventProcessor)
        {
            _logger = logger;
            _cardEventProcessor = cardEventProcessor;
            // From construction on, the processor can call CardReaderInitialized, which removes
            // the message id it is given.
            _cardEventProcessor.RegisterCardReaderInitializedHandlerCallback(CardReaderInitialized);
        }

        public Task Listen(CancellationToken token)
        {
            string source = "CardEventInMemoryQueue.Listen";
            while (true)
            {
                // Cancellation is checked once per pass. A cancel during the 30-second wait ends
                // that wait early, because WaitOne waits on the token's handle, and the loop then
                // returns here.
                if (token.IsCancellationRequested)
                {
                    _logger.Runtime.Log(Vendor.Hp, $"[{source}] Memory Queue listener cancelled by client.");
                    return Task.CompletedTask;
                }

                try
                {
                    // Keys returns a snapshot. Entries added during a pass wait for the next pass,
                    // and entries removed meanwhile fail the lookup below.
                    foreach (var messageId in _backingStore.Keys)
                    {
                        _logger.Runtime.LogVerbose(Vendor.Hp, $"[{source}] Received message: {messageId}");

                        CardEventInMemoryQueueEntry cardEventInMemoryQueueEntry;

                        bool foundKey = _backingStore.TryGetValue(messageId, out cardEventInMemoryQueueEntry);

                        if (!foundKey)
                        {
                            _logger.Runtime.LogVerbose(Vendor.Hp, $"[{source}] Received message: {messageId} was empty at the time of processing");
                            continue;
                        }

                        CardReaderEvent cardReaderEvent = cardEventInMemoryQueueEntry.CardReaderEvent;

                        bool processed;
                        try
                        {
                            // A throwing processor counts as not processed, so one bad event does
                            // not end the pass.
                            processed = _cardEventProcessor.ProcessCardEvent(cardReaderEvent, messageId);
                        }
                        catch (Exception ex)
                        {
                            _logger.Runtime.LogError(Vendor.Hp, ex, $"[{source}] Error processing message: {messageId}");
                            processed = false;
                        }

                        _logger.Runtime.LogVerbose(Vendor.Hp, $"[{source}] Message {messageId} Processing Complete.");

                        if (processed)
                        {
                            DeleteMessage(messageId);
                        }
                        else if ((DateTime.Now - cardEventInMemoryQueueEntry.CreationTime).TotalMinutes > 60)
                        {
                            DeleteMessage(messageId);
                            _logger.Runtime.LogError(Vendor.Hp, $"[{source}] Card event expired before being processed for aset id: {cardReaderEvent.AssetId} and event type: {cardReaderEvent.EventType}");
                        }

                    }

                    // Waits 30 seconds between passes, or less if the token is cancelled.
                    token.WaitHandle.WaitOne(TimeSpan.FromSeconds(30));
                }
                catch (Exception ex)
                {
                    _logger.Runtime.LogError(Vendor.Hp, ex, $"[{source}] Unexpected error in card listener. Retrying...");
                    // After an unexpected error the loop retries after one second instead of 30.
                    token.WaitHandle.WaitOne(TimeSpan.FromSeconds(1));
                }
            }
        }

        public void Write(CardReaderEvent cardReaderEvent)
        {
            // Each write gets a fresh GUID string, so the same event written twice is stored under
            // two ids.
            string messageId = Guid.NewGuid().ToString();

            // Fire-and-forget: the caller returns before processing, and processor exceptions are
            // caught inside HandleEventWrite.
            Task.Run(() => HandleEventWrite(messageId, cardReaderEvent));
        }

        public void CardReaderInitialized(string messageId, Guid customerId, Guid assetId)
        {
            // Reports the attach as handled, then drops the message so Listen stops retrying it.
            // Removing an id that is not in the store does nothing.
            _cardEventProcessor.ProcessHandledEvent(messageId, "CardReaderAttached", customerId, assetId);
            DeleteMessage(messageId);
        }

        private void HandleEventWrite(string messageId, CardReaderEvent cardReaderEvent)
        {
            string source = "CardEventInMemoryQueue.HandleEventWrite";
            _logger.Runtime.LogVerbose(Vendor.Hp, $"[{source}] processing message: {messageId}");

            bool processed;
            try
            {
                processed = _cardEventProcessor.ProcessCardEvent(cardReaderEvent, messageId);
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Hp, ex, $"[{source}] Error processing message: {messageId}");
                processed = false;
            }

            _logger.Runtime.LogVerbose(Vendor.Hp, $"[{source}] Message {messageId} Processing Complete.");

            if (!processed)
            {
                // Only failures are stored, so an event that succeeds on its first try never
                // enters the dictionary.
                _backingStore[messageId] = new CardEventInMemoryQueueEntry(cardReaderEvent);
            }
        }

        private void DeleteMessage(string messageId)
        {
            // TryRemove returns false for a missing id and that result is ignored, so deleting
            // twice has no effect.
            _backingStore.TryRemove(messageId, out var _);
        }
    }
}
