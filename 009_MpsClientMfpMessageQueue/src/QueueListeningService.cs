/*
 * Starts the injected card event queue listener on a thread-pool task and stops it through a
 * cancellation token source on Stop or Dispose.
 */
using Mps.Client.Mfp.MessageQueue.Interfaces;
using System;
using System.Threading;
using System.Threading.Tasks;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.MessageQueue
{
    public class QueueListeningService : IChildService, IDisposable
    {
        private CancellationTokenSource _cancelTokenSource;
        private readonly ILogProvider _logger;
        private readonly ICardEventQueueListener _cardEventQueueListener;

        public QueueListeningService(ILogProvider logger, ICardEventQueueListener cardListener)
        {
            _logger = logger;
            _cardEventQueueListener = cardListener;
        }

        public void Start()
        {
            // Each Start creates a new source, so a restart after Stop gets an uncancelled token,
            // and Stop and Dispose act on the newest source.
            _cancelTokenSource = new CancellationTokenSource();
            Task.Run(() => _cardEventQueueListener.Listen(_cancelTokenSource.Token));
        }

        public void Stop()
        {
            // The null-conditional call means Stop before Start does nothing.
            _cancelTokenSource?.Cancel();
        }

        public void Dispose()
        {
            _cancelTokenSource?.Cancel();
        }
    }
}
