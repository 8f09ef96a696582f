using Mps.Client.Mfp.MessageQueue.Interfaces;
using Evritro.Mps.MfpHpAccessoriesCallbackService.Interfaces;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Mps.Client.Mfp.MessageQueue.Implementation
{
    /// <summary>
    /// Local push event listener implementation that handles real-time card events from the app domain.
    /// This implementation bypasses Redis and directly delivers card events to subscribers.
    /// </summary>
    public class LocalPushEventListener : ILocalPushEventListener
    {
        private readonly ILogProvider _logProvider;
        /// <summary>
        /// Read and written only under _stateLock.
        /// </summary>
        private bool _isStarted;
        private readonly object _stateLock = new object();

        /// <summary>
        /// Event raised when a new push message is received.
        /// </summary>
        public event EventHandler<IPushMessage> EventReceived;

        /// <summary>
        /// Event raised when an interlock ActionAllForAssetAsync call completes.
        /// </summary>
        public event EventHandler<InterlockCompletedEventArgs> InterlockCompleted;

        /// <summary>
        /// Initializes a new instance of the LocalPushEventListener.
        /// </summary>
        public LocalPushEventListener(ILogProvider logProvider)
        {
            _logProvider = logProvider;
        }

        /// <summary>
        /// Starts the local listener service.
        /// </summary>
        /// <param name="token">Cancellation token.</param>
        public async Task StartAsync(CancellationToken token)
        {
            lock (_stateLock)
            {
                // Only sets the flag; there is nothing to connect to, so the method finishes
                // synchronously.
                _isStarted = true;
            }

            _logProvider.Runtime.Log(Vendor.MpsClient,
                "LocalPushEventListener started - listening for AccessoriesCallbackHandler events");

            await Task.CompletedTask;
        }

        /// <summary>
        /// Stops the local listener service.
        /// </summary>
        public void Stop()
        {
            lock (_stateLock)
            {
                _isStarted = false;
            }

            _logProvider.Runtime.Log(Vendor.MpsClient,
                "LocalPushEventListener stopped");
        }

        /// <summary>
        /// Broadcasts a card event from the AccessoriesCallbackHandler.
        /// This is the main entry point for local card events.
        /// </summary>
        /// <param name="cardReaderEvent">The card reader event to broadcast.</param>
        public Task BroadcastCardEventAsync(CardReaderEvent cardReaderEvent)
        {
            // Only a null second argument is passed here, so the message gets no extra key data.
            var pushMessage = new CardEventPushMessage(cardReaderEvent, (string)null);
            return DeliverPushMessageAsync(pushMessage);
        }

        /// <summary>
        /// Publishes a completion notification for an interlock ActionAllForAssetAsync call.
        /// </summary>
        /// <param name="completionMessage">The completion message containing asset ID.</param>
        public Task PublishInterlockCompletionAsync(InterlockCompletionMessage completionMessage)
        {
            // No-op for local listener. Pending message detection is handled by HasPendingMessages.
            return Task.CompletedTask;
        }

        /// <summary>
        /// Delivers a push message to subscribers.
        /// </summary>
        /// <param name="message">The message to deliver.</param>
        public Task DeliverPushMessageAsync(IPushMessage message)
        {
            lock (_stateLock)
            {
                // Messages delivered while stopped are logged and dropped, not queued for later.
                if (!_isStarted)
                {
                    // The flag is checked under the lock but the event is raised after it is
                    // released, so a Stop call in between does not prevent this delivery.
                    _logProvider.Runtime.Log(Vendor.MpsClient,
                        $"[LocalPushEventListener.DeliverPushMessageAsync] Received {message.MessageType} for asset {message.AssetId} but listener is not started");
                    return Task.CompletedTask;
                }
            }

            // Raise event for subscribers (MfpClientPushService)
            // MfpClientPushService will handle: caching, starting retry timer, calling ActionAllForAssetAsync
            EventReceived?.Invoke(this, message);

            // Subscriber handlers run synchronously on the caller's thread before this completed
            // task is returned.
            return Task.CompletedTask;
        }
    }
}
