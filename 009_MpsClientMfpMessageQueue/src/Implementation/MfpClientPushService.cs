/*
 * Receives push messages from listeners, caches them, and keeps re-sending notifications until
 * each is actioned or dropped. Each new message gets a background retry loop that calls the
 * notifier with growing delays; the loop ends once the cached copy is gone or marked Processed.
 * ActionAllForAssetAsync holds a per-asset lock from the cache while it runs each unprocessed
 * message through the first matching actioner, removes it, and publishes a completion listing the
 * messages. Publishers' InterlockCompleted events come back into OnInterlockCompleted, which marks
 * and removes the listed messages. Start must run before messages arrive, because the retry loops
 * read the cancellation source it creates.
 */
using Mps.Client.Mfp.MessageQueue.Interfaces;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Mps.Client.Mfp.MessageQueue.Implementation
{
    /// <summary>
    /// Main service for handling push events from card readers and processing them through registered actioners.
    /// </summary>
    public class MfpClientPushService : IChildService, ICardEventActions
    {
        private readonly IEnumerable<IEventListener> _listeners;
        private readonly IEnumerable<IEventPublisher> _eventPublishers;
        private readonly IPushMessageCache _cache;
        private readonly IEnumerable<IPushMessageActioner> _actioners;
        private readonly IPushMessageNotifier _notifier;
        private readonly ILogProvider _logger;
        /// <summary>
        /// Keyed by idempotent ID and holding the running loop task. Removing an entry does not
        /// cancel its loop; the loop stops when its cache entry disappears or is Processed, or when
        /// the service token is cancelled.
        /// </summary>
        private readonly ConcurrentDictionary<string, Task> _retryTimers;
        /// <summary>
        /// Created by Start and cancelled by Stop; this one token is shared by every retry loop.
        /// </summary>
        private CancellationTokenSource _serviceCts;
        private readonly IMessageQueueMetrics _metrics;

        /// <summary>
        /// Initializes a new instance of the MfpClientPushService.
        /// </summary>
        public MfpClientPushService(
            IEnumerable<IEventListener> listeners,
            IEnumerable<IEventPublisher> eventPublishers,
            IPushMessageCache cache,
            IEnumerable<IPushMessageActioner> actioners,
            IPushMessageNotifier notifier,
            IMessageQueueMetrics metrics,
            ILogProvider logger)
        {
            _listeners = listeners;
            // A null publisher set becomes empty, so the subscription loop and the Any() check in
            // ActionAllForAssetAsync need no null test.
            _eventPublishers = eventPublishers ?? Enumerable.Empty<IEventPublisher>();
            _cache = cache;
            _actioners = actioners;
            _notifier = notifier;
            _logger = logger;
            _retryTimers = new ConcurrentDictionary<string, Task>();
            _metrics = metrics;

            // Subscribed for the lifetime of this object, so every message any listener raises
            // passes through OnEventReceived.
            foreach (var listener in _listeners)
            {
                listener.EventReceived += OnEventReceived;
            }

            // Subscribe to interlock completion events from registered publishers
            foreach (var publisher in _eventPublishers)
            {
                publisher.InterlockCompleted += OnInterlockCompleted;
                _logger.Runtime.LogVerbose(Vendor.MpsClient, $"[MfpClientPushService] Subscribed to InterlockCompleted event for {publisher.GetType().Name}");
            }
        }

        internal IPushMessageCache Cache => _cache;

        /// <summary>
        /// Starts the service and all registered listeners.
        /// </summary>
        public void Start()
        {
            // Each Start creates a fresh source, so a token cancelled by an earlier Stop does not
            // end loops started afterwards.
            _serviceCts = new CancellationTokenSource();

            foreach (var listener in _listeners)
            {
                // Listener starts run on the thread pool and are not awaited, so Start returns
                // before they finish.
                Task.Run(async () => await listener.StartAsync(_serviceCts.Token));
            }

            _logger.Runtime.Log(Vendor.MpsClient, "MfpClientPushService started");
        }

        /// <summary>
        /// Stops the service and all registered listeners.
        /// </summary>
        public void Stop()
        {
            try
            {
                // Cancelling makes every retry loop leave at its next Task.Delay or its next while
                // check.
                _serviceCts?.Cancel();
            }
            catch (ObjectDisposedException)
            {
                // Expected during shutdown if cancellation source is already disposed
            }

            foreach (var listener in _listeners)
            {
                listener.Stop();
            }

            // Only the task references are dropped here; cached messages stay in the cache.
            _retryTimers.Clear();

            _logger.Runtime.Log(Vendor.MpsClient, "MfpClientPushService stopped");
        }

        /// <summary>
        /// Disposes of the service resources.
        /// </summary>
        public void Dispose()
        {
            // Stop runs first so the source is cancelled before it is disposed.
            Stop();
            _serviceCts?.Dispose();
        }

        /// <summary>
        /// Marks a message for deletion identified by its idempotent identifier when all the actioners have processed the card event.
        /// </summary>
        /// <param name="idempotentId">The idempotent identifier for the message.</param>
        public void MarkMessageForDeletion(string idempotentId)
        {
            var methodName = "MfpClientPushService.MarkMessageForDeletion";

            if (string.IsNullOrEmpty(idempotentId))
            {
                _logger.Runtime.LogError(Vendor.MpsClient, $"[{methodName}] Cannot mark null or empty idempotentId for deletion");
                return;
            }

            // Stop the retry timer and remove the message from the cache.
            StopRetryTimer(idempotentId);

            _logger.Runtime.LogVerbose(Vendor.MpsClient, $"[{methodName}] Marked message {idempotentId} for deletion");
        }

        private void OnEventReceived(object sender, IPushMessage message)
        {
            var methodName = "MfpClientPushService.OnEventReceived";

            // Cache the message
            if (_cache.AddOrUpdate(message))
            {
                // A retry loop starts only when the cache accepts the message; a rejected
                // duplicate or older message is only logged.
                _logger.Runtime.Log(Vendor.MpsClient, $"[{methodName}] Received new card event message {message.IdempotentId} for asset {message.AssetId}. Starting retry timer.");

                // Start retry timer for this asset
                StartRetryTimer(message);
                // Counts accepted messages only.
                _metrics.IncrementMessageQueueListenerReceiveEvent();
            }
            else
            {
                _logger.Runtime.LogVerbose(Vendor.MpsClient, $"[{methodName}] Received duplicate or older card event message {message.IdempotentId} for asset {message.AssetId}. Ignoring.");
            }
        }

        private void OnInterlockCompleted(object sender, InterlockCompletedEventArgs e)
        {
            var methodName = "MfpClientPushService.OnInterlockCompleted";

            // ProcessedMessages is never null here, because both InterlockCompletedEventArgs
            // constructors replace null with an empty list.
            _logger.Runtime.LogVerbose(Vendor.MpsClient,
                $"[{methodName}] Received interlock completion for asset {e.AssetId}, stopping retry timers for {e.ProcessedMessages.Count} specific message(s)");

            try
            {
                // Mark ONLY the messages that were actually processed in ActionAllForAssetAsync
                // Other cached messages remain for the next ActionAllForAssetAsync call to pick up
                foreach (var processedMessage in e.ProcessedMessages)
                {
                    var cachedMessage = _cache.Get(processedMessage.IdempotentId);
                    if (cachedMessage != null)
                    {
                        // Flagging the shared cached object first means any loop or
                        // ActionAllForAssetAsync call that already holds it skips it, even before
                        // the removal below.
                        cachedMessage.Processed = true;
                    }

                    StopRetryTimer(processedMessage.IdempotentId);

                    _logger.Runtime.LogVerbose(Vendor.MpsClient,
                        $"[{methodName}] Stopped retry timer for message {processedMessage.IdempotentId} (type: {processedMessage.EventType}) on asset {e.AssetId}");
                }

                _logger.Runtime.LogVerbose(Vendor.MpsClient,
                    $"[{methodName}] Stopped {e.ProcessedMessages.Count} retry timer(s) for asset {e.AssetId}");
            }
            catch (Exception ex)
            {
                // Because the try wraps the whole loop, one exception leaves the remaining listed
                // messages unmarked and still cached.
                _logger.Runtime.LogError(Vendor.MpsClient, ex,
                    $"[{methodName}] Error handling interlock completion for asset {e.AssetId}");
            }
        }

        private void StartRetryTimer(IPushMessage message)
        {
            string methodName = $"MfpClientPushService.StartRetryTimer";

            _logger.Runtime.LogVerbose(Vendor.MpsClient, $"[{methodName}] called.");
            // The loop runs on the thread pool and sends a notification, then waits, until the
            // message leaves the cache, is Processed, or the service is cancelled.
            var timerTask = Task.Run(async () =>
            {
                const int initialDelay = 1000;
                const int maxDelay = 10000;
                const double backoffMultiplier = 1.5;
                // Each successful pass multiplies the delay by 1.5, truncated and capped at 10 s:
                // 1000, 1500, 2250, 3375, 5062, 7593, then 10000 ms from the seventh wait onward.
                var currentDelay = initialDelay;
                var attemptCount = 0;

                while (!_serviceCts.Token.IsCancellationRequested)
                {
                    // The cache is read again on each pass, so StopRetryTimer or a Processed flag
                    // set elsewhere ends the loop at its next check.
                    var cachedMessage = _cache.Get(message.IdempotentId);
                    if (cachedMessage == null || cachedMessage.Processed)
                    {
                        _logger.Runtime.LogVerbose(Vendor.MpsClient, $"[{methodName}] Exiting retry due to null or processed message in the cache.");
                        break;
                    }

                    try
                    {
                        _logger.Runtime.LogVerbose(Vendor.MpsClient,
                            $"[{methodName}] Sending notification for message {message.IdempotentId} for asset {message.AssetId} (attempt {attemptCount + 1}, delay {currentDelay}ms)");
                        var wasHandled = await _notifier.NotifyAsync(cachedMessage);
                        if (wasHandled)
                        {
                            _logger.Runtime.LogVerbose(Vendor.MpsClient, $"[{methodName}] Message {message.IdempotentId} handled directly by short-circuit — stopping retry.");
                            cachedMessage.Processed = true;
                            break;
                        }

                        // Uses the service token, so Stop cuts the wait short through the
                        // OperationCanceledException handler below.
                        await Task.Delay(currentDelay, _serviceCts.Token);

                        attemptCount++;
                        // Calculate next delay with exponential backoff, capped at maxDelay
                        currentDelay = (int)Math.Min(initialDelay * Math.Pow(backoffMultiplier, attemptCount), maxDelay);
                    }
                    catch (OperationCanceledException)
                    {
                        _logger.Runtime.LogVerbose(Vendor.MpsClient, $"[{methodName}] Retry timer cancelled for message {message.IdempotentId}");
                        break;
                    }
                    catch (Exception ex)
                    {
                        _logger.Runtime.LogError(Vendor.MpsClient, ex, $"[{methodName}] Error in retry timer for asset {message.AssetId}");
                        // An error does not advance attemptCount, so after this fixed 5 s pause
                        // the next pass keeps the same backoff delay.
                        await Task.Delay(5000, _serviceCts.Token); // Wait before retrying on error
                    }
                }
                _logger.Runtime.LogVerbose(Vendor.MpsClient, $"[{methodName}] Exiting retry timer for message {message.IdempotentId}");
                // On every normal exit the timer entry and the cached message are both removed, so
                // a short-circuited message is also dropped from the cache.
                StopRetryTimer(message.IdempotentId);
            }, _serviceCts.Token);

            // If an entry for this ID already exists, TryAdd keeps the existing one, but the new
            // loop still runs.
            _retryTimers.TryAdd(message.IdempotentId, timerTask);
        }

        private void StopRetryTimer(string idempotentId)
        {
            // Removing the cache entry is what actually ends the loop, because its next Get
            // returns nothing.
            _retryTimers.TryRemove(idempotentId, out _);
            _cache.TryRemove(idempotentId, out _);
        }

        /// <summary>
        /// Actions all pending messages for the specified asset ID.
        /// </summary>
        /// <param name="assetId">The asset ID to action messages for.</param>
        /// <returns>A task containing a list of dictionaries with action results.</returns>
        public async Task<IList<Dictionary<string, object>>> ActionAllForAssetAsync(Guid assetId)
        {
            var methodName = "MfpClientPushService.ActionAllForAssetAsync";

            // Acquire asset lock from cache (manages all semaphore logic)
            var assetLock = _cache.AcquireAssetLock(assetId);
            // A null lock fails at once, before any waiting.
            if (assetLock == null)
            {
                throw new InvalidOperationException("Asset lock is null");
            }
            // The matching ReleaseAssetLock is in the finally block, so the lock is released
            // whether processing succeeds or throws.
            await assetLock.WaitAsync();

            var results = new List<Dictionary<string, object>>();

            try
            {
                // Get all cached messages for the asset
                var messages = _cache.GetByAssetId(assetId).ToList();

                _logger.Runtime.LogVerbose(Vendor.MpsClient, $"[{methodName}] Processing {messages.Count} message(s) for asset {assetId}");

                // Mark each message as processed before actioning it
                foreach (var message in messages)
                {
                    if (message == null || message.Processed)
                    {
                        _logger.Runtime.LogVerbose(Vendor.MpsClient, $"[{methodName}] Skipping null or processed message with idempotentId {message?.IdempotentId} for asset {assetId}");
                        continue;
                    }

                    // The flag is set before actioning, so retry loops stop sending notifications
                    // and HasPendingMessages reports false while the action runs. A message whose
                    // action fails stays flagged and is removed in the finally block, so it is not
                    // retried.
                    message.Processed = true;

                    try
                    {
                        // The first matching actioner wins, so registration order matters. If none
                        // matches, First throws InvalidOperationException, which is logged below,
                        // and the message is dropped.
                        var actioner = _actioners.First(a => a.CanHandle(message));

                        var response = await actioner.ActionAsync(message);
                        // Each result pairs the message type with the actioner's output, for
                        // example eventType "DisplayMessage" with data holding Title, Body,
                        // Severity and ExtendedData.
                        var result = new Dictionary<string, object>
                        {
                            ["eventType"] = message.MessageType,
                            ["data"] = response
                        };
                        results.Add(result);
                        _logger.Runtime.LogVerbose(Vendor.MpsClient, $"[{methodName}] Actioned event type {message.MessageType} with idempotentId {message.IdempotentId} for asset {assetId}");
                    }
                    catch (Exception ex)
                    {
                        _logger.Runtime.LogError(Vendor.MpsClient, ex, $"[{methodName}] Error processing card event for asset {assetId}");
                    }
                    finally
                    {
                        // Runs on success and on failure, removing the message and its timer entry
                        // in both cases.
                        StopRetryTimer(message.IdempotentId);
                    }
                }

                // Publish completion immediately after processing all messages (before releasing lock)
                if (_eventPublishers.Any() && messages.Any())
                {
                    // Built from every fetched message, including those skipped above because they
                    // were already Processed.
                    var processedMessages = messages.Select(m => new ProcessedMessageInfo
                    {
                        IdempotentId = m.IdempotentId,
                        EventType = m.MessageType
                    }).ToList();

                    var completionMessage = new InterlockCompletionMessage
                    {
                        AssetId = assetId,
                        MessageCount = messages.Count,
                        ProcessedMessages = processedMessages,
                        CompletionTime = DateTime.UtcNow
                    };

                    // Publish to all registered publishers
                    await Task.WhenAll(_eventPublishers.Select(async publisher =>
                    {
                        // Each publisher's failure is logged on its own, so one failing publisher
                        // neither stops the others nor fails the call.
                        try
                        {
                            await publisher.PublishInterlockCompletionAsync(completionMessage);
                        }
                        catch (Exception ex)
                        {
                            _logger.Runtime.LogError(Vendor.MpsClient, ex,
                                $"[{methodName}] Failed to publish interlock completion via {publisher.GetType().Name} for asset {assetId}");
                        }
                    }));

                    var eventTypes = string.Join(", ", processedMessages.Select(m => $"{m.EventType}({m.IdempotentId.Substring(0, 8)})"));
                    _logger.Runtime.LogVerbose(Vendor.MpsClient,
                        $"[{methodName}] Published interlock completion for asset {assetId}, processed {messages.Count} messages: {eventTypes}");
                }

                return results;
            }
            finally
            {
                // The lock is released even when actioning or publishing throws. The metric counts
                // only messages whose actioner returned a result.
                _cache.ReleaseAssetLock(assetId);
                _logger.Runtime.LogVerbose(Vendor.MpsClient, $"[{methodName}] Released asset lock for asset {assetId}");
                _metrics.IncrementEventActioned(results.Count);
            }
        }

        /// <summary>
        /// Checks if there are any pending messages for the specified asset ID.
        /// </summary>
        /// <param name="assetId">The asset ID to check.</param>
        /// <returns>True if there are pending messages; otherwise false.</returns>
        public bool HasPendingMessages(Guid assetId)
        {
            var messages = _cache.GetByAssetId(assetId);
            // A null sequence from the cache gives false, and null entries are ignored.
            return messages?.Any(m => m != null && !m.Processed) ?? false;
        }
    }
}
