/*
 * Receives card events from a queue until the given token is cancelled.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Mps.Client.Mfp.MessageQueue.Interfaces
{
    public interface ICardEventQueueListener
    {
        Task Listen(CancellationToken token);
    }
}
