/*
 * Turns card reader events handed over in-process into CardEventMessage instances and raises them
 * through EventReceived, with no queue in between. StartAsync and Stop set a started flag under a
 * lock, and WriteCardEventAsync drops events while the flag is off. All of its async methods
 * complete synchronously.
 */
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;
using System.Threading;
using System.Threading.Tasks;
using Evritro.Mps.MfpHpAccessoriesCallbackService.Interfaces;
using Mps.Client.Mfp.MessageQueue.Interfaces;

namespace Mps.Client.Mfp.MessageQueue.Implementation
{
    /// <summary>
    /// Local card event listener for cloud builds.
    /// Receives card events directly from AccessoriesCallbackHandler in the same AppDomain.
    /// No message queues needed since everything runs in the same cloud build runtime.
    /// </summary>
    public class LocalCardEventListener : ILocalCardEventListener, IEventListener, IEventPublisher
    {
        private readonly ILogProvider _logProvider;
        private bool _isStarted;
        public event EventHandler<CardEventMessage> EventReceived;
        public event EventHandler<InterlockCompletedEventArgs> InterlockCompleted;
        private readonly object _stateLock = new object();

        public LocalCardEventListener(ILogProvider logProvider)
        {
            _logProvider = logProvider;
        }

        public async Task StartAsync(CancellationToken token)
        {
            lock (_stateLock)
            {
                _isStarted = true;
            }
            _logProvider.Runtime.Log(Vendor.PSCS, "LocalCardEventListener started - listening for AccessoriesCallbackHandler events");
            await Task.CompletedTask;
        }

        public void Stop()
        {
            lock (_stateLock)
            {
                _isStarted = false;
            }
            _logProvider.Runtime.Log(Vendor.PSCS, "LocalCardEventListener stopped");
        }

        /// <summary>
        /// Called directly by AccessoriesCallbackHandler to receive card events.
        /// No message queue - events are received synchronously in the same thread/appdomain.
        /// </summary>
        public async Task WriteCardEventAsync(CardReaderEvent cardReaderEvent)
        {
            var methodName = nameof(LocalCardEventListener) + "." + nameof(WriteCardEventAsync);
            
            try
            {
                // Check if started without holding lock across async operations
                lock (_stateLock)
                {
                    // The flag is checked under the lock, but the lock is released before the
                    // event is raised, so handlers never run while it is held. An event that
                    // arrives while stopped is logged and dropped.
                    if (!_isStarted)
                    {
                        _logProvider.Runtime.Log(Vendor.PSCS, 
                            $"[{methodName}] Received event for asset {cardReaderEvent.AssetId} but listener is not started");
                        return;
                    }
                }

                // The null deletion key makes the message create a new GUID key. Creation and
                // last-write times are both set to now, and the write count starts at 0.
                var message = new CardEventMessage(null, DateTime.UtcNow, cardReaderEvent, 0, DateTime.UtcNow);
                // Handlers run synchronously on the caller's thread, and an exception thrown by a
                // handler is caught and logged below instead of reaching the caller.
                EventReceived?.Invoke(this, message);

                _logProvider.Runtime.LogVerbose(Vendor.PSCS, 
                    $"[{methodName}] Event received and raised for asset {cardReaderEvent.AssetId}, " +
                    $"EventType: {cardReaderEvent.EventType}");
            }
            catch (Exception e)
            {
                _logProvider.Runtime.LogError(Vendor.PSCS, e, 
                    $"[{methodName}] Failed to process card reader event for asset {cardReaderEvent.AssetId}");
            }
            await Task.CompletedTask;
        }

        public Task PublishInterlockCompletionAsync(InterlockCompletionMessage completionMessage)
        {
            // Completes at once without publishing anything, and InterlockCompleted is not raised
            // here.
            return Task.CompletedTask;
        }
    }
}
